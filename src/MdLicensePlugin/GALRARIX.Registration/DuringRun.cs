/*
 * Shows a notice while the program runs unlicensed or in trial mode, and lets the user continue
 * only under set conditions. The constructor asks RegMain for the trial duration and the
 * registration status, builds both messages from them, and stores the lock countdown. Shown starts
 * two one-second timers. tmrContinue counts down and calls UpdateCloseButton until
 * EnableCloseButton sets m_CanClose. tmrDongleCheck polls registration and closes the dialog with
 * OK once the program is licensed. FormClosing and cmdClose_Click both read m_CanClose, so the
 * user cannot dismiss the dialog until it becomes true.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.Registration
{
	internal partial class DuringRun
	{
		/// <summary>
		/// Supplies the program name, icon, trial duration and registration status, and is polled
		/// again by the dongle check and the license button.
		/// </summary>
		private RegMain m_oRegMain;
		/// <summary>
		/// Set only by EnableCloseButton and never cleared, so once closing is allowed it stays
		/// allowed.
		/// </summary>
		private bool m_CanClose;
		/// <summary>
		/// Drops by one per tmrContinue tick, roughly once a second given its 1000 ms interval.
		/// </summary>
		private long m_lLockSecondsRemaining;
		/// <summary>
		/// Passed to get_RegistrationStatus on every later status check, both after the
		/// registration dialog and on each dongle poll.
		/// </summary>
		private long m_lMinProgramCode;

		/// <summary>
		/// Stops overlapping ticks, since the message box in tmrDongleCheck_Tick can keep the timer
		/// firing while it waits.
		/// </summary>
		private bool m_bProcessingDongleCheck;

		public DuringRun(ref RegMain MyRegMain, long LockSeconds, long ProgramCode, FeatureWithDisable[] FeaturesNotPurchased, string AdditionalMessage)
		{
			Shown += DuringRun_Shown;
			FormClosing += DuringRun_FormClosing;

			InitializeComponent();

			GALRARIX.Common.LinkLabelBuilder oMessage1Builder = new GALRARIX.Common.LinkLabelBuilder();
			GALRARIX.Common.LinkLabelBuilder oMessage2Builder = new GALRARIX.Common.LinkLabelBuilder();

			bool bFeaturesInUseNotPurchased = false;
			bool bDoWeHaveDongleForThisProgram = false;

			m_oRegMain = MyRegMain;
			if (m_oRegMain != null)
			{
				DateTime dtDummy = DateTime.MinValue;
				// Besides the status, this call fills bDoWeHaveDongleForThisProgram through its
				// ref argument, which later decides whether the USB key hint is shown.
				RegMain.RegistrationStatusEnum nStatus = m_oRegMain.RegistrationStatusInternal(ref dtDummy, 0, ref bDoWeHaveDongleForThisProgram);

				// With no trial duration the unlicensed text is used whatever the status;
				// otherwise the status picks between the feature message and the unlicensed or
				// old-version message.
				switch (m_oRegMain.TrialDuration)
				{
					case RegMain.TrialDurationEnum.TrialDurationNone:
						//unregistered:
						Text = m_oRegMain.ProgramName + " - Unlicensed";
						oMessage1Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("This copy of " + m_oRegMain.ProgramName + " is unlicensed."));

						if (m_oRegMain.HideSerialReg)
						{
							oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("To continue using this program, you must have a license."));
						}
						else
						{
							oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("To continue using this program, you must purchase a license."));
						}
						break;
					default:
						//Is this an old version?
						switch (nStatus)
						{
							case RegMain.RegistrationStatusEnum.RegisteredLimited:
							case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
								Text = m_oRegMain.ProgramName + " - Licensed - Trial Mode";

								ctlFeaturesNotPurchased.Features = FeaturesNotPurchased;

								if (FeaturesNotPurchased != null && FeaturesNotPurchased.Length > 0)
								{
									bFeaturesInUseNotPurchased = true;
								}

								// The wording depends on the list: a null or empty array gives
								// "...enabled features that are not included in your license."
								// while a non-empty one gives "...enabled the following features
								// ...:" above the listed features.
								oMessage1Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("You are currently running " + m_oRegMain.ProgramName + " in trial mode because you have enabled " + (bFeaturesInUseNotPurchased == false ? "" : "the following ") + "features that are not included in your license" + (bFeaturesInUseNotPurchased == false ? "." : ":")));
								oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("To run this program without this trial notice, upgrade to a license that includes these features or disable the " + (bFeaturesInUseNotPurchased == false ? "" : "above ") + "features."));
								break;
							default:
								Text = m_oRegMain.ProgramName + " - Unlicensed";

								RegMain.CheckPreviousVersionRegistrationResult oCheckPreviousVersionRegistrationResult;
								// Tells a license for an earlier version apart from no license at
								// all, which changes the second message.
								oCheckPreviousVersionRegistrationResult = m_oRegMain.CheckPreviousVersionRegistration();


								if (oCheckPreviousVersionRegistrationResult.IsRegistered)
								{
									//different version
									//no purchase
									oMessage1Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Thank you for trying all of the new " + "features" + " of " + m_oRegMain.ProgramName + ".\r\n\r\nYou are currently running in trial mode because your license is for version " + oCheckPreviousVersionRegistrationResult.VersionNumber + " but you are currently running version " + m_oRegMain.ProgramVersion.Major + "."));

									oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("To remove this trial notice, please purchase a license for version " + m_oRegMain.ProgramVersion.Major + "."));

									if (string.IsNullOrEmpty(m_oRegMain.PreviousVersionDownloadUrl))
									{
										//no download URL
										//use regular message
										oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + oCheckPreviousVersionRegistrationResult.VersionNumber + ", install that version."));
									}
									else
									{
										//download URL exists
										oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + oCheckPreviousVersionRegistrationResult.VersionNumber + ", download it "));
										// Only this segment gets a second argument, the
										// previous-version download URL; the segments around it
										// are plain text.
										oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("here", m_oRegMain.PreviousVersionDownloadUrl));
										oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("."));
									}
								}
								else
								{
									//unregistered
									oMessage1Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("This copy of " + m_oRegMain.ProgramName + " is unlicensed."));
									oMessage2Builder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("To remove this trial notice, please purchase a license for this program."));
								}
								break;
						}
						break;
				}
				// Runs only when m_oRegMain is set; otherwise both labels keep their placeholder
				// text.
				oMessage1Builder.ApplyToLinkLabel(lblMessage1);
				oMessage2Builder.ApplyToLinkLabel(lblMessage2);

				// The hint about keeping the USB key inserted is hidden when a key for this
				// program was found.
				lblDongleInfo.Visible = !bDoWeHaveDongleForThisProgram;

				if (m_oRegMain.Icon != null)
				{
					Icon = m_oRegMain.Icon;
					ctlFeaturesNotPurchased.Icon = m_oRegMain.Icon;
				}
			}

			if (!string.IsNullOrEmpty(AdditionalMessage))
			{
				lblAdditionalMessage.Text = AdditionalMessage;
				lblAdditionalMessage.Visible = true;
			}

			m_lLockSecondsRemaining = LockSeconds;
			m_lMinProgramCode = ProgramCode;

			// With LockSeconds 10 in trial mode the button shows "10" and stays disabled; with 0
			// it is enabled at once as "&Continue"; with no trial duration it becomes "&Exit".
			UpdateCloseButton();

			if (m_oRegMain.HideSerialReg)
			{
				cmdRegInfo.Visible = false;
			}
		}


		private void DuringRun_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes started by the user are blocked; other close reasons pass through
			// unchanged.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (m_CanClose)
				{
					//allow user to close program
					tmrDongleCheck.Enabled = false;
				}
				else
				{
					//cancel the close
					e.Cancel = true;
				}
			}
		}

		private void DuringRun_Shown(object sender, EventArgs e)
		{
			// With no trial duration there is no countdown, because the constructor has already
			// enabled the button.
			if (m_oRegMain.TrialDuration != RegMain.TrialDurationEnum.TrialDurationNone)
			{
				//start the lock countdown
				tmrContinue.Enabled = true;
			}
			tmrDongleCheck.Enabled = true;
		}

		private void tmrContinue_Tick(object sender, EventArgs e)
		{
			// For example 3 becomes 2, 1, then 0, and at 0 UpdateCloseButton stops this timer.
			m_lLockSecondsRemaining = checked(m_lLockSecondsRemaining - 1L);
			UpdateCloseButton();
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			//user can only hide window (we cannot allow the user to close this form - some programs will not run without a dialog to attach to
			if (m_CanClose)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void cmdRegInfo_Click(object sender, EventArgs e)
		{
			// Paused so no poll or message box runs while the registration dialog is open; it
			// restarts only if the program is still unlicensed afterwards.
			tmrDongleCheck.Enabled = false;
			m_oRegMain.ShowRegInfo();

			RegMain.RegistrationStatusEnum nStatus = m_oRegMain.get_RegistrationStatus(m_lMinProgramCode);
			switch (nStatus)
			{
				case RegMain.RegistrationStatusEnum.RegisteredLimited:
				case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
					//if newly registered, then hide
					DialogResult = DialogResult.OK;
					break;
				default:
					tmrDongleCheck.Enabled = true;
					break;
			}
		}

		private void UpdateCloseButton()
		{
			switch (m_oRegMain.TrialDuration)
			{
				case RegMain.TrialDurationEnum.TrialDurationNone:
					//allow user ot close if they choose
					EnableCloseButton("&Exit");
					
					break;
				default:
					if (m_lLockSecondsRemaining > 0L)
					{
						//display number of seconds left
						cmdClose.Text = Conversions.ToString(m_lLockSecondsRemaining);
					}
					else
					{
						//stop Timer
						tmrContinue.Enabled = false;

						EnableCloseButton("&Continue");
					}
					break;
			}
		}

		/// <summary>
		/// Showing the ControlBox gives the title bar its close button, and FormClosing now lets it
		/// close because m_CanClose is true.
		/// </summary>
		private void EnableCloseButton(string ButtonText)
		{
			m_CanClose = true;

			cmdClose.Text = ButtonText;
			cmdClose.Enabled = true;

			//allow user to close if they are allowed to
			ControlBox = true;
		}

		private void tmrDongleCheck_Tick(object sender, EventArgs e)
		{
			if (m_bProcessingDongleCheck)
			{
				return;
			}

			m_bProcessingDongleCheck = true;

			// Clearing the cache makes the status check see a key inserted or removed since the
			// last tick.
			m_oRegMain.DongleCacheClear();
			RegMain.RegistrationStatusEnum nStatus = m_oRegMain.get_RegistrationStatus(m_lMinProgramCode);
			switch (nStatus)
			{
				case RegMain.RegistrationStatusEnum.RegisteredLimited:
				case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
					//if newly registered, then hide
					Interaction.MsgBox("The USB key that you inserted is licensed for this program.", MsgBoxStyle.Information, "USB Key Inserted");
					DialogResult = DialogResult.OK;
					break;
			}

			// For any unlicensed status the dialog stays open and the next tick checks again.
			m_bProcessingDongleCheck = false;
		}

		private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Links whose LinkData is not a string do nothing when clicked.
			if ((e.Link.LinkData is string))
			{
				string sLink = Conversions.ToString(e.Link.LinkData);
				System.Diagnostics.Process.Start(sLink);
			}
		}
	}
}
