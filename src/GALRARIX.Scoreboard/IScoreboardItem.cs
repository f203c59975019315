/*
 * Requires only a read-only Name from every scoreboard item.
 */
namespace GALRARIX.Scoreboard
{

/// <summary>
/// An item of a scoreboard, kept in a <see cref="ScoreboardItemContainer"/> under its name.
/// </summary>
public interface IScoreboardItem
{
	string Name { get; }
}
}
