/*
 * The members carry no explicit numbers, so each takes its position as its value: Segments is 0,
 * DotMatrix5x9 is 18 and Font is 19.
 */
namespace GALRARIX.LED
{
    /// <summary>
    /// How LED digits are drawn. Options store the name, so the names must stay; LEDDigit draws Segments,
    /// SegmentsThicker, DotMatrix5x9 and Font, and shows any other type as Segments.
    /// </summary>
    public enum LEDTypeEnum
    {
        Segments,
        Dots,
        DotCircles,
        Seven,
        DotMatrix8x6,
        DotMatrix8x4,
        DotMatrix7x5,
        DotMatrix7x3,
        DotMatrix6x4,
        DotMatrix5x4,
        DotMatrix3x5,
        Crosshairs,
        FourLines,
        Stars,
        CirclesCrosshairs,
        CirclesFourLines,
        CirclesStars,
        SegmentsThicker,
        DotMatrix5x9,
        Font
    }
}
