/*
 * Portrait shot clock form whose only change is that PlayVideos returns true; the scoreboard is
 * passed to the frmShotClockPortrait constructor, and its own components container is created in
 * InitializeComponent and disposed before base disposal.
 */
using GALRARIX.Registration;

namespace Shot_Clock_Standard
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    class frmShotClockPortraitVideo : frmShotClockPortrait
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public frmShotClockPortraitVideo(ShotClockStandard TheScoreboard)
            : base(TheScoreboard)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always true here; what the base form does with this flag is decided in
        /// frmShotClockPortrait.
        /// </summary>
        protected override bool PlayVideos
        {
            get
            {
                return true;
            }
        }
    }


}
