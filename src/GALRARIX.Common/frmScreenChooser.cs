/*
 * Modal picker that turns a ScreenChooserOptionList into one button per row, with an optional
 * description label beside each button. Initialize must run before the form is shown. Clicking a
 * button stores its option in ScreenChosen and closes the form. If choosing none is not allowed,
 * the close button and control box are hidden and user-initiated closes are cancelled until an
 * option is picked.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static GALRARIX.Common.CommonFunctions;
using static GALRARIX.Common.My.MyProject;

namespace GALRARIX.Common
{
    partial class frmScreenChooser
    {
        public frmScreenChooser() : base()
        {
            // The FormClosing handler is hooked in the constructor, so the no-choice guard is
            // active from the first show.
            FormClosing += frmScreenChooser_FormClosing;

            m_oScreenChosen = null;

            // This call is required by the designer.
            InitializeComponent();
        }

        /// <summary>
        /// Binds one option to its button's Click event, so each button reports its own option
        /// without looking up which control was clicked.
        /// </summary>
        private class ButtonCallback
        {
            private ScreenChooserOption m_oScreenOption;
            private frmScreenChooser m_oChooserForm;

            public ButtonCallback(ScreenChooserOption ScreenOption, frmScreenChooser ChooserForm)
            {
                m_oScreenOption = ScreenOption;
                m_oChooserForm = ChooserForm;
            }

            public void ButtonClick(object sender, EventArgs e)
            {
                m_oChooserForm.OptionSelected(m_oScreenOption);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private ScreenChooserOption m_oScreenChosen;

        /// <summary>
        /// Stays null when the form closes through btnClose or by any path other than an option
        /// button.
        /// </summary>
        public ScreenChooserOption ScreenChosen
        {
            get
            {
                return m_oScreenChosen;
            }
        }

        private bool m_CanChooseNone;

        internal void Initialize(string Title, string Heading, bool CanChooseNone, string NoneText, ScreenChooserOptionList ScreenOptions)
        {

            var Buttons = new List<Button>();
            var HaveAnyDescriptions = false;

            Text = Title;

            lblHeading.Text = Heading;
            lblHeading.Visible = !string.IsNullOrEmpty(Heading);

            m_CanChooseNone = CanChooseNone;
            btnClose.Visible = CanChooseNone;
            ControlBox = CanChooseNone;
            btnClose.Text = NoneText;

            // One row is created per option, in list order.
            tlpOptions.RowCount = ScreenOptions.Count;


            int index_ScreenOption = 0;
            for (; index_ScreenOption < ScreenOptions.Count; index_ScreenOption++)
            {
                var ScreenOption = ScreenOptions[index_ScreenOption];
                InitializeScreenOption(index_ScreenOption, ScreenOption, Buttons, ref HaveAnyDescriptions);
            }

            // Runs after every button is added to the table, so it reads the size each button has
            // at that point.
            SizeButtons(Buttons);

            // Without any descriptions, the empty label column is dropped so the buttons sit in a
            // single column.
            if (!HaveAnyDescriptions)
            {
                tlpOptions.ColumnCount = 1;
            }
        }

        private void InitializeScreenOption(int RowIndex, ScreenChooserOption ScreenOption, List<Button> ButtonList, ref bool HaveAnyDescriptions)
        {
            // Resetting the choice here means a re-initialized form never reports a choice from an
            // earlier run.
            m_oScreenChosen = null;

            var btn = new Button();
            tlpOptions.Controls.Add(btn, 0, RowIndex);
            btn.Text = ScreenOption.Name;
            btn.Padding = new Padding(8, 5, 5, 6);
            btn.Margin = new Padding(0, 10, 0, 10);
            btn.Anchor = AnchorStyles.None;
            btn.AutoSize = true;
            btn.Font = btnClose.Font;
            ButtonList.Add(btn);
            ButtonCallback callback = new ButtonCallback(ScreenOption, this);
            btn.Click += callback.ButtonClick;

            var HasDescription = !string.IsNullOrEmpty(ScreenOption.Description);
            HaveAnyDescriptions |= HasDescription;
            if (HasDescription)
            {
                var lbl = new Label();
                tlpOptions.Controls.Add(lbl, 1, RowIndex);
                lbl.Text = ScreenOption.Description;
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                lbl.Margin = new Padding(10, 10, 0, 10);
                lbl.Font = btnClose.Font;
            }

        }

        /// <summary>
        /// Gives every button the largest width and largest height found. For example, buttons of
        /// 80×25 and 120×30 both become 120×30. AutoSize is turned off so the shared size sticks.
        /// </summary>
        private void SizeButtons(List<Button> ButtonList)
        {
            Size MaxSize = Size.Empty;
            foreach (var btn in ButtonList)
            {
                if (btn.Width > MaxSize.Width)
                {
                    MaxSize.Width = btn.Width;
                }
                if (btn.Height > MaxSize.Height)
                {
                    MaxSize.Height = btn.Height;
                }
            }

            foreach (var btn in ButtonList)
            {
                btn.AutoSize = false;
                btn.Size = MaxSize;
            }
        }

        private void OptionSelected(ScreenChooserOption ScreenOption)
        {
            m_oScreenChosen = ScreenOption;
            Close();
        }

        /// <summary>
        /// Only UserClosing is cancelled. Closes for other reasons, such as application or system
        /// shutdown, still go through without a choice.
        /// </summary>
        private void frmScreenChooser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_CanChooseNone && m_oScreenChosen is null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }
    }
}
