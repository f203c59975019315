// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the enums that src uses, with the VB runtime's
// numeric values. Written from the program's callers.
using System;

namespace Microsoft.VisualBasic
{
	/// <summary>
	/// Buttons, icon, default button and options of Interaction.MsgBox (the bits combine)
	/// </summary>
	[Flags]
	public enum MsgBoxStyle
	{
		ApplicationModal = 0,
		DefaultButton1 = 0,
		OkOnly = 0,
		OkCancel = 1,
		AbortRetryIgnore = 2,
		YesNoCancel = 3,
		YesNo = 4,
		RetryCancel = 5,
		Critical = 16,
		Question = 32,
		Exclamation = 48,
		Information = 64,
		DefaultButton2 = 256,
		DefaultButton3 = 512,
		SystemModal = 4096,
		MsgBoxHelp = 16384,
		MsgBoxSetForeground = 65536,
		MsgBoxRight = 524288,
		MsgBoxRtlReading = 1048576
	}

	/// <summary>
	/// The button the user pressed in Interaction.MsgBox (same numbers as System.Windows.Forms.DialogResult)
	/// </summary>
	public enum MsgBoxResult
	{
		Ok = 1,
		Cancel = 2,
		Abort = 3,
		Retry = 4,
		Ignore = 5,
		Yes = 6,
		No = 7
	}

	public enum TriState
	{
		UseDefault = -2,
		True = -1,
		False = 0
	}

	public enum CompareMethod
	{
		Binary = 0,
		Text = 1
	}

	public enum DateInterval
	{
		Year = 0,
		Quarter = 1,
		Month = 2,
		DayOfYear = 3,
		Day = 4,
		WeekOfYear = 5,
		Weekday = 6,
		Hour = 7,
		Minute = 8,
		Second = 9
	}

	public enum DateFormat
	{
		GeneralDate = 0,
		LongDate = 1,
		ShortDate = 2,
		LongTime = 3,
		ShortTime = 4
	}

	public enum FirstDayOfWeek
	{
		System = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 3,
		Wednesday = 4,
		Thursday = 5,
		Friday = 6,
		Saturday = 7
	}

	public enum FirstWeekOfYear
	{
		System = 0,
		Jan1 = 1,
		FirstFourDays = 2,
		FirstFullWeek = 3
	}
}
