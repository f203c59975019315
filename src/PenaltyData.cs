/*
 * Carries the starting player number, time and empty flag that the Penalty constructor copies into
 * a new penalty.
 */
using System;
using Microsoft.VisualBasic;

namespace GALRARIX.PenaltyComponents
{
	internal class PenaltyData
	{

		private string m_sPlayerNumber;

		public string PlayerNumber
		{
			get
			{
				return m_sPlayerNumber;
			}

			set
			{
				m_sPlayerNumber = value;
			}
		}

		private TimeSpan m_oPenaltyTime;

		public TimeSpan PenaltyTime
		{
			get
			{
				return m_oPenaltyTime;
			}

			set
			{
				m_oPenaltyTime = value;
				// Assigning a time marks it as not empty, so set PenaltyTimeEmpty after
				// PenaltyTime if the time should stay empty.
				m_PenaltyTimeEmpty = false;
			}
		}

		private bool m_PenaltyTimeEmpty;

		public bool PenaltyTimeEmpty
		{
			get
			{
				return m_PenaltyTimeEmpty;
			}

			set
			{
				m_PenaltyTimeEmpty = value;
			}
		}

		/// <summary>
		/// Defaults to an empty number and a zero time flagged as empty.
		/// </summary>
		public PenaltyData()
		{
			m_sPlayerNumber = "";
			m_oPenaltyTime = new TimeSpan(0L);
			m_PenaltyTimeEmpty = true;
		}
	}
}
