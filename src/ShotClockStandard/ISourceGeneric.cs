namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A value that others can read and watch for changes.
    /// </summary>
    public interface ISourceGeneric<ValueType>
    {
        delegate void DataChangedEventHandler(ISourceGeneric<ValueType> sender, ValueType NewData);

        event DataChangedEventHandler DataChanged;

        ValueType Data { get; }
    }
}
