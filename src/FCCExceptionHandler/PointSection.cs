namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    using System.Collections.Generic;

    /// <summary>
    /// Point type section
    /// </summary>
    internal class PointSection : BaseSection
    {
        /// <summary>
        /// List of point frequency
        /// </summary>
        private List<string> pointsList = null;

        /// <summary>
        /// Initializes a new instance of the PointSection class.
        /// Init list of point in section
        /// </summary>
        internal PointSection()
        {
            // The list is created here so AddPoint and PointsList never see null.
            this.pointsList = new List<string>();

            this.FreqType = SectionType.Point;
        }

        /// <summary>
        /// Gets Point List
        /// </summary>
        public List<string> PointsList => this.pointsList;

        /// <summary>
        /// Add point into list
        /// </summary>
        /// <param name="point"> Point frequency</param>
        internal void AddPoint(string point)
        {
            // Points are kept as trimmed text, unparsed; duplicates are kept and conversion to Hz
            // happens when the shared lists are built.
            this.pointsList.Add(point);
        }
    }
}
