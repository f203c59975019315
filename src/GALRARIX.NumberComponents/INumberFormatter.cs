namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Turns a number into the text shown for it.
    /// </summary>
    internal interface INumberFormatter
    {
        string Format(long TheValue, bool IsEmpty);
    }
}
