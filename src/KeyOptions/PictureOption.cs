/*
 * A FileOption subtype that adds no behaviour; both constructors defer to FileOption.
 */
namespace GALRARIX.OptionsModular
{
    class PictureOption : FileOption
    {
        public PictureOption()
        {
        }

        public PictureOption(string DefaultValue) : base(DefaultValue)
        {
        }

    }
}
