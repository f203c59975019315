using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A form whose height follows its width (its first client size gives the proportion); it floats or lies along
    /// the top or bottom of its screen at the screen's width. With WindowStateOptions set, LoadState puts it where
    /// it was, and its bounds are saved whenever the user moves or sizes it and when it closes.
    /// </summary>
    internal class StretchForm : Form
    {
        public enum DisplayModeEnum
        {
            Floating,
            DockTop,
            DockBottom
        }

        public delegate void WindowStateSavedEventHandler(object sender);

        public event WindowStateSavedEventHandler WindowStateSaved;

        private DisplayModeEnum m_lDisplayMode;
        private double m_dblHeightPerWidth;
        private WindowState m_oWindowState;

        public DisplayModeEnum DisplayMode
        {
            get
            {
                return m_lDisplayMode;
            }
            set
            {
                m_lDisplayMode = value;
                if (m_lDisplayMode == DisplayModeEnum.Floating)
                    return;
                Rectangle rctScreen = Screen.FromControl(this).WorkingArea;
                ScaleToWidth(rctScreen.Width);
                Location = new Point(rctScreen.Left, m_lDisplayMode == DisplayModeEnum.DockTop ? rctScreen.Top : rctScreen.Bottom - Height);
            }
        }

        public WindowStateOption WindowStateOptions
        {
            set
            {
                StretchForm frmMe = this;
                m_oWindowState = value == null ? null : new WindowState(value, ref frmMe);
            }
        }

        public void LoadState()
        {
            if (m_oWindowState != null)
                m_oWindowState.Load();
        }

        /// <summary>
        /// Sets the form's width and the height that keeps the proportion of its client area.
        /// </summary>
        public void ScaleToWidth(int Width)
        {
            RecordProportion();
            int iClientWidth = Width - (this.Width - ClientSize.Width);
            int iClientHeight = (int)Math.Round(iClientWidth * m_dblHeightPerWidth);
            Size = new Size(Width, iClientHeight + (Height - ClientSize.Height));
        }

        private void RecordProportion()
        {
            if (m_dblHeightPerWidth == 0 && ClientSize.Width > 0)
                m_dblHeightPerWidth = ClientSize.Height / (double)ClientSize.Width;
        }

        private void SaveState()
        {
            if (m_oWindowState == null)
                return;
            m_oWindowState.Save();
            WindowStateSaved?.Invoke(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            RecordProportion();
            base.OnLoad(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            ScaleToWidth(Width);
            base.OnResizeEnd(e);
            SaveState();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
                SaveState();
        }
    }
}
