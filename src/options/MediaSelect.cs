/*
 * User control that holds one media file path, shown as its file name with the full path as a
 * tooltip. The path changes through the Change, Clear and Default buttons or through the Media
 * property. All of these go through MedChanged, which stores the path, updates the label and
 * raises MediaChanged. PreviewMedia plays the current path in a temporary modal window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class MediaSelect : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Static, so the last folder chosen in any MediaSelect becomes the starting folder for
        /// every other one; empty means no folder has been chosen yet.
        /// </summary>
        private static string m_sPromptFolder = "";

        public delegate void MediaChangedEventHandler(ref MediaSelect sender, string NewMedia);

        public event MediaChangedEventHandler MediaChanged;

        private string m_sSelectedMedia;
        private string m_sDefaultMedia;
        private string m_sMediaLabel;
        /// <summary>
        /// Width in pixels given to the file name label; the button panel sits 3 pixels to its
        /// right.
        /// </summary>
        private long m_lFileNameWidth;

        public MediaSelect()
        {
            m_sSelectedMedia = "";
            m_sDefaultMedia = "";
            m_sMediaLabel = "";
            m_lFileNameWidth = 100L;
            InitializeComponent();
        }

        public string Media
        {
            get
            {
                return m_sSelectedMedia;
            }

            set
            {
                // Null is stored as an empty string.
                MedChanged(value ?? "");
            }
        }

        public string DefaultMedia
        {
            get
            {
                return m_sDefaultMedia;
            }

            set
            {
                // Only stored here; it takes effect when the Default button or DefaultMediaChosen
                // copies it into Media.
                m_sDefaultMedia = value ?? "";
            }
        }

        public string MediaLabel
        {
            get
            {
                return m_sMediaLabel;
            }

            set
            {
                m_sMediaLabel = value;
                lblName.Text = m_sMediaLabel;
            }
        }

        public long FileNameWidth
        {
            get
            {
                return m_lFileNameWidth;
            }

            set
            {
                m_lFileNameWidth = value;
                lblFileName.Width = (int)m_lFileNameWidth;
                // Example: with the label at Left 10 and a width of 100, the buttons move to 113.
                flpButtons.Left = lblFileName.Right + 3;
            }
        }

        public string ChangeButtonText
        {
            get
            {
                return cmdChange.Text;
            }

            set
            {
                cmdChange.Text = value;
            }
        }

        public string ClearButtonText
        {
            get
            {
                return cmdClear.Text;
            }

            set
            {
                cmdClear.Text = value;
            }
        }

        public string DefaultButtonText
        {
            get
            {
                return cmdDefault.Text;
            }

            set
            {
                cmdDefault.Text = value;
            }
        }

        public void ChooseMedia()
        {
            // The dialog starts in the user's Videos folder until a file has been picked.
            ofdMedia.InitialDirectory = (m_sPromptFolder == "") ? Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) : m_sPromptFolder;
            ofdMedia.FileName = "";
            if (ofdMedia.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered only on OK, before the new path is applied.
                m_sPromptFolder = Path.GetDirectoryName(ofdMedia.FileName);
                MedChanged(ofdMedia.FileName);
            }
        }

        public void ClearMedia()
        {
            MedChanged("");
        }

        public void DefaultMediaChosen()
        {
            MedChanged(m_sDefaultMedia);
        }

        public void PreviewMedia(IWin32Window Owner)
        {
            // The using block disposes the form, and the player inside it, when the preview
            // closes.
            using (Form frmPreview = new Form())
            {
                GALRARIX.Common.MediaPlayer oPlayer = new GALRARIX.Common.MediaPlayer();
                oPlayer.Dock = DockStyle.Fill;
                frmPreview.Text = Path.GetFileName(m_sSelectedMedia);
                frmPreview.Size = new Size(480, 360);
                frmPreview.StartPosition = FormStartPosition.CenterParent;
                frmPreview.Controls.Add(oPlayer);
                oPlayer.URL = m_sSelectedMedia;
                frmPreview.ShowDialog(Owner);
                // Playback is stopped after the modal window closes and before it is disposed.
                oPlayer.StopPlayback();
            }
        }

        private void MedChanged(string NewMedia)
        {
            m_sSelectedMedia = NewMedia;
            // The label shows only the file name; the tooltip keeps the full path.
            lblFileName.Text = Path.GetFileName(NewMedia);
            ttToolTip.SetToolTip(lblFileName, m_sSelectedMedia);
            // Raised on every change, including clearing and re-picking the same file.
            MediaChangedEventHandler Event = MediaChanged;
            if (Event is not null)
            {
                MediaSelect Sender = this;
                Event(ref Sender, NewMedia);
            }
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            ChooseMedia();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            ClearMedia();
        }

        private void cmdDefault_Click(object sender, EventArgs e)
        {
            DefaultMediaChosen();
        }
    }
}
