/*
 * Tests for the option editors and stores, driving real WinForms controls and dialogs. Controls
 * are shown on a small host form so their handles and layout exist, and private handlers are
 * reached by reflection through Call. Modal dialogs are answered by a WinForms timer that ticks
 * inside the dialog's own message loop, finds the open form and clicks one of its buttons. Tests
 * that touch the registry create their keys under the current user and delete them again in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.Options;
using GALRARIX.OptionsModular;
using GALRARIX.OptionsModularUI;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class OptionControlsTests
	{
		// Shows a control on a form of its own, as the options pages host it
		private static Form Host(Control TheControl)
		{
			var frm = new Form { ClientSize = new Size(400, 200) };
			frm.Controls.Add(TheControl);
			frm.Show();
			// Lets the messages queued by Show run, so the hosted control has finished loading
			// before the test touches it.
			Application.DoEvents();
			return frm;
		}

		// Closes, after it opens, the modal dialog of the given type by clicking its button
		private static void ClickInDialogWhenShown<T>(Func<T, Button> TheButton) where T : Form
		{
			// A WinForms timer ticks on the UI thread, so it still fires while ShowDialog runs its
			// modal loop, and that is where the dialog gets found.
			var tmr = new Timer { Interval = 50 };
			int iTicks = 0;
			tmr.Tick += (s, e) =>
			{
				T frm = Application.OpenForms.OfType<T>().FirstOrDefault();
				// The callback may read the form's state before returning the button to click.
				if (frm != null && frm.Visible) { tmr.Stop(); TheButton(frm).PerformClick(); }
				else if (++iTicks > 100) { tmr.Stop(); }
			};
			tmr.Start();
		}

		[Fact]
		public void ListRepresentationDialogRadioButtonsPickTheOptionsValueAndOkCopiesItBack()
		{
			var oOption = new EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum>(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns);
			oOption.Value = DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows;
			var frm = new frmListRepresentationEdit();
			// The dialog works on its own copy of the option: checking a radio button changes only
			// the form, and the option's value changes only when OK is clicked.
			frm.Options = oOption;
			frm.Show();
			Assert.True(frm.rbOutputFormatCsvListRepresentationRow.Checked);
			Assert.False(frm.rbOutputFormatCsvListRepresentationColumn.Checked);
			frm.rbOutputFormatCsvListRepresentationColumn.Checked = true;
			// Checking Columns has not reached the option yet.
			Assert.Equal(DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows, oOption.Value);
			frm.btnOk.PerformClick();
			Assert.Equal(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns, oOption.Value);
		}

		[Fact]
		public void UpgradePromptListsVersion2OnlyWhenItsSettingsAreThereAndReturnsIt()
		{
			const string V2_KEY = @"Software\VB and VBA Program Settings\Shot Clock Standard";
			var oV2 = new Shot_Clock_Standard.OptionsUpgraderShotClockStandardV2();
			var oPrompt = new OptionsUpgradePrompt { ProgramName = "Shot Clock Standard", PreviousVersionItems = new IOptionsUpgradeItem[] { oV2 } };
			// Removes any earlier key first, so the prompt starts from a state where no previous
			// version is found; the false argument makes a missing key no error.
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(V2_KEY, false);
			Assert.False(oPrompt.CanUpgradeFromPreviousVersion());
			Assert.Null(oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade, null));

			// An empty key is enough for the previous version to count as present.
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(V2_KEY).Close();
			try
			{
				Assert.True(oPrompt.CanUpgradeFromPreviousVersion());
				string[] asListed = null;
				// The listed names are captured inside the dialog before OK closes it, because the
				// list box is gone after that.
				ClickInDialogWhenShown<frmOptionsUpgradePrompt>(f => { asListed = f.lstPreviousVersions.Items.Cast<string>().ToArray(); return f.btnOK; });
				Assert.Same(oV2, oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade, null));
				Assert.Equal(new[] { "Shot Clock Standard v2" }, asListed);

				// Cancel makes PromptToUpgrade return null even in the UserChoseToUpgrade mode.
				ClickInDialogWhenShown<frmOptionsUpgradePrompt>(f => f.btnCancel);
				Assert.Null(oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.UserChoseToUpgrade, null));
			}
			finally
			{
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(V2_KEY, false);
			}
		}

		private static object Call(object Target, string Method, params object[] Args)
		{
			// Reaches non-public instance methods by name. A missing name makes GetMethod return
			// null, so Invoke then throws, and an overloaded name throws AmbiguousMatchException.
			return Target.GetType().GetMethod(Method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Target, Args);
		}

		[Fact]
		public void KeyBindingRefusesADisallowedOrUsedKeyAndTakesAFreeOne()
		{
			var oGroup = new KeyGroup(new DisallowedKeys(new[] { Keys.Escape }));
			var oStart = new KeyOption(Keys.S, "Start", oGroup);
			var oQueueKey = new KeyOption(Keys.None, "Queue", oGroup);
			var ks = new KeySelect();
			using (Form frm = Host(ks))
			using (var oBinding = new KeyBinding { KeySelect = ks, KeyOption = oQueueKey })
			{
				// Escape is disallowed in the group and S is already held by Start, so both
				// presses are refused and the queue option stays at None.
				foreach (Keys TheKey in new[] { Keys.Escape, Keys.S })
				{
					Call(ks, "RequestKey");
					Call(ks, "KeyPressed", TheKey);
					Assert.Equal("Choose Another", ks.lblKey.Text);
					Assert.Equal(Keys.None, oQueueKey.Value);
				}
				// No new RequestKey is needed here: after a refusal the control still takes the
				// next key press.
				Call(ks, "KeyPressed", Keys.Q);
				Assert.Equal(Keys.Q, oQueueKey.Value);
				// The binding works both ways: setting the option also moves the control's key.
				oQueueKey.Value = Keys.W;
				Assert.Equal(Keys.W, ks.KeyCode);
			}
		}

		[Fact]
		public void TimeSelectTurnsHoursMinutesAndSecondsIntoATimeSpan()
		{
			// MaxHours is raised so that the hours box accepts the value 1.
			var ts = new TimeSelect { MaxHours = 9 };
			TimeSpan oChanged = TimeSpan.Zero;
			ts.TimeChanged += (ref TimeSelect sender, TimeSpan NewTime) => oChanged = NewTime;
			using (Form frm = Host(ts))
			{
				ts.nudHours.Value = 1;
				ts.nudMinutes.Value = 2;
				ts.nudSeconds.Value = 35;
				Assert.Equal(new TimeSpan(1, 2, 35), ts.Time);
				Assert.Equal(ts.Time, oChanged);
				ts.Time = new TimeSpan(0, 24, 5);
				// Setting Time splits 0:24:05 back into the boxes: 24 minutes and 5 seconds.
				Assert.Equal(24, ts.nudMinutes.Value);
				Assert.Equal(5, ts.nudSeconds.Value);
			}
		}

		[Fact]
		public void DigitTypeSelectListsTheAllowedTypesAndItsBindingSetsTheOption()
		{
			var dts = new DigitTypeSelect { AllowedDigitTypes = new[] { GALRARIX.LED.LEDTypeEnum.Segments, GALRARIX.LED.LEDTypeEnum.Dots } };
			var oDigitType = new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Segments);
			using (Form frm = Host(dts))
			using (var oBinding = new DigitTypeBinding(oDigitType, dts))
			{
				// The list follows the order of AllowedDigitTypes and shows each item as its
				// display text.
				Assert.Equal(new[] { "Segments", "Dots" }, dts.cboSetting.Items.Cast<object>().Select(o => dts.cboSetting.GetItemText(o)).ToArray());
				dts.cboSetting.SelectedIndex = 1;
				Assert.Equal(GALRARIX.LED.LEDTypeEnum.Dots, oDigitType.Value);
				Assert.Equal(GALRARIX.LED.LEDTypeEnum.Dots, dts.ledPreview.DigitType);
			}
		}

		[Fact]
		public void VideoQueuePageEditsAQueueAndCancelRestoresItAndNamesMustBeUnique()
		{
			var oOptions = new VideoPlayerOption();
			foreach (string sName in new[] { "Warmup", "Timeout" })
			{
				var oQueue = new VideoPlayerOptionVideoQueue();
				oQueue.Name.Value = sName;
				oOptions.VideoQueues.Add(oQueue);
			}
			using (var vps = new VideoPlayerSelect { Options = oOptions, ProgramName = "Shot Clock Standard" })
			{
				// the queue grid's edit cell paints a raised button (Mono's own cell painting is left out)
				DataGridViewCell oCell = vps.dgvVideoQueues.Rows[0].Cells[vps.colVideoQueueEdit.Index];
				var rct = new Rectangle(0, 0, 30, 22);
				using (var bmp = new Bitmap(30, 22))
				{
					using (var g = Graphics.FromImage(bmp))
						Call(oCell, "Paint", g, rct, rct, 0, DataGridViewElementStates.Visible, null, null, "", oCell.InheritedStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All);
					// A raised button is light at its top left and shaded at its bottom right, so
					// the corner pixel must be darker.
					Assert.True(bmp.GetPixel(29, 21).GetBrightness() < bmp.GetPixel(0, 0).GetBrightness());
				}
				VideoPlayerOptionVideoQueue oWarmup = oOptions.VideoQueues[0];
				// The second argument is the queue being edited, whose own name does not count as
				// in use.
				Assert.True((bool)oOptions.VideoQueueNameInUse("Timeout", oWarmup));
				Assert.False((bool)oOptions.VideoQueueNameInUse("Warmup", oWarmup));

				ClickInDialogWhenShown<frmVideoQueueEdit>(f =>
				{
					f.rbPlayOrderRandom.Checked = true;
					f.txtName.Text = "Halftime";
					return f.btnCancel;
				});
				// The edit dialog changes a copy, so after Cancel both the name and the play order
				// are as they were.
				Call(vps, "VideoQueueEdit", oWarmup);
				Assert.Equal("Warmup", oWarmup.Name.Value);
				Assert.Equal(VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder, oWarmup.PlayOrder.Value);

				ClickInDialogWhenShown<frmVideoQueueEdit>(f => { f.rbPlayOrderRandom.Checked = true; f.txtName.Text = "Halftime"; return f.btnOk; });
				Call(vps, "VideoQueueEdit", oWarmup);
				Assert.Equal("Halftime", oWarmup.Name.Value);
				Assert.Equal(VideoPlayerOptionVideoQueue.PlayOrderEnum.Random, oWarmup.PlayOrder.Value);
			}
		}

		[Fact]
		public void DelimiterEditorEditsACopyThatOkCopiesBack()
		{
			var oDelimiter = new DataOutputOptionDelimiter(true, new DataOutputOptionDelimiterCommon[0]);
			var frm = new frmDelimiterEditSelect { Title = "Field delimiter", Options = oDelimiter };
			frm.Show();
			frm.desDelimiter.rbDelimiterTypeCodes.Checked = true;
			// The link is enabled by hand, as it is in the control only when codes can be added.
			frm.desDelimiter.lblCodesAdd.Links[0].Enabled = true;
			// The handler is called with null sender and arguments, so it must not need them.
			Call(frm.desDelimiter, "lblCodesAdd_LinkClicked", null, null);
			Assert.Equal(DataOutputOptionDelimiter.DelimiterTypeEnum.Common, oDelimiter.DelimiterType.Value);
			frm.btnOK.PerformClick();
			Assert.Equal(DataOutputOptionDelimiter.DelimiterTypeEnum.Codes, oDelimiter.DelimiterType.Value);
			// A new delimiter holds one code, and the link added one more: 1 + 1 = 2.
			Assert.Equal(2, oDelimiter.Codes.Count);
		}

		[Fact]
		public void OptionStoreReadsAVersion2RegistryTree()
		{
			// A unique program name keeps this registry tree apart from real settings and from
			// other test runs.
			string sProgram = "ShotClockStandardTests-" + Guid.NewGuid().ToString("N");
			try
			{
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "Keys", "StartStopClock", ((int)Keys.G).ToString());
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "Keys", "Buzzer", ((int)Keys.Escape).ToString());
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "Colors", "PeriodTime", Color.Lime.ToArgb().ToString());
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "Times", "ShotClockLength", "30");
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "Texts", "ShowControlScreen", "0");
				Microsoft.VisualBasic.Interaction.SaveSetting(sProgram, "DigitTypes", "DigitType", ((int)GALRARIX.LED.LEDTypeEnum.Dots).ToString());
				var oStore = new OptionStore();
				// With Escape disallowed, the saved Buzzer value is refused and the option keeps
				// its default B.
				oStore.KeyDisallow(Keys.Escape);
				oStore.KeyAdd("StartStopClock", Keys.S, "");
				oStore.KeyAdd("Buzzer", Keys.B, "");
				// ResetShotClock has nothing saved, so it keeps its default R.
				oStore.KeyAdd("ResetShotClock", Keys.R, "");
				oStore.ColorAdd("PeriodTime", Color.Red, "");
				oStore.TimeAdd("ShotClockLength", TimeSpan.FromSeconds(35), "");
				oStore.TextAdd("ShowControlScreen", "1", "");
				oStore.DigitTypeAdd("DigitType", GALRARIX.LED.LEDTypeEnum.Segments, "");
				oStore.LoadFromRegistry(sProgram);
				Assert.Equal(Keys.G, oStore["StartStopClock"]);
				Assert.Equal(Keys.B, oStore["Buzzer"]);
				Assert.Equal(Keys.R, oStore["ResetShotClock"]);
				Assert.Equal(Color.Lime.ToArgb(), oStore.get_Color("PeriodTime").ToArgb());
				Assert.Equal(TimeSpan.FromSeconds(30), oStore.get_Time("ShotClockLength"));
				Assert.Equal("0", oStore.get_Text("ShowControlScreen"));
				Assert.Equal(GALRARIX.LED.LEDTypeEnum.Dots, oStore.get_DigitType("DigitType"));
			}
			finally
			{
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\VB and VBA Program Settings\" + sProgram, false);
			}
		}
	}
}
