namespace GALRARIX.Common
{
    /// <summary>
    /// A page of a PanelStack: the PanelEnhanced that the stack shows or hides.
    /// </summary>
    internal class PanelStackPanel : PanelEnhanced
    {
    }
}
