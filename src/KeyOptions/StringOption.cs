/*
 * A string option whose serialized form is the value itself in both directions. The parameterless
 * constructor defaults to an empty string, not null.
 */
namespace GALRARIX.OptionsModular
{
    public class StringOption : BaseOptionValue<string>
    {
        public StringOption() : this("") { }
        public StringOption(string DefaultValue) : base(DefaultValue) { }

        protected override string DeserializeValue(string TheValue)
        {
            return TheValue;
        }

        protected override string SerializeValue(string TheValue)
        {
            return TheValue;
        }

    }
}
