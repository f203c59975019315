/*
 * Provides a reusable picker made of a caption label, a zoomed picture preview and Change and
 * Clear buttons that holds one selected image path. Every change of that path, whether from the
 * dialog, Clear or the Picture property, goes through PicChanged, which updates the preview and
 * tooltip and then raises PictureChanged. Layout is not left to the designer: UpdateSize places
 * the parts from the label's bottom edge and the stored picture size, then sizes the control to
 * their bounding box. The SizeChanged handler snaps any other resize back to that size, and
 * ScaleControl scales the children itself because ScaleChildren is turned off.
 */
using GALRARIX.CommonInterfaces;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Options
{
    internal partial class PictureSelect : UserControl, ISkipChildControls
    {

        /// <summary>
        /// Static, so the folder last chosen in any PictureSelect becomes the starting folder for
        /// the next dialog in every instance; empty means nothing has been chosen yet.
        /// </summary>
        private static string m_sPromptFolder = "";

        private string m_sSelectedPicture;
        private string m_sPictureLabel;
        /// <summary>
        /// The picture box size that UpdateSize reapplies on every layout pass; scaling and the
        /// PictureSize setter change this value rather than only the box.
        /// </summary>
        private Size m_PictureSize;
        private string m_sChangeButtonText;
        private string m_sClearButtonText;

        /// <summary>
        /// The sender is passed by ref, but PicChanged hands over a local copy, so a handler that
        /// reassigns it cannot replace this control.
        /// </summary>
        public delegate void PictureChangedEventHandler(ref PictureSelect sender, string NewPicture);
        private PictureChangedEventHandler PictureChangedEvent;
        public event PictureChangedEventHandler PictureChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PictureChangedEvent = (PictureChangedEventHandler)Delegate.Combine(PictureChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PictureChangedEvent = (PictureChangedEventHandler)Delegate.Remove(PictureChangedEvent, value);
            }
        }

        public PictureSelect()
        {
            SizeChanged += PictureSelect_SizeChanged;
            m_oScaleFactor = new SizeF(1, 1);
            InitializeComponent();
            // The designer values are copied into the backing fields so the property getters
            // report them before any setter has run.
            m_PictureSize = picPicture.Size;
            m_sPictureLabel = lblName.Text;
            m_sChangeButtonText = cmdChange.Text;
            m_sClearButtonText = cmdClear.Text;
            m_sSelectedPicture = "";
            UpdateSize();
        }

        /// <summary>
        /// With the designer defaults, the label bottom is 13, so the 75x75 picture goes to (3,16)
        /// with right edge 78 and bottom 91. Change goes to (84,16) with bottom 39, and Clear goes
        /// to (84,45) with bottom 68. The control then becomes 159 by 91.
        /// </summary>
        public void UpdateSize()
        {
            picPicture.Bounds = new Rectangle(picPicture.Left, lblName.Bottom + 3, m_PictureSize.Width, m_PictureSize.Height);
            cmdChange.Location = new Point(picPicture.Right + 6, picPicture.Top);
            cmdClear.Location = new Point(cmdChange.Left, cmdChange.Bottom + 6);
            // The width and height are measured from the control's origin, so the size covers the
            // right-most and lowest child.
            m_oCurrentSize = new Size(Math.Max(lblName.Right, Math.Max(cmdChange.Right, cmdClear.Right)), Math.Max(picPicture.Bottom, cmdClear.Bottom));
            UpdateControlSize();
        }

        public string Picture
        {
            get
            {
                return m_sSelectedPicture;
            }
            // Assigning a value always raises PictureChanged, even when the path is the same as
            // the current one.
            set
            {
                PicChanged(value);
            }
        }

        public Size PictureSize
        {
            get
            {
                return m_PictureSize;
            }
            set
            {
                m_PictureSize = value;
                picPicture.Size = m_PictureSize;
                UpdateSize();
            }
        }

        public string PictureLabel
        {
            get
            {
                return m_sPictureLabel;
            }
            set
            {
                m_sPictureLabel = value;
                lblName.Text = value;
                UpdateSize();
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
                UpdateSize();
            }
        }

        public string ClearButtonText
        {
            get
            {
                return m_sClearButtonText;
            }
            set
            {
                m_sClearButtonText = value;
                cmdClear.Text = m_sClearButtonText;
                UpdateSize();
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

        public Font ButtonFont
        {
            get
            {
                return cmdChange.Font;
            }
            set
            {
                cmdChange.Font = value;
                cmdClear.Font = value;
                UpdateSize();
            }
        }

        public void ChoosePicture()
        {
            ofdPicture.InitialDirectory = GetPromptInitialDirectory();
            // Clearing FileName keeps the previous selection out of the dialog's name box. A
            // cancelled dialog leaves the picture unchanged and raises no event.
            ofdPicture.FileName = "";
            if (ofdPicture.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the chosen path yields no directory, the shared folder keeps its old
                    // value, and the picture is still applied below.
                    m_sPromptFolder = Path.GetDirectoryName(ofdPicture.FileName);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                PicChanged(ofdPicture.FileName);
            }
        }

        private string GetPromptInitialDirectory()
        {
            // An empty shared folder means no earlier choice, so the user's Personal folder is
            // offered. If looking it up throws, an empty string is returned and the dialog falls
            // back to its own default location.
            if (Operators.CompareString(m_sPromptFolder, "", false) == 0)
            {
                try
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    string result = "";
                    ProjectData.ClearProjectError();
                    return result;
                }
            }

            return m_sPromptFolder;
        }

        public void ClearPicture()
        {
            PicChanged("");
        }

        /// <summary>
        /// The flag brackets the assignment so the SizeChanged handler ignores the resize this line
        /// causes and does not recurse.
        /// </summary>
        private void UpdateControlSize()
        {
            m_ChangingSize = true;
            Size = m_oCurrentSize;
            m_ChangingSize = false;
        }

        private void PicChanged(string NewPicture)
        {
            m_sSelectedPicture = NewPicture;
            picPicture.ImageLocation = NewPicture;
            ttToolTip.SetToolTip(picPicture, m_sSelectedPicture);
            PictureChangedEventHandler tmpEvent = PictureChangedEvent;
            if (tmpEvent != null)
            {
                PictureSelect Sender = this;
                tmpEvent(ref Sender, NewPicture);
            }
        }

        /// <summary>
        /// Any resize from outside, such as anchoring or a parent's layout, is undone by restoring
        /// the size that UpdateSize last computed.
        /// </summary>
        private void PictureSelect_SizeChanged(object sender, EventArgs e)
        {
            if (!m_ChangingSize)
            {
                UpdateControlSize();
            }
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            ChoosePicture();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            ClearPicture();
        }

        private Size m_oCurrentSize;
        private SizeF m_oScaleFactor;
        private bool m_ChangingSize;

        /// <summary>
        /// The base class does not scale children here, so the label and picture are scaled by hand
        /// and the stored picture size is scaled too. At factor 1.25, a width of 75 becomes 93.75,
        /// which rounds to 94. Only the location is passed to the base, and UpdateSize then
        /// recomputes the control's own size.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Keeps the product of AutoScaleFactor across every scaling call.
            m_oScaleFactor.Width = m_oScaleFactor.Width * this.AutoScaleFactor.Width;
            m_oScaleFactor.Height = m_oScaleFactor.Height * this.AutoScaleFactor.Height;

            lblName.Scale(factor);
            picPicture.Scale(factor);

            // The checked conversion throws OverflowException if the scaled size no longer fits in
            // an int.
            m_PictureSize.Width = checked((int)Math.Round((Convert.ToDouble(m_PictureSize.Width * factor.Width))));
            m_PictureSize.Height = checked((int)Math.Round((Convert.ToDouble(m_PictureSize.Height * factor.Height))));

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
