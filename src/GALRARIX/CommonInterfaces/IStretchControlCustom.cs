namespace GALRARIX.CommonInterfaces
{
    /// <summary>
    /// A control that records and scales its own properties when Stretch does.
    /// </summary>
    internal interface IStretchControlCustom
    {
        void RecordProps();

        void StretchProps(double SizeProportion);
    }
}
