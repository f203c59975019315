/*
 * A FileOption under a separate type name; it adds no behavior, so it raises the same path and
 * file-change events.
 */
namespace GALRARIX.OptionsModular
{
    public class MediaOption: FileOption
    {
        public MediaOption() : base()
        {
        }

        public MediaOption(string DefaultValue):
            base(DefaultValue)
        {
        }
    }

}
