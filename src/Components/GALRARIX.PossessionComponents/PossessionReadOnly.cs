/*
 * Wraps another possession source in the generic read-only base, and is itself a possession
 * source.
 */
namespace GALRARIX.PossessionComponents {
    internal class PossessionReadOnly : GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<Possession.PossessionEnum>, IPossessionSource {

        public PossessionReadOnly(IPossessionSource TheSource) : base(TheSource) {
        }

    }
}
