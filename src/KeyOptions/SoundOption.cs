/*
 * A FileOption subtype that adds no behaviour; both constructors defer to FileOption.
 */
namespace GALRARIX.OptionsModular
{
    class SoundOption : FileOption
    {
        public SoundOption()
        {
        }

        public SoundOption(string DefaultValue) : base(DefaultValue)
        {
        }

    }
}
