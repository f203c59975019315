namespace GALRARIX.CommonInterfaces
{
    /// <summary>
    /// A control that tells Stretch which of its standard properties to scale.
    /// </summary>
    internal interface IStretchControlStandard
    {
        StretchControlProperties AutomaticProperties { get; }
    }
}
