/*
 * Holds the display names of the digit types as read-only strings on one object, which MyProject
 * hands out through its Application property.
 */
namespace GALRARIX.Options.My
{
    /// <summary>
    /// The digit type names that DigitTypeSelect lists
    /// </summary>
    internal class MyApplication
    {
        /// <summary>
        /// These are instance fields, not constants, so they are read through the shared
        /// MyProject.Application object rather than the class name. Each value is the text shown
        /// for a type, spaces and brackets included, so a comparison against it must match exactly,
        /// e.g. "Segments (Thicker)".
        /// </summary>
        public readonly string strSegmentsType = "Segments";
        public readonly string strDotsType = "Dots";
        public readonly string strDotCirclesName = "Dot Circles";
        public readonly string strSevenName = "Seven";
        public readonly string strMatrix8x6Name = "Matrix 8x6";
        public readonly string strMatrix8x4Name = "Matrix 8x4";
        public readonly string strMatrix7x5Name = "Matrix 7x5";
        public readonly string strMatrix7x3Name = "Matrix 7x3";
        public readonly string strMatrix6x4Name = "Matrix 6x4";
        public readonly string strMatrix5x4Name = "Matrix 5x4";
        public readonly string strMatrix3x5Name = "Matrix 3x5";
        public readonly string strCrosshairsName = "Crosshairs";
        public readonly string strFourLinesName = "Four Lines";
        public readonly string strStarsName = "Stars";
        public readonly string strCirclesCrosshairsName = "Circles Crosshairs";
        public readonly string strCirclesFourLinesName = "Circles Four Lines";
        public readonly string strCirclesStarsName = "Circles Stars";
        public readonly string strSegmentsThickerName = "Segments (Thicker)";
        public readonly string strMatrix5x9Name = "Matrix 5x9";
        public readonly string strFontName = "Font";
    }
}
