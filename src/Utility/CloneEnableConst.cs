namespace ASTRO.RadioFeatures.Constraints.Utility
{
    /// <summary>
    /// Figures of zone cloning.
    /// </summary>
    public static class CloneEnableConst
    {
        /// <summary>
        /// A cloning zone holds exactly this many channels, each with its own conventional
        /// personality: zone n owns the personality block starting at n * 16.
        /// </summary>
        public const int ZONE_CLONE_ENABLED_CAPACITY = 16;
    }
}
