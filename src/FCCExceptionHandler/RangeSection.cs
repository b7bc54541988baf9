namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    using System.Collections.Generic;

    /// <summary>
    /// Range type section
    /// </summary>
    internal class RangeSection : BaseSection
    {
        /// <summary>
        /// List of frequency range
        /// </summary>
        private List<FreqRange> rangesList = null;

        /// <summary>
        /// Initializes a new instance of the RangeSection class.
        /// Init list of range in section
        /// </summary>
        internal RangeSection()
        {
            // The list is created here so AddRange and RangesList never see null.
            this.rangesList = new List<FreqRange>();

            this.FreqType = SectionType.Range;
        }

        /// <summary>
        /// Gets Range List
        /// </summary>
        public List<FreqRange> RangesList => this.rangesList;

        /// <summary>
        /// Add range to list
        /// </summary>
        /// <param name="r"> Frequency range</param>
        internal void AddRange(FreqRange r)
        {
            // Ranges are stored as given; start is not checked against end, and duplicates or
            // overlaps are kept.
            this.rangesList.Add(r);
        }
    }
}
