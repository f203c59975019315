/*
 * Keeps a penalty count for each player number in a dictionary. A number never seen reads as zero,
 * and ChangePlayerPenaltyCount applies a signed change to the stored total.
 */
namespace GALRARIX.PenaltyComponents
{
    internal class PlayerPenaltyCount
    {
        [System.Runtime.CompilerServices.IndexerName("PenaltyCount")]
        public long this[string PlayerNumber]
        {
            get
            {
                long _PenaltyCount = 0;

                if (m_oPenaltyCountByPlayer.TryGetValue(PlayerNumber, out _PenaltyCount))
                {
                    return _PenaltyCount;
                }

                return 0;
            }
            set
            {
                m_oPenaltyCountByPlayer[PlayerNumber] = value;
            }
        }

        public void ChangePlayerPenaltyCount(string PlayerNumber, long PenaltyCountChange)
        {
            // A missing player starts from 0, so adding 2 gives 2, and a count of 3 with -1 gives
            // 2. checked throws OverflowException instead of wrapping past the range of long.
            this[PlayerNumber] = checked(this[PlayerNumber] + PenaltyCountChange);
        }

        public void Clear()
        {
            m_oPenaltyCountByPlayer.Clear();
        }

        public PlayerPenaltyCount()
        {
            m_oPenaltyCountByPlayer = new System.Collections.Generic.Dictionary<string, long>();
        }

        private System.Collections.Generic.Dictionary<string, long> m_oPenaltyCountByPlayer;
    }
}
