/*
 * Groups the options for one content area: a choice of showing a message or a picture (starting as
 * Message), plus the message text and picture options.
 */
namespace GALRARIX.OptionsModular
{
    internal class ContentDisplayOption: BaseOptionObject
    {
        public enum ContentItemEnum
        {
            Message = 0,
            Picture = 1
        }

        public EnumOption<ContentItemEnum> ShowContentItem;
        public StringOption Message;
        public PictureOption Picture;

        public ContentDisplayOption()
        {
            ShowContentItem = new EnumOption<ContentItemEnum>(ContentItemEnum.Message);
            Message = new StringOption();
            Picture = new PictureOption();
        }
    }
}
