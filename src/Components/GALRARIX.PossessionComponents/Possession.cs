/*
 * Stores which side has possession as an enum value on the generic value base, and serves a single
 * lazily created read-only wrapper as a possession source.
 */
namespace GALRARIX.PossessionComponents {
    internal class Possession : GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<Possession.PossessionEnum>, IPossessionSource {

        public enum PossessionEnum {
            None = 0,
            Team1 = 1,
            Team2 = 2
        }


        private PossessionReadOnly m_oReadOnly = null;


        public Possession(PossessionEnum InitialValue) : base(InitialValue) {
        }

        public Possession(PossessionEnum InitialValue, GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : base(InitialValue, TheScoreboardItemContainer, TheName) {
        }


        public PossessionReadOnly AsReadOnly() {
            // The wrapper is built on the first call only, and later calls return that same
            // instance.
            if (m_oReadOnly == null) {
                m_oReadOnly = new PossessionReadOnly(this);
            }
            return m_oReadOnly;
        }

    }
}
