/*
 * Holds a window's saved position, size, maximized, full-screen and stretch display-mode values as
 * option objects. Position and size start at int.MinValue, which WindowState treats as never
 * stored; the flags start false and the display mode starts as Floating.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.Common
{
    internal class WindowStateOption : BaseOptionObject
    {
        public IntegerOption WindowLeft;

        public IntegerOption WindowTop;

        public IntegerOption WindowWidth;

        public IntegerOption WindowHeight;

        public BooleanOption Maximized;

        public BooleanOption FullScreen;

        public EnumOption<StretchForm.DisplayModeEnum> DisplayMode;

        public WindowStateOption()
        {
            this.WindowLeft = new IntegerOption(-2147483648);
            this.WindowTop = new IntegerOption(-2147483648);
            this.WindowWidth = new IntegerOption(-2147483648);
            this.WindowHeight = new IntegerOption(-2147483648);
            this.Maximized = new BooleanOption(false);
            this.FullScreen = new BooleanOption(false);
            this.DisplayMode = new EnumOption<StretchForm.DisplayModeEnum>(StretchForm.DisplayModeEnum.Floating);
        }
    }
}
