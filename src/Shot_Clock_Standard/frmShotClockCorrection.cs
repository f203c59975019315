/*
 * Modal dialog that edits the shot clock time in seconds and tenths; Time clamps values above
 * nudSeconds.Maximum, so 120 seconds shows as 99.0.
 */
using System;
using System.Windows.Forms;

namespace Shot_Clock_Standard
{
    /// <summary>
    /// Corrects the shot clock time.
    /// </summary>
    internal partial class frmShotClockCorrection : Form
    {
        public frmShotClockCorrection()
        {
            InitializeComponent();
        }

        public TimeSpan Time
        {
            get { return TimeSpan.FromSeconds((double)nudSeconds.Value); }
            set { nudSeconds.Value = Math.Min(nudSeconds.Maximum, (decimal)value.TotalSeconds); }
        }
    }
}
