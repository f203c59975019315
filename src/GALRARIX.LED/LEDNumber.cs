/*
 * Narrows LEDTime to one part whose maximum is MaxValue; setting it rebuilds the digits, so 99
 * gives two digits and 1500 gives four.
 */
namespace GALRARIX.LED
{
    /// <summary>
    /// A number in LEDDigits: an LEDTime of one part, with as many digits as MaxValue has, right-aligned.
    /// </summary>
    internal class LEDNumber : LEDTime
    {
        public LEDNumber()
        {
            MaxValue = 99;
        }

        public long MaxValue
        {
            get { return Parts[0]; }
            set { Parts = new long[] { value }; }
        }
    }
}
