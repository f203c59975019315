namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Sets, changes and clears a number for the user.
    /// </summary>
    internal interface INumberController
    {
        void SetValue(long TheValue);
        void ChangeValue(long TheChangeAmount);
        void ClearValue();
    }
}
