/*
 * Drives the trial-licence dialogs end to end. Each test registers the program under a fresh
 * random code and seeds first and last run dates as Visual Basic settings. It then calls a method
 * that blocks while it shows a modal form. Because those calls return only once the form closes,
 * the answers are queued first with Steps or Answer. Their timer reads the form's controls into
 * locals and clicks its buttons, and the asserts run after the call returns. Dispose deletes the
 * settings written under the two codes the tests use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALRARIX.Registration;
using Microsoft.VisualBasic;
using Xunit;

namespace ShotClockStandard.Tests
{
	// The licence check in trial: every dialog is answered by a timer on the dialog's own message loop.
	public class LicenceTests : IDisposable
	{
		private const string REG_APP = "M & D Registrations";
		private const string NAME = "Shot Clock Standard";
		/// <summary>
		/// The remainder lies in 0 to 99999999, so the code lies in 700000000 to 799999999. xUnit
		/// builds a new instance for every test, so each test gets its own settings section.
		/// </summary>
		private readonly long m_lCode = 700000000L + Math.Abs(Guid.NewGuid().GetHashCode() % 100000000);
		private readonly RegMain m_oReg;

		public LicenceTests()
		{
			m_oReg = new RegMain(NAME, m_lCode, new Version(3, 0), "www.scoreboards.example");
			// Every test sees a 30-day trial, which the expected messages below quote.
			m_oReg.TrialDays(30);
		}

		public void Dispose()
		{
			// m_lCode + 1 is the lower program code that one test adds. DeleteSetting throws for a
			// section that was never written, so each delete is guarded on its own.
			foreach (long lCode in new[] { m_lCode, m_lCode + 1 })
			{
				try { Interaction.DeleteSetting(REG_APP, lCode.ToString()); } catch (Exception) { }
			}
		}

		private static T Find<T>() where T : Form
		{
			// Only visible forms count, so a form that has been hidden is not answered again.
			return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
		}

		// Runs each step once its condition holds, from a timer on the message loop of the dialogs the test opens.
		// Nothing is asserted in a step; after 30 s every open form is hidden so no dialog is left waiting.
		private static void Steps(params (Func<bool> Ready, Action Act)[] TheSteps)
		{
			int iStep = 0;
			DateTime dStart = DateTime.Now;
			Timer oTimer = new Timer { Interval = 100 };
			oTimer.Tick += (s, e) =>
			{
				// The timer stops while a step runs. A step usually clicks a button that opens or
				// closes a modal form, and that nested message loop could otherwise fire this Tick
				// again mid-step.
				oTimer.Stop();
				bool bGiveUp = DateTime.Now - dStart > TimeSpan.FromSeconds(30);
				try
				{
					if (!bGiveUp && TheSteps[iStep].Ready())
					{
						// The index advances only when the step's condition holds, so at most one
						// step runs per tick and the steps run in order.
						TheSteps[iStep++].Act();
					}
				}
				catch (Exception)
				{
					// A step that throws ends the sequence just as the 30 s limit does. Its locals
					// stay unset, and the test's own asserts then fail.
					bGiveUp = true;
				}
				if (bGiveUp)
				{
					// The open forms are copied before hiding, so hiding one cannot disturb the
					// loop.
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Hide();
				}
				if (bGiveUp || iStep >= TheSteps.Length)
				{
					// The timer is left stopped once every step has run or the run was abandoned.
					return;
				}
				oTimer.Start();
			};
			oTimer.Start();
		}

		private static void Answer<T>(Action<T> TheAnswer) where T : Form
		{
			// A single step: waits until a visible T is open, then hands it to the answer.
			Steps((() => Find<T>() != null, () => TheAnswer(Find<T>())));
		}

		private static void ClickLink(LinkLabel TheLabel)
		{
			// OnLinkClicked is protected, so reflection raises LinkClicked for the first link as a
			// click would, without a mouse.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(TheLabel, new object[] { new LinkLabelLinkClickedEventArgs(TheLabel.Links[0]) });
		}

		private void SaveRunDates(double FirstRunDaysAgo, double LastRunDaysAgo)
		{
			// Dates are stored in the universal "u" format. A positive argument lies in the past
			// and a negative one in the future, so SaveRunDates(3, -2) puts the last run two days
			// ahead.
			Interaction.SaveSetting(REG_APP, m_lCode.ToString(), "FirstRunUtc", DateTime.UtcNow.AddDays(-FirstRunDaysAgo).ToString("u"));
			Interaction.SaveSetting(REG_APP, m_lCode.ToString(), "LastRunUtc", DateTime.UtcNow.AddDays(-LastRunDaysAgo).ToString("u"));
		}

		[Fact]
		public void StartUpShowsTrialDaysLeftAndContinueTrialRuns()
		{
			string sMessage = null, sButton = null;
			Answer<StartUp>(f => { sMessage = f.lblMessage.Text; sButton = f.cmdRun.Text; f.cmdRun.PerformClick(); });

			// On a first run the call records FirstRunUtc and the form offers to continue the
			// trial.
			Assert.Equal(RegMain.VerifyRegReturn.Run, m_oReg.VerifyRegStartUp());
			Assert.Equal("You have 30 day(s) remaining in your 30 day trial period of " + NAME + ".", sMessage);
			Assert.Equal("&Continue Trial", sButton);
			Assert.NotEqual("", Interaction.GetSetting(REG_APP, m_lCode.ToString(), "FirstRunUtc", ""));
		}

		[Fact]
		public void StartUpReportsAClockSetBackAndOnlyExitIsLeft()
		{
			// A last run two days ahead of now is reported as a clock set back, and only Exit
			// stays enabled.
			SaveRunDates(3, -2);
			string sMessage = null;
			bool bCanRun = true;
			Answer<StartUp>(f => { sMessage = f.lblMessage.Text; bCanRun = f.cmdRun.Enabled; f.cmdExit.PerformClick(); });

			Assert.Equal(RegMain.VerifyRegReturn.Quit, m_oReg.VerifyRegStartUp());
			Assert.StartsWith("The system date has been tampered with.", sMessage);
			Assert.Contains("cannot be determined", sMessage);
			Assert.False(bCanRun);
		}

		[Fact]
		public void StartUpAfterTheTrialDaysCannotRun()
		{
			// A first run 31 days ago is past the 30-day trial, so Run is disabled and the form is
			// just closed.
			SaveRunDates(31, 1);
			string sMessage = null;
			bool bCanRun = true;
			Answer<StartUp>(f => { sMessage = f.lblMessage.Text; bCanRun = f.cmdRun.Enabled; f.Close(); });

			Assert.Equal(RegMain.VerifyRegReturn.Quit, m_oReg.VerifyRegStartUp());
			Assert.Equal("Your 30 day trial period of " + NAME + " has expired.", sMessage);
			Assert.False(bCanRun);
		}

		[Fact]
		public void TrialDaysCountFromTheFirstRunDateAndAClockSetBackIsNegative()
		{
			// A first run 10 days ago gives 10. A last run 2 days ahead gives -2, and both dates 2
			// days ahead give -1; each negative value is how a set-back clock shows up here.
			SaveRunDates(10, 1);
			Assert.Equal(10L, m_oReg.UsedDays());
			SaveRunDates(10, -2);
			Assert.Equal(-2L, m_oReg.UsedDays());
			SaveRunDates(-2, -2);
			Assert.Equal(-1L, m_oReg.UsedDays());
		}

		[Fact]
		public void PurchaseLicenseShowsTheSerialAndRefusesWrongAndMalformedPasswords()
		{
			// The serial is computed for this code; the dialog must show it formatted, with a Copy
			// link.
			string sSerial = m_oReg.get_ComputerSerialNumber(m_lCode);
			var oResults = new List<string>();
			string sSerialShown = null, sCopied = null;
			int iHeight = 0, iHeightAfter = -1;
			RegInfo oInfo = null;
			// This visible extra form checks that closing the dialogs leaves other windows
			// enabled.
			Form oScreen = new Form();
			oScreen.Show();
			// Waits until no message dialog is open and Register is enabled again, so the next
			// password is not entered mid-check.
			Func<bool> Idle = () => Find<DialogLinkLabel>() == null && oInfo.cmdRegister.Enabled;
			Action<string> Enter = sPassword => { oInfo.txtPasswordValue.Text = sPassword; oInfo.cmdRegister.PerformClick(); };
			Action Result = () => { DialogLinkLabel d = Find<DialogLinkLabel>(); oResults.Add(d.Text + ": " + d.lblMessage.Text); d.btnOk.PerformClick(); };
			// The first password is refused as malformed and the second, one character different,
			// as wrong for this computer. Each refusal's title and text are collected before its
			// dialog is dismissed.
			Steps((() => (oInfo = Find<RegInfo>()) != null, () =>
				{
					sSerialShown = oInfo.lblSerialNumberValue.Text;
					iHeight = oInfo.Height;
					ClickLink(oInfo.lblSerialNumberValue);
					sCopied = Clipboard.GetText();
					Enter("ABCD1234EFGH5678");
				}),
				(() => Find<DialogLinkLabel>() != null, Result),
				(Idle, () => Enter("ABCD1234EFGH567C")),
				(() => Find<DialogLinkLabel>() != null, Result),
				(Idle, () => { iHeightAfter = oInfo.Height; oInfo.cmdClose.PerformClick(); }));
			// Blocks until the steps click Close; the dialog's height must be unchanged after the
			// two refusals.
			m_oReg.ShowRegInfo();

			Assert.Equal(16, sSerial.Length);
			Assert.Equal(RegEncrypt.FormatSerialNumber(ref sSerial) + "   Copy", sSerialShown);
			Assert.Equal(RegEncrypt.FormatSerialNumber(ref sSerial), sCopied);
			Assert.Equal("Invalid Password: The password entered is not valid.  Please correct and try again.", oResults[0]);
			Assert.StartsWith("Incorrect Password: The password entered is not valid for this program on this computer.", oResults[1]);
			Assert.Equal(RegMain.RegistrationStatusEnum.Unregistered, m_oReg.get_RegistrationStatus(0));
			Assert.Equal(iHeight, iHeightAfter);
			Assert.True(oScreen.Enabled);
			oScreen.Close();
		}

		[Fact]
		public void DuringRunCoversTheScreensAndCannotBeClosedForItsLockSeconds()
		{
			Form oScreen = new Form();
			oScreen.Show();
			// Forms in this list get an UnlicensedNotice over them while the notice is shown.
			m_oReg.UnlicensedNoticeContainers.Add(oScreen);
			var oVisible = new List<bool>();
			m_oReg.VerifyRegDuringRunVisibleChanged += v => oVisible.Add(v);
			bool bCovered = false, bLockedEnabled = true, bStillUp = false;
			string sTitle = null;
			DuringRun oNag = null;
			// Close is disabled at first, and a Close call is refused while the lock holds. The
			// second step waits for the close button to enable itself, within the 30 s limit of
			// Steps.
			Steps((() => (oNag = Find<DuringRun>()) != null, () =>
				{
					sTitle = oNag.Text;
					bCovered = oScreen.Controls.OfType<UnlicensedNotice>().Any(n => n.Visible);
					bLockedEnabled = oNag.cmdClose.Enabled;
					oNag.Close();
					bStillUp = oNag.Visible;
				}),
				(() => oNag.cmdClose.Enabled, () => oNag.cmdClose.PerformClick()));

			Assert.Equal(RegMain.RegistrationStatusEnum.Unregistered, m_oReg.VerifyRegDuringRun(2));
			Assert.Equal(NAME + " - Unlicensed", sTitle);
			Assert.True(bCovered);
			Assert.False(bLockedEnabled);
			Assert.True(bStillUp);
			// The visibility event fires true on showing and false on closing, and the notices are
			// removed from the covered form.
			Assert.Equal(new[] { true, false }, oVisible);
			Assert.Empty(oScreen.Controls.OfType<UnlicensedNotice>());
			Assert.True(oScreen.Enabled);
			oScreen.Close();
		}

		[Fact]
		public void FeaturesAreEnabledInTrialAndFeatureNotPurchasedAnswersCancelWithDisable()
		{
			// A lower program code is added, and the feature is still enabled during the trial.
			m_oReg.AddLowerProgramCode(m_lCode + 1);
			string sName = "Videos";
			Assert.Equal(RegMain.FeatureStateReturn.Enable, m_oReg.FeatureEnable(m_lCode, ref sName));

			RegMain oReg = m_oReg;
			// The dialog is built and shown directly. Cancel sets its UserAction to Disable, which
			// is read after the dialog is disposed.
			FeatureNotPurchased oDialog = new FeatureNotPurchased(ref oReg, m_lCode, ref sName);
			string sMessage = null;
			Answer<FeatureNotPurchased>(f => { sMessage = f.lblMessage.Text; f.btnCancel.PerformClick(); });
			oDialog.ShowDialog();
			oDialog.Dispose();

			Assert.Equal("You have enabled the Videos feature, but this feature is not included in your purchased license.", sMessage);
			Assert.Equal(RegMain.FeatureStateReturn.Disable, oDialog.UserAction);
		}

		[Fact]
		public void PurchaseInfoShowsTheTrialAndFeatureListDisablesAfterConfirming()
		{
			var oFeatures = new[] { new FeatureWithDisable("Videos", "Videos will not play."), new FeatureWithDisable("Web Remote") };
			string sMessage = null, sConfirm = null, sListed = null;
			// The purchase window shows the same trial days as the start-up form.
			Answer<PurchaseInfo>(f => { sMessage = f.lblMessage1.Text; f.cmdClose.PerformClick(); });
			m_oReg.ShowPurchaseInfo(null, oFeatures);
			Assert.Equal("You have 30 day(s) remaining in your 30 day trial period of " + NAME + ".", sMessage);

			FeatureListDisable oList = new FeatureListDisable();
			oList.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			oList.Features = oFeatures;
			Form oHost = new Form();
			oHost.Controls.Add(oList);
			oHost.Show();
			// The links are one per feature, then a disable-all link, so index 2 is the third
			// link.
			LinkLabel[] oLinks = oList.tlpFeatures.Controls.OfType<LinkLabel>().ToArray();
			Answer<DisableFeatureDialog>(d => { sConfirm = d.lblMessage1.Text; d.btnCancel.PerformClick(); });
			ClickLink(oLinks[0]);
			Assert.Equal("Are you sure you want to disable the Videos feature?", sConfirm);
			Assert.False(oFeatures[0].Disabled);

			// Confirming disable-all lists the features one per line with bullets. Once confirmed,
			// every feature is disabled and every link's text changes.
			Answer<DisableFeatureDialog>(d => { sListed = d.lblFeatures.Text; d.btnOk.PerformClick(); });
			ClickLink(oLinks[2]);
			Assert.Equal("• Videos\r\n• Web Remote", sListed);
			Assert.True(oFeatures.All(o => o.Disabled));
			Assert.Equal(new[] { "Disabled", "Disabled", "All disabled" }, oLinks.Select(l => l.Text));
			oHost.Close();
		}
	}
}
