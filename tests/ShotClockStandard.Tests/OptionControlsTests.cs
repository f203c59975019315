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
		private class UpgradeItem : IOptionsUpgradeItem
		{
			public string Name;
			public bool CanUpgrade;
			public bool CanUpgradeFromPreviousVersion() { return CanUpgrade; }
			public string PreviousVersionProgramName { get { return Name; } }
		}

		// Shows a control on a form of its own, as the options pages host it
		private static Form Host(Control TheControl)
		{
			var frm = new Form { ClientSize = new Size(400, 200) };
			frm.Controls.Add(TheControl);
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		// Closes, after it opens, the modal dialog of the given type by clicking its button
		private static void ClickInDialogWhenShown<T>(Func<T, Button> TheButton) where T : Form
		{
			var tmr = new Timer { Interval = 50 };
			int iTicks = 0;
			tmr.Tick += (s, e) =>
			{
				T frm = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (frm != null) { tmr.Stop(); TheButton(frm).PerformClick(); }
				else if (++iTicks > 100) { tmr.Stop(); }
			};
			tmr.Start();
		}

		[Fact]
		public void TextSelectAndStringBindingKeepTextAndOptionInStep()
		{
			var ts = new TextSelect { TextLabel = "Sets won text:", LabelWidth = 100, BoxWidth = 120 };
			using (Form frm = Host(ts))
			using (var oBinding = new StringBinding { TextSelect = ts })
			{
				Assert.Equal(new Size(220, ts.txtText.Height), ts.Size);
				var oOption = new StringOption("Sets");
				oBinding.Option = oOption;
				Assert.Equal("Sets", ts.txtText.Text);
				ts.txtText.Text = "Won";
				Assert.Equal("Won", oOption.Value);
				oOption.Value = "Games";
				Assert.Equal("Games", ts.Text);
				oBinding.Option = null;
				Assert.Equal("", ts.Text);
			}
		}

		[Fact]
		public void ColorSelectAndColorBindingKeepColourAndOptionInStepAndResetToDefault()
		{
			var cs = new ColorSelect { ColorLabel = "Background:" };
			var oOption = new ColorOption(Color.Black);
			using (Form frm = Host(cs))
			using (var oBinding = new ColorBinding(oOption, cs))
			{
				Assert.Equal(Color.Black, cs.SelectedColor);
				cs.SelectedColor = Color.Red;
				Assert.Equal(Color.Red, oOption.Value);
				Assert.Equal(Color.Red, cs.picColor.BackColor);
				oBinding.Option.SetValueToDefault();
				Assert.Equal(Color.Black, cs.SelectedColor);
			}
		}

		[Fact]
		public void ListRepresentationDialogRadioButtonsPickTheOptionsValueAndOkCopiesItBack()
		{
			var oOption = new EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum>(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns);
			oOption.Value = DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows;
			var frm = new frmListRepresentationEdit();
			frm.Options = oOption;
			frm.Show();
			Assert.True(frm.rbOutputFormatCsvListRepresentationRow.Checked);
			Assert.False(frm.rbOutputFormatCsvListRepresentationColumn.Checked);
			frm.rbOutputFormatCsvListRepresentationColumn.Checked = true;
			Assert.Equal(DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows, oOption.Value);
			frm.btnOk.PerformClick();
			Assert.Equal(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns, oOption.Value);
		}

		[Fact]
		public void UpgradePromptListsOnlyVersionsThatCanUpgradeAndReturnsTheChosenOne()
		{
			var oOld = new UpgradeItem { Name = "Shot Clock Standard v1", CanUpgrade = false };
			var oV2 = new UpgradeItem { Name = "Shot Clock Standard v2", CanUpgrade = true };
			var oPrompt = new OptionsUpgradePrompt { ProgramName = "Shot Clock Standard", PreviousVersionItems = new IOptionsUpgradeItem[] { oOld } };
			Assert.False(oPrompt.CanUpgradeFromPreviousVersion());
			Assert.Null(oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade, null));

			oPrompt.PreviousVersionItems = new IOptionsUpgradeItem[] { oOld, oV2 };
			Assert.True(oPrompt.CanUpgradeFromPreviousVersion());
			string[] asListed = null;
			ClickInDialogWhenShown<frmOptionsUpgradePrompt>(f => { asListed = f.lstPreviousVersions.Items.Cast<string>().ToArray(); return f.btnOK; });
			Assert.Same(oV2, oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade, null));
			Assert.Equal(new[] { "Shot Clock Standard v2" }, asListed);

			ClickInDialogWhenShown<frmOptionsUpgradePrompt>(f => f.btnCancel);
			Assert.Null(oPrompt.PromptToUpgrade(OptionsUpgradePrompt.UpgradeModeEnum.UserChoseToUpgrade, null));
		}
	}
}
