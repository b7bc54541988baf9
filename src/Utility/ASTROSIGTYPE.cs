namespace ASTRO.RadioFeatures.Constraints.Utility
{
    /// <summary>
    /// Represents the Astro Protocol types
    /// </summary>
    public enum ASTROSIGTYPE
    {
        /// <summary>
        /// Conventional type
        /// </summary>
        MDC,

        /// <summary>
        /// Trunking type
        /// </summary>
        ASTRO,

        /// <summary>
        /// DVRS type
        /// </summary>
        DVRS,

        /// <summary>
        /// Mixed type
        /// </summary>
        MIXED,

        /// <summary>
        /// Invalid value
        /// </summary>
        NONE
    }
}
