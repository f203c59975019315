/*
 * Tests the score banner window through its ScoreBannerScreen wrapper and also the help form. The
 * banner tests cover the shot clock label, the ordering, hiding and colouring of items by options
 * within what the config allows, and the window position kept in a WindowStateOption. They also
 * cover closing, which the owner's FormClosing handler can cancel, and the passing on of key
 * presses. The help tests cover centring over an owner, the purchase link event and the text shown
 * for a missing file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.ScoreBanner;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class ScoreBannerTests
	{
		/// <summary>
		/// The config allows every team item and the given main and other items; Initialize comes
		/// before Visible, and DoEvents lets the form lay out and show before the checks.
		/// </summary>
		private static ScoreBannerScreen Banner(ScoreBannerOption Options, WindowStateOption WindowState = null, ScoreBannerOption.MainItemsEnum MainItems = ScoreBannerOption.MainItemsEnum.All, ScoreBannerOption.OtherItemsEnum OtherItems = ScoreBannerOption.OtherItemsEnum.All)
		{
			var oScreen = new ScoreBannerScreen(new ScoreBannerConfig(ScoreBannerOption.TeamItemsEnum.All, MainItems, OtherItems, "Shot Clock", "Shot clock"));
			oScreen.Options = Options;
			oScreen.WindowStateOptions = WindowState;
			oScreen.ProgramName = "Shot Clock Standard";
			oScreen.Initialize();
			oScreen.Visible = true;
			Application.DoEvents();
			return oScreen;
		}

		[Fact]
		public void BannerWindowShowsTheShotClockTime()
		{
			var oScreen = Banner(new ScoreBannerOption());
			try
			{
				oScreen.SetShotClockTime("24");
				var frm = (frmScoreBanner)oScreen.Form;
				Assert.True(frm.Visible);
				Assert.Equal("Score Banner - Shot Clock Standard", frm.Text);
				Assert.Equal("24", frm.lblShotClock.Text);
				Assert.True(frm.lblShotClock.Visible);
				// The shot clock label must lie inside the banner panel's client area.
				Assert.True(frm.pnlBanner.ClientRectangle.Contains(frm.lblShotClock.Bounds), "the shot clock lies inside the banner");
			}
			finally
			{
				oScreen.Destroy();
			}
		}

		[Fact]
		public void ApplyOptionsOrdersAndColoursTheItemsTheConfigAllows()
		{
			var oOptions = new ScoreBannerOption();
			// Period is taken out of the allowed main items, and Timeouts is the only other item
			// allowed.
			var oScreen = Banner(oOptions, null, ScoreBannerOption.MainItemsEnum.All & ~ScoreBannerOption.MainItemsEnum.Period, ScoreBannerOption.OtherItemsEnum.Timeouts);
			try
			{
				var frm = (frmScoreBanner)oScreen.Form;
				Assert.True(frm.picScoreboardLogo.Left < frm.lblShotClock.Left);
				Assert.True(frm.lblNameHome.Left < frm.lblScoreHome.Left);

				// The new order is DownAndDistance 0, ShotClock 1, ScoreboardLogo 2, Period 3,
				// which moves the shot clock to the left of the logo.
				oOptions.MainIndexShotClock.Value = 1;
				oOptions.MainIndexScoreboardLogo.Value = 2;
				oOptions.MainIndexPeriod.Value = 3;
				oOptions.MainIndexDownAndDistance.Value = 0;
				oOptions.MirrorTeamDisplayOrder.Value = true;
				oOptions.ShownFieldsTitle.Value = true;
				oOptions.ShownFieldsTimeouts.Value = true;
				oOptions.ColorShotClockBackColor.Value = Color.Blue;
				oOptions.AlwaysOnTop.Value = true;
				// Assigning Options again applies the changed values to the open form.
				oScreen.Options = oOptions;

				Assert.True(frm.lblShotClock.Left < frm.picScoreboardLogo.Left);
				Assert.False(frm.lblDownAndDistance.Visible);
				Assert.False(frm.lblPeriod.Visible);
				// Title stays hidden though ShownFieldsTitle is on, because the config's other
				// items allow only Timeouts; Period is hidden because the config leaves it out.
				Assert.False(frm.lblTitle.Visible);
				Assert.True(frm.shpHome.Visible);
				Assert.True(frm.lblNameHome.Left < frm.lblScoreHome.Left);
				// Mirroring changes only the visitor side, where the score now comes before the
				// name.
				Assert.True(frm.lblScoreVisitor.Left < frm.lblNameVisitor.Left);
				Assert.Equal(Color.Blue, frm.lblShotClock.BackColor);
				Assert.True(frm.TopMost);
			}
			finally
			{
				oScreen.Destroy();
			}
		}

		[Fact]
		public void BannerTakesAndKeepsItsPlaceThroughItsWindowStateOption()
		{
			var oWindowState = new WindowStateOption();
			oWindowState.WindowLeft.Value = 100;
			oWindowState.WindowTop.Value = 80;
			oWindowState.WindowWidth.Value = 600;
			var oScreen = Banner(new ScoreBannerOption(), oWindowState);
			var frm = oScreen.Form;
			Assert.Equal(new Point(100, 80), frm.Location);
			Assert.Equal(600, frm.Width);
			// The client height is the client width divided by 8 and rounded; for example, a
			// client width of 584 gives 73.
			Assert.Equal(Math.Round(frm.ClientSize.Width / 8.0), frm.ClientSize.Height);

			frm.Location = new Point(140, 90);
			// Destroy writes the moved position back to the WindowStateOption.
			oScreen.Destroy();
			Assert.Equal(140, oWindowState.WindowLeft.Value);
			Assert.Equal(90, oWindowState.WindowTop.Value);
		}

		[Fact]
		public void ClosingTheBannerAsksItsOwnerAndPassesOnKeys()
		{
			var oScreen = Banner(new ScoreBannerOption());
			bool Cancel = true;
			int iClosed = 0;
			var lstKeys = new System.Collections.Generic.List<Keys>();
			// While Cancel is true, the owner's handler cancels every close.
			oScreen.FormClosing += (sender, e) => e.Cancel = Cancel;
			oScreen.FormClosed += (sender, e) => iClosed++;
			oScreen.KeyDown += (sender, e) => lstKeys.Add(e.KeyCode);
			try
			{
				MethodInfo oOnKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				// OnKeyDown is protected, so it is called by reflection; a lone Shift press is not
				// passed on, but F5 is.
				oOnKeyDown.Invoke(oScreen.Form, new object[] { new KeyEventArgs(Keys.ShiftKey | Keys.Shift) });
				oOnKeyDown.Invoke(oScreen.Form, new object[] { new KeyEventArgs(Keys.F5) });
				Assert.Equal(new[] { Keys.F5 }, lstKeys.ToArray());

				oScreen.Form.Close();
				// A cancelled close leaves the banner visible and raises no FormClosed; once a
				// close is allowed, FormClosed is raised once and Form becomes null.
				Assert.True(oScreen.Visible);
				Assert.Equal(0, iClosed);
				Cancel = false;
				oScreen.Form.Close();
				Assert.Equal(1, iClosed);
				Assert.Null(oScreen.Form);
			}
			finally
			{
				oScreen.Destroy();
			}
		}

		[Fact]
		public void HelpOpensOverItsOwnerAndItsPurchaseLinkRaisesTheEvent()
		{
			// The help text is read from a file next to the test assembly.
			string sHelpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShotClockStandardHelp.txt");
			var oHelp = new HelpFile(null, "Shot Clock Standard", sHelpFile);
			IWin32Window oSource = null;
			oHelp.PurchaseInformationClicked += (sender, SourceForm) => oSource = SourceForm;
			var frmOwner = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 900, 700) };
			frmOwner.Show();
			try
			{
				oHelp.Show(new FormWrapper(frmOwner), true);
				var frm = Application.OpenForms.OfType<frmHelpForm>().Single();
				Assert.True(frm.Visible);
				Assert.Equal("Shot Clock Standard Help", frm.Text);
				Assert.Contains("CONTROL SCREEN", frm.txtHelp.Text);
				// The owner's centre is 100+900/2 = 550 and 100+700/2 = 450; one pixel either way
				// allows for integer halving.
				Assert.InRange(frm.Left + frm.Width / 2, 549, 551);
				Assert.InRange(frm.Top + frm.Height / 2, 449, 451);
				Assert.True(frm.lnkPurchaseInformation.Visible);

				// OnLinkClicked is protected, so it is invoked by reflection; the event must pass
				// the help form itself as the source.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm.lnkPurchaseInformation, new object[] { new LinkLabelLinkClickedEventArgs(frm.lnkPurchaseInformation.Links[0]) });
				Assert.Same(frm, oSource);
				frm.Close();
			}
			finally
			{
				frmOwner.Close();
			}
		}

		[Fact]
		public void HelpFormNamesAMissingHelpFile()
		{
			// With a missing file, the text names the path, and false keeps the purchase link
			// hidden.
			using (var frm = new frmHelpForm("/nonexistent/help.txt", "Shot Clock Standard", null, false))
			{
				Assert.Contains("/nonexistent/help.txt", frm.txtHelp.Text);
				Assert.False(frm.lnkPurchaseInformation.Visible);
			}
		}
	}
}
