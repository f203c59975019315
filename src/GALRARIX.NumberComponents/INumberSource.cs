namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// A number that others can read and watch but not change.
    /// </summary>
    internal interface INumberSource
    {
        delegate void ValueChangedEventHandler(INumberSource sender, NumberContainer.ValueChangedEventArgs e);

        event ValueChangedEventHandler ValueChanged;

        long Value { get; }
        bool IsEmpty { get; }
    }
}
