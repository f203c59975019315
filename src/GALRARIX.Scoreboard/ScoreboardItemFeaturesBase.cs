/*
 * Holds an int bit mask; ContainsItem is true only when all bits of the tested value are set, e.g.
 * mask 6: 2 true, 3 false.
 */
namespace GALRARIX.Scoreboard
{

/// <summary>
/// A set of feature flags (bit values) that a scoreboard item has switched on.
/// </summary>
public class ScoreboardItemFeaturesBase
{
	private int m_iValue;

	public ScoreboardItemFeaturesBase(int TheValue)
	{
		m_iValue = TheValue;
	}

	public bool ContainsItem(int TheItemValue)
	{
		return (m_iValue & TheItemValue) == TheItemValue;
	}
}
}
