namespace GALRARIX.PossessionComponents {
    /// <summary>
    /// The possession (none, team 1, team 2) as a value others can read and watch.
    /// </summary>
    internal interface IPossessionSource : GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<Possession.PossessionEnum> {
    }
}
