/*
 * Shows a bold label beside a drop-down of Num Lock choices and raises NumLockChanged with the
 * chosen setting. The enum value is also the combo index: it is converted by a cast one way and by
 * a switch the other way. An assignment to NumLockSetting and a user pick each end in one
 * NumLockChanged, because m_SkipEvent blocks the combo's own event while the code sets the index.
 * The control sizes itself from LabelWidth and BoxWidth, and reapplies that size whenever
 * something else resizes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace GALRARIX.Options
{
    partial class NumLockSelect : System.Windows.Forms.UserControl, GALRARIX.CommonInterfaces.ISkipChildControls
    {
        /// <summary>
        /// Values 0 to 2 must follow the combo item order Normal, Keep On, Keep Off, because
        /// UpdateSelected and UpdateSetting use them as indexes.
        /// </summary>
        public enum NumLockSettingEnum : int
        {
            Normal = 0,
            KeepOn = 1,
            KeepOff = 2
        }

        public delegate void NumLockChangedEventHandler(ref NumLockSelect sender, NumLockSettingEnum NewSetting);

        public event NumLockChangedEventHandler NumLockChanged;

        // The setting for the Num Lock key
        private NumLockSettingEnum m_lNumLockSetting;

        private string m_sNumLockLabel;

        /// <summary>
        /// True only while UpdateControlSize sets Size, so the SizeChanged handler can tell the
        /// control's own resize from an outside one.
        /// </summary>
        private bool m_ChangingSize;
        private bool m_SkipEvent;
        private long m_lLabelWidth;
        private long m_lBoxWidth;

        private Size m_oControlSize;

        public NumLockSettingEnum NumLockSetting
        {
            get
            {
                return m_lNumLockSetting;
            }

            set
            {
                NumLockSettingChanged(value);
            }
        }

        public string NumLockLabel
        {
            get
            {
                return m_sNumLockLabel;
            }

            set
            {
                m_sNumLockLabel = value;
                lblName.Text = m_sNumLockLabel;
            }
        }

        public long LabelWidth
        {
            get
            {
                return m_lLabelWidth;
            }

            set
            {
                m_lLabelWidth = value;
                UpdateSize();
            }
        }

        public long BoxWidth
        {
            get
            {
                return m_lBoxWidth;
            }

            set
            {
                m_lBoxWidth = value;
                UpdateSize();
            }
        }

        private void UpdateSize()
        {
            // The box starts where the label width ends, and the label is centred vertically
            // against it. With the default widths 120 and 70, a combo 21 high and a label 13 high,
            // the box spans 120 to 190, the label top is 4 and the control becomes 190 by 21.
            cboSetting.Bounds = new Rectangle((int)m_lLabelWidth, 0, (int)m_lBoxWidth, cboSetting.Height);
            lblName.Top = (cboSetting.Height - lblName.Height) / 2;
            m_oControlSize = new Size((int)(m_lLabelWidth + m_lBoxWidth), cboSetting.Height);
            UpdateControlSize();
        }

        private void UpdateControlSize()
        {
            m_ChangingSize = true;

            Size = m_oControlSize;

            m_ChangingSize = false;
        }

        private void NumLockSettingChanged(NumLockSettingEnum NewNumLock)
        {
            m_lNumLockSetting = NewNumLock;
            // Setting SelectedIndex can raise the combo's SelectedIndexChanged, whose handler
            // would raise NumLockChanged. The flag stops that, so the call below raises the event
            // exactly once, even when the value is unchanged.
            m_SkipEvent = true;
            UpdateSelected();
            m_SkipEvent = false;
            DoNumLockChanged(NewNumLock);
        }

        private void DoNumLockChanged(NumLockSettingEnum NewNumLock)
        {
            if (m_SkipEvent)
                return;
            NumLockChangedEventHandler Event = NumLockChanged;
            if (Event is not null)
            {
                // The delegate takes the sender by ref, so a local copy is passed instead of this.
                NumLockSelect Sender = this;
                Event(ref Sender, NewNumLock);
            }
        }

        private void UpdateSelected()
        {
            cboSetting.SelectedIndex = (int)m_lNumLockSetting;
        }

        private void UpdateSetting()
        {
            // An index outside 0 to 2, such as -1 when nothing is selected, matches no case and
            // leaves the setting as it was.
            switch (cboSetting.SelectedIndex)
            {
                case 0:
                    {
                        m_lNumLockSetting = NumLockSettingEnum.Normal;
                        break;
                    }

                case 1:
                    {
                        m_lNumLockSetting = NumLockSettingEnum.KeepOn;
                        break;
                    }

                case 2:
                    {
                        m_lNumLockSetting = NumLockSettingEnum.KeepOff;
                        break;
                    }
            }
        }

        public NumLockSelect()
        {
            FontChanged += NumLockSelect_FontChanged;
            SizeChanged += NumLockSelect_SizeChanged;
            m_lNumLockSetting = NumLockSettingEnum.Normal;
            m_sNumLockLabel = "Num Lock setting:";
            m_lLabelWidth = 120L;
            m_lBoxWidth = 70L;
            m_oControlSize = Size;
            InitializeComponent();
            lblName.Text = m_sNumLockLabel;
            // Shows the initial choice without raising NumLockChanged.
            m_SkipEvent = true;
            UpdateSelected();
            m_SkipEvent = false;
            UpdateSize();
        }

        private void NumLockSelect_FontChanged(object sender, EventArgs e)
        {
            lblName.Font = new Font(Font, FontStyle.Bold);
            cboSetting.Font = Font;
            UpdateSize();
        }

        private void NumLockSelect_SizeChanged(object sender, EventArgs e)
        {
            if (!m_ChangingSize)
            {
                UpdateControlSize();
            }
        }

        private void cboSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSetting();
            DoNumLockChanged(m_lNumLockSetting);
        }

        /// <summary>
        /// Children are scaled here by hand because ScaleChildren returns false. The stored widths
        /// are scaled too, so the next UpdateSize keeps the scaled layout; for example, a factor of
        /// 1.5 turns 120 and 70 into 180 and 105. The base call scales only the location, because
        /// the size is then rebuilt by UpdateSize.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            lblName.Scale(factor);
            cboSetting.Scale(factor);
            checked
            {
                m_lBoxWidth = (long)Math.Round((m_lBoxWidth * factor.Width));
                m_lLabelWidth = (long)Math.Round((m_lLabelWidth * factor.Width));
            }

            base.ScaleControl(factor, specified & BoundsSpecified.Location);
            UpdateSize();
        }

        protected override bool ScaleChildren
        {
            get
            {
                return false;
            }
        }
    }
}
