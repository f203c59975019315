/*
 * Pumps the test thread's WinForms message queue while a test waits: Install gives the thread a
 * WinForms synchronization context, RunUntil then polls a condition until a timeout, and the
 * collection runs such tests one at a time.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ShotClockStandard.Tests
{
	/// <summary>Runs the WinForms message loop of the test's thread (timers, posted callbacks) until a condition holds.</summary>
	internal static class WinFormsLoop
	{
		public static void Install()
		{
			// Only sets a context when none is present, so repeated calls keep the first one.
			if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		}

		public static bool RunUntil(Func<bool> Condition, int TimeoutMilliseconds = 5000)
		{
			Stopwatch oWatch = Stopwatch.StartNew();
			// Condition is checked before the clock, so an already true condition returns true
			// even with a zero timeout.
			while (!Condition())
			{
				if (oWatch.ElapsedMilliseconds > TimeoutMilliseconds)
					return false;
				Application.DoEvents();
				// The short sleep keeps polling from spinning the CPU between pumps.
				Thread.Sleep(5);
			}
			return true;
		}
	}

	/// <summary>Tests that run the WinForms message loop run one at a time.</summary>
	[CollectionDefinition("WinForms", DisableParallelization = true)]
	public class WinFormsCollection
	{
	}
}
