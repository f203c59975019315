using GALRARIX.TimeComponents;

namespace GALRARIX.PenaltyComponents
{
	internal partial class Penalty
	{
		/// <summary>
		/// The penalty time as text, in the owning penalty list's time format.
		/// </summary>
		private TimeFormatter m_oPenaltyTimeFormatter;
	}
}
