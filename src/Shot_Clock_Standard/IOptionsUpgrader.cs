/*
 * An upgrade item that inserts options from an earlier version into the given options and
 * scoreboard, with a window owner.
 */
using System.Windows.Forms;
using GALRARIX.Common;

namespace Shot_Clock_Standard
{
    /// <summary>
    /// A previous version whose options can be put into this version's options.
    /// </summary>
    interface IOptionsUpgrader : IOptionsUpgradeItem
    {
        void InsertPreviousVersionOptions(ScoreboardOptions V3Options, ShotClockStandard V3Scoreboard, IWin32Window owner);
    }
}
