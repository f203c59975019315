/*
 * An option whose value is an enum, serialized as the member name and parsed back when read. The
 * constructor throws at runtime for struct types that are not enums, because the generic
 * constraint allows any struct.
 */
using System;

namespace GALRARIX.OptionsModular
{
    public class EnumOption<EnumType> : BaseOptionValue<EnumType> where EnumType : struct
    {
        public EnumOption(EnumType DefaultValue)
            : base(DefaultValue)
        {
            if (!typeof(EnumType).IsEnum) throw new Exception("EnumType specified for EnumOption must be an enum type.");
        }

        protected override EnumType DeserializeValue(String TheValue)
        {
            try
            {
                return (EnumType)Enum.Parse(typeof(EnumType), TheValue);
            }
            catch (Exception)
            {
                // Null or unparseable text gives the enum's zero value instead of an error.
                return default(EnumType);
            }
        }

        protected override String SerializeValue(EnumType TheValue)
        {
            return Enum.Format(typeof(EnumType), TheValue, "G");
        }
    }
}
