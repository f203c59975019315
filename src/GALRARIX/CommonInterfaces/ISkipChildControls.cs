namespace GALRARIX.CommonInterfaces
{
    /// <summary>
    /// Marks a control whose child controls are its own business: control tree walks (digit type, stretch) stop at it.
    /// </summary>
    internal interface ISkipChildControls
    {
    }
}
