using GALRARIX.Scoreboard;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A value worked out from other values: <see cref="Update"/> asks the owner, through UpdateNeeded, to set it anew.
    /// </summary>
    internal class DependentSingleValueGeneric<ValueType> : SingleValueGeneric<ValueType> where ValueType : System.IComparable, System.IConvertible
    {
        public delegate void UpdateNeededEventHandler(DependentSingleValueGeneric<ValueType> sender);

        public event UpdateNeededEventHandler UpdateNeeded;

        public DependentSingleValueGeneric(ValueType InitialValue)
          : base(InitialValue)
        { }

        public DependentSingleValueGeneric(ValueType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
          : base(InitialValue, TheScoreboardItemContainer, TheName)
        { }

        public void Update()
        {
            UpdateNeededEventHandler UpdateNeededEvent = this.UpdateNeeded;
            if (UpdateNeededEvent != null)
                UpdateNeededEvent(this);
        }
    }
}
