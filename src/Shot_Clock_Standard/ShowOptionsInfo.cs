/*
 * Two public fields and no logic; a new instance starts with false and the enum's zero value.
 */
namespace Shot_Clock_Standard
{
    /// <summary>
    /// What to do when the options are shown: whether to show them, and which tab.
    /// </summary>
    class ShowOptionsInfo
    {
        public bool NeedToShowOptions;
        public frmOptions.OptionsTabEnum TabToShow;
    }
}
