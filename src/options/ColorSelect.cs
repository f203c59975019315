/*
 * User control that shows a colour swatch and lets the user pick a colour from a colour dialog.
 * Setting SelectedColor from code and picking in the dialog both go through ColorChosen.
 * ColorChosen stores the colour, paints the swatch and raises ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class ColorSelect : System.Windows.Forms.UserControl
    {
        public delegate void ColorChangedEventHandler(ref ColorSelect sender, Color NewColor);

        public event ColorChangedEventHandler ColorChanged;

        private Color m_oSelectedColor;
        private string m_sColorLabel;
        private string m_sChangeButtonText;

        public ColorSelect()
        {
            m_oSelectedColor = Color.Empty;
            m_sColorLabel = "";
            m_sChangeButtonText = "Change";
            InitializeComponent();
        }

        public Color SelectedColor
        {
            get
            {
                return m_oSelectedColor;
            }

            set
            {
                ColorChosen(value);
            }
        }

        public string ColorLabel
        {
            get
            {
                return m_sColorLabel;
            }

            set
            {
                m_sColorLabel = value;
                lblName.Text = m_sColorLabel;
            }
        }

        public string ChangeButtonText
        {
            get
            {
                return m_sChangeButtonText;
            }

            set
            {
                m_sChangeButtonText = value;
                cmdChange.Text = m_sChangeButtonText;
            }
        }

        public void ChooseColor()
        {
            // The dialog opens on the current colour; Cancel leaves everything unchanged and
            // raises nothing.
            cdColor.Color = m_oSelectedColor;
            if (cdColor.ShowDialog(this) == DialogResult.OK)
            {
                ColorChosen(cdColor.Color);
            }
        }

        private void ColorChosen(Color NewColor)
        {
            m_oSelectedColor = NewColor;
            // An empty colour shows the plain control background in the swatch.
            picColor.BackColor = NewColor.IsEmpty ? SystemColors.Control : NewColor;
            // ColorChanged is raised on every call, even when the colour is the same; ColorBinding
            // uses its own flag to ignore the echo.
            ColorChangedEventHandler Event = ColorChanged;
            if (Event is not null)
            {
                ColorSelect Sender = this;
                Event(ref Sender, NewColor);
            }
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            ChooseColor();
        }
    }
}
