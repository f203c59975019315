/*
 * Stores a colour option as its 32-bit ARGB integer in decimal text.
 */
using System.Drawing;

namespace GALRARIX.OptionsModular
{
    public class ColorOption : BaseOptionValue<Color>
    {
        public ColorOption(Color DefaultValue) :
            base(DefaultValue)
        {
        }


        protected override Color DeserializeValue(string TheValue)
        {
            if (int.TryParse(TheValue, out int Result))
            {
                return Color.FromArgb(Result);
            }
            else
            {
                return DefaultValue;
            }
        }

        protected override string SerializeValue(Color TheValue)
        {
            // ToArgb puts alpha in the top byte, so opaque colours are negative: opaque white is
            // "-1". Unparsable text gives DefaultValue.
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(TheValue.ToArgb());
        }
    }
}
