using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;

namespace GALRARIX.ScoreBanner
{
	partial class frmScoreBanner : StretchForm
	{

		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		internal Panel pnlBanner;
		internal Panel pnlTeamHome;
		internal Panel pnlTeamVisitor;
		internal Panel pnlSetsWon;
		internal PictureBox picScoreboardLogo;
		internal PictureBox picTeamLogoHome;
		internal PictureBox picTeamLogoVisitor;
		internal Label lblTitle;
		internal Label lblNameHome;
		internal Label lblScoreHome;
		internal Label lblSetsWonHome;
		internal Label lblNameVisitor;
		internal Label lblScoreVisitor;
		internal Label lblSetsWonVisitor;
		internal Label lblSetsWonText;
		internal Label lblSetsWonBothHome;
		internal Label lblSetsWonBothVisitor;
		internal Label lblPeriod;
		internal Label lblTime;
		internal Label lblShotClock;
		internal Label lblDownAndDistance;
		internal ShapeList shpHome;
		internal ShapeList shpVisitor;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			pnlBanner = new Panel();
			pnlTeamHome = new Panel();
			pnlTeamVisitor = new Panel();
			pnlSetsWon = new Panel();
			picScoreboardLogo = new PictureBox();
			picTeamLogoHome = new PictureBox();
			picTeamLogoVisitor = new PictureBox();
			lblTitle = new Label();
			lblNameHome = new Label();
			lblScoreHome = new Label();
			lblSetsWonHome = new Label();
			lblNameVisitor = new Label();
			lblScoreVisitor = new Label();
			lblSetsWonVisitor = new Label();
			lblSetsWonText = new Label();
			lblSetsWonBothHome = new Label();
			lblSetsWonBothVisitor = new Label();
			lblPeriod = new Label();
			lblTime = new Label();
			lblShotClock = new Label();
			lblDownAndDistance = new Label();
			shpHome = new ShapeList();
			shpVisitor = new ShapeList();
			pnlBanner.SuspendLayout();
			pnlTeamHome.SuspendLayout();
			pnlTeamVisitor.SuspendLayout();
			pnlSetsWon.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBanner
			// 
			pnlBanner.Controls.Add(pnlTeamHome);
			pnlBanner.Controls.Add(pnlTeamVisitor);
			pnlBanner.Controls.Add(pnlSetsWon);
			pnlBanner.Controls.Add(picScoreboardLogo);
			pnlBanner.Controls.Add(lblTitle);
			pnlBanner.Controls.Add(lblPeriod);
			pnlBanner.Controls.Add(lblTime);
			pnlBanner.Controls.Add(lblShotClock);
			pnlBanner.Controls.Add(lblDownAndDistance);
			pnlBanner.BackColor = Color.White;
			pnlBanner.Location = new Point(0, 0);
			pnlBanner.Name = "pnlBanner";
			pnlBanner.Size = new Size(800, 100);
			pnlBanner.TabIndex = 0;
			// 
			// pnlTeamHome
			// 
			pnlTeamHome.Controls.Add(picTeamLogoHome);
			pnlTeamHome.Controls.Add(lblNameHome);
			pnlTeamHome.Controls.Add(lblScoreHome);
			pnlTeamHome.Controls.Add(lblSetsWonHome);
			pnlTeamHome.Controls.Add(shpHome);
			pnlTeamHome.BackColor = Color.FromArgb(64, 64, 64);
			pnlTeamHome.Name = "pnlTeamHome";
			pnlTeamHome.Size = new Size(200, 60);
			// 
			// pnlTeamVisitor
			// 
			pnlTeamVisitor.Controls.Add(picTeamLogoVisitor);
			pnlTeamVisitor.Controls.Add(lblNameVisitor);
			pnlTeamVisitor.Controls.Add(lblScoreVisitor);
			pnlTeamVisitor.Controls.Add(lblSetsWonVisitor);
			pnlTeamVisitor.Controls.Add(shpVisitor);
			pnlTeamVisitor.BackColor = Color.FromArgb(64, 64, 64);
			pnlTeamVisitor.Name = "pnlTeamVisitor";
			pnlTeamVisitor.Size = new Size(200, 60);
			// 
			// pnlSetsWon
			// 
			pnlSetsWon.Controls.Add(lblSetsWonText);
			pnlSetsWon.Controls.Add(lblSetsWonBothHome);
			pnlSetsWon.Controls.Add(lblSetsWonBothVisitor);
			pnlSetsWon.BackColor = Color.FromArgb(64, 64, 64);
			pnlSetsWon.Name = "pnlSetsWon";
			pnlSetsWon.Size = new Size(200, 60);
			// 
			// picScoreboardLogo
			// 
			picScoreboardLogo.BackColor = Color.FromArgb(64, 64, 64);
			picScoreboardLogo.Name = "picScoreboardLogo";
			picScoreboardLogo.Size = new Size(60, 60);
			picScoreboardLogo.SizeMode = PictureBoxSizeMode.Zoom;
			picScoreboardLogo.TabStop = false;
			// 
			// picTeamLogoHome
			// 
			picTeamLogoHome.BackColor = Color.FromArgb(64, 64, 64);
			picTeamLogoHome.Name = "picTeamLogoHome";
			picTeamLogoHome.Size = new Size(60, 60);
			picTeamLogoHome.SizeMode = PictureBoxSizeMode.Zoom;
			picTeamLogoHome.TabStop = false;
			// 
			// picTeamLogoVisitor
			// 
			picTeamLogoVisitor.BackColor = Color.FromArgb(64, 64, 64);
			picTeamLogoVisitor.Name = "picTeamLogoVisitor";
			picTeamLogoVisitor.Size = new Size(60, 60);
			picTeamLogoVisitor.SizeMode = PictureBoxSizeMode.Zoom;
			picTeamLogoVisitor.TabStop = false;
			// 
			// lblTitle
			// 
			lblTitle.BackColor = Color.Black;
			lblTitle.ForeColor = Color.White;
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(60, 60);
			lblTitle.Text = "TITLE";
			lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			lblTitle.UseMnemonic = false;
			// 
			// lblNameHome
			// 
			lblNameHome.BackColor = Color.Black;
			lblNameHome.ForeColor = Color.White;
			lblNameHome.Name = "lblNameHome";
			lblNameHome.Size = new Size(60, 60);
			lblNameHome.Text = "HOME";
			lblNameHome.TextAlign = ContentAlignment.MiddleCenter;
			lblNameHome.UseMnemonic = false;
			// 
			// lblScoreHome
			// 
			lblScoreHome.BackColor = Color.Black;
			lblScoreHome.ForeColor = Color.White;
			lblScoreHome.Name = "lblScoreHome";
			lblScoreHome.Size = new Size(60, 60);
			lblScoreHome.Text = "0";
			lblScoreHome.TextAlign = ContentAlignment.MiddleCenter;
			lblScoreHome.UseMnemonic = false;
			// 
			// lblSetsWonHome
			// 
			lblSetsWonHome.BackColor = Color.Black;
			lblSetsWonHome.ForeColor = Color.White;
			lblSetsWonHome.Name = "lblSetsWonHome";
			lblSetsWonHome.Size = new Size(60, 60);
			lblSetsWonHome.Text = "0";
			lblSetsWonHome.TextAlign = ContentAlignment.MiddleCenter;
			lblSetsWonHome.UseMnemonic = false;
			// 
			// lblNameVisitor
			// 
			lblNameVisitor.BackColor = Color.Black;
			lblNameVisitor.ForeColor = Color.White;
			lblNameVisitor.Name = "lblNameVisitor";
			lblNameVisitor.Size = new Size(60, 60);
			lblNameVisitor.Text = "VISITOR";
			lblNameVisitor.TextAlign = ContentAlignment.MiddleCenter;
			lblNameVisitor.UseMnemonic = false;
			// 
			// lblScoreVisitor
			// 
			lblScoreVisitor.BackColor = Color.Black;
			lblScoreVisitor.ForeColor = Color.White;
			lblScoreVisitor.Name = "lblScoreVisitor";
			lblScoreVisitor.Size = new Size(60, 60);
			lblScoreVisitor.Text = "0";
			lblScoreVisitor.TextAlign = ContentAlignment.MiddleCenter;
			lblScoreVisitor.UseMnemonic = false;
			// 
			// lblSetsWonVisitor
			// 
			lblSetsWonVisitor.BackColor = Color.Black;
			lblSetsWonVisitor.ForeColor = Color.White;
			lblSetsWonVisitor.Name = "lblSetsWonVisitor";
			lblSetsWonVisitor.Size = new Size(60, 60);
			lblSetsWonVisitor.Text = "0";
			lblSetsWonVisitor.TextAlign = ContentAlignment.MiddleCenter;
			lblSetsWonVisitor.UseMnemonic = false;
			// 
			// lblSetsWonText
			// 
			lblSetsWonText.BackColor = Color.Black;
			lblSetsWonText.ForeColor = Color.White;
			lblSetsWonText.Name = "lblSetsWonText";
			lblSetsWonText.Size = new Size(60, 60);
			lblSetsWonText.Text = "SETS WON";
			lblSetsWonText.TextAlign = ContentAlignment.MiddleCenter;
			lblSetsWonText.UseMnemonic = false;
			// 
			// lblSetsWonBothHome
			// 
			lblSetsWonBothHome.BackColor = Color.Black;
			lblSetsWonBothHome.ForeColor = Color.White;
			lblSetsWonBothHome.Name = "lblSetsWonBothHome";
			lblSetsWonBothHome.Size = new Size(60, 60);
			lblSetsWonBothHome.Text = "0";
			lblSetsWonBothHome.TextAlign = ContentAlignment.MiddleCenter;
			lblSetsWonBothHome.UseMnemonic = false;
			// 
			// lblSetsWonBothVisitor
			// 
			lblSetsWonBothVisitor.BackColor = Color.Black;
			lblSetsWonBothVisitor.ForeColor = Color.White;
			lblSetsWonBothVisitor.Name = "lblSetsWonBothVisitor";
			lblSetsWonBothVisitor.Size = new Size(60, 60);
			lblSetsWonBothVisitor.Text = "0";
			lblSetsWonBothVisitor.TextAlign = ContentAlignment.MiddleCenter;
			lblSetsWonBothVisitor.UseMnemonic = false;
			// 
			// lblPeriod
			// 
			lblPeriod.BackColor = Color.Black;
			lblPeriod.ForeColor = Color.White;
			lblPeriod.Name = "lblPeriod";
			lblPeriod.Size = new Size(60, 60);
			lblPeriod.Text = "1";
			lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
			lblPeriod.UseMnemonic = false;
			// 
			// lblTime
			// 
			lblTime.BackColor = Color.Black;
			lblTime.ForeColor = Color.White;
			lblTime.Name = "lblTime";
			lblTime.Size = new Size(60, 60);
			lblTime.Text = "0:00";
			lblTime.TextAlign = ContentAlignment.MiddleCenter;
			lblTime.UseMnemonic = false;
			// 
			// lblShotClock
			// 
			lblShotClock.BackColor = Color.Black;
			lblShotClock.ForeColor = Color.White;
			lblShotClock.Name = "lblShotClock";
			lblShotClock.Size = new Size(60, 60);
			lblShotClock.Text = "0";
			lblShotClock.TextAlign = ContentAlignment.MiddleCenter;
			lblShotClock.UseMnemonic = false;
			// 
			// lblDownAndDistance
			// 
			lblDownAndDistance.BackColor = Color.Black;
			lblDownAndDistance.ForeColor = Color.White;
			lblDownAndDistance.Name = "lblDownAndDistance";
			lblDownAndDistance.Size = new Size(60, 60);
			lblDownAndDistance.Text = "";
			lblDownAndDistance.TextAlign = ContentAlignment.MiddleCenter;
			lblDownAndDistance.UseMnemonic = false;
			// 
			// shpHome
			// 
			shpHome.BackColor = Color.Black;
			shpHome.ForeColor = Color.Yellow;
			shpHome.Name = "shpHome";
			shpHome.Shape = ShapeList.ShapeEnum.Rectangle;
			shpHome.ShapeCount = 0;
			shpHome.ShapeSize = new Size(16, 8);
			shpHome.ShapeSpacingPercent = 50;
			shpHome.SizeMode = ShapeList.SizeModeEnum.ResizeControl;
			shpHome.TabStop = false;
			shpHome.UnlitColor = Color.Black;
			// 
			// shpVisitor
			// 
			shpVisitor.BackColor = Color.Black;
			shpVisitor.ForeColor = Color.Yellow;
			shpVisitor.Name = "shpVisitor";
			shpVisitor.Shape = ShapeList.ShapeEnum.Rectangle;
			shpVisitor.ShapeCount = 0;
			shpVisitor.ShapeSize = new Size(16, 8);
			shpVisitor.ShapeSpacingPercent = 50;
			shpVisitor.SizeMode = ShapeList.SizeModeEnum.ResizeControl;
			shpVisitor.TabStop = false;
			shpVisitor.UnlitColor = Color.Black;
			// 
			// frmScoreBanner
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.Green;
			ClientSize = new Size(800, 100);
			Controls.Add(pnlBanner);
			KeyPreview = true;
			MaximizeBox = false;
			Name = "frmScoreBanner";
			StartPosition = FormStartPosition.Manual;
			Text = "Score Banner";
			pnlBanner.ResumeLayout(false);
			pnlTeamHome.ResumeLayout(false);
			pnlTeamVisitor.ResumeLayout(false);
			pnlSetsWon.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
