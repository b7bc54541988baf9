namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    /// <summary>
    /// Define a range type fcc frequency
    /// </summary>
    internal class FreqRange
    {
        /// <summary>
        /// Gets or sets RangeStart
        /// </summary>
        internal string RangeStart { get; set; }

        /// <summary>
        /// Gets or sets RangeEnd
        /// </summary>
        internal string RangeEnd { get; set; }
    }
}
