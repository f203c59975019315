/*
 * Shows a label and a text box as one user control: the label takes LabelWidth pixels on the left
 * and the box BoxWidth to its right. The control is sized to exactly their sum and to the box's
 * height. Each setter that changes a width, a font or the label text calls UpdateSize, which lays
 * both out and sets the control's size. The SizeChanged handler undoes any other resize. Text,
 * selection, length limit and password masking pass straight through to the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class TextSelect : System.Windows.Forms.UserControl
    {
        private string m_sTextLabel;
        private long m_lLabelWidth;
        private long m_lBoxWidth;
        /// <summary>
        /// True while UpdateControlSize itself sets Size, so the SizeChanged handler can tell that
        /// change from one made elsewhere.
        /// </summary>
        private bool m_ChangingSize;
        /// <summary>
        /// The size UpdateSize last computed; every resize ends back at it.
        /// </summary>
        private Size m_oControlSize;

        public TextSelect()
        {
            SizeChanged += TextSelect_SizeChanged;
            m_sTextLabel = "";
            m_lLabelWidth = 100L;
            m_lBoxWidth = 100L;
            InitializeComponent();
            // UpdateSize reads txtText and lblName, so it runs after InitializeComponent.
            UpdateSize();
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return txtText.Text;
            }

            set
            {
                // Null is stored as an empty string.
                txtText.Text = value ?? "";
            }
        }

        public string TextLabel
        {
            get
            {
                return m_sTextLabel;
            }

            set
            {
                m_sTextLabel = value;
                lblName.Text = m_sTextLabel;
                UpdateSize();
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

        public int MaxLength
        {
            get
            {
                return txtText.MaxLength;
            }

            set
            {
                txtText.MaxLength = value;
            }
        }

        public int SelectionStart
        {
            get
            {
                return txtText.SelectionStart;
            }

            set
            {
                txtText.SelectionStart = value;
            }
        }

        public int SelectionLength
        {
            get
            {
                return txtText.SelectionLength;
            }

            set
            {
                txtText.SelectionLength = value;
            }
        }

        public bool UseSystemPasswordChar
        {
            get
            {
                return txtText.UseSystemPasswordChar;
            }

            set
            {
                txtText.UseSystemPasswordChar = value;
            }
        }

        public Font LabelFont
        {
            get
            {
                return lblName.Font;
            }

            set
            {
                lblName.Font = value;
                UpdateSize();
            }
        }

        public Font BoxFont
        {
            get
            {
                return txtText.Font;
            }

            set
            {
                txtText.Font = value;
                UpdateSize();
            }
        }

        private void UpdateSize()
        {
            // A width of zero or less hides the label, and the box then starts at that x.
            lblName.Visible = (m_lLabelWidth > 0);
            // E.g. LabelWidth 100, BoxWidth 150, box height 20 and label height 13 put the box at
            // x 100 with width 150, the label at top (20 - 13) / 2 = 3, and make the control 250
            // by 20.
            txtText.Bounds = new Rectangle((int)m_lLabelWidth, 0, (int)m_lBoxWidth, txtText.Height);
            lblName.Top = (txtText.Height - lblName.Height) / 2;
            m_oControlSize = new Size((int)(m_lLabelWidth + m_lBoxWidth), txtText.Height);
            UpdateControlSize();
        }

        private void UpdateControlSize()
        {
            m_ChangingSize = true;
            Size = m_oControlSize;
            m_ChangingSize = false;
        }

        /// <summary>
        /// A resize not made by UpdateControlSize is undone by restoring m_oControlSize.
        /// </summary>
        private void TextSelect_SizeChanged(object sender, EventArgs e)
        {
            if (!m_ChangingSize)
            {
                UpdateControlSize();
            }
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // Raises the control's own TextChanged with the box's event data.
            OnTextChanged(e);
        }
    }
}
