/*
 * Stores a bool option as the text True or False.
 */
namespace GALRARIX.OptionsModular
{
    public class BooleanOption : BaseOptionValue<bool>
    {
        public BooleanOption(bool DefaultValue) :
            base(DefaultValue)
        {
        }


        protected override bool DeserializeValue(string TheValue)
        {
            // bool.TryParse ignores case and surrounding whitespace. Anything else, such as "yes",
            // gives DefaultValue rather than the current value.
            if (bool.TryParse(TheValue, out bool Result))
            {
                return Result;
            }
            else
            {
                return DefaultValue;
            }
        }

        protected override string SerializeValue(bool TheValue)
        {
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(TheValue);
        }
    }
}
