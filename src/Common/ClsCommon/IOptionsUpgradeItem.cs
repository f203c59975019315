namespace GALRARIX.Common
{
    /// <summary>
    /// A previous version of the program whose settings can be imported (see OptionsUpgradePrompt)
    /// </summary>
    public interface IOptionsUpgradeItem
    {
        bool CanUpgradeFromPreviousVersion();

        string PreviousVersionProgramName { get; }
    }
}
