/*
 * Shows the start-up screen that reports registration and trial state and records whether the
 * program should run or quit. The constructor configures the website link and calls UpdateText,
 * which reads the status from the shared RegMain object, composes the message through the Append
 * helpers and then calls SetupActions to decide whether Run is allowed and how it is worded. Once
 * the form is shown, a one-second timer rechecks USB keys and either hides the form with Run or
 * rebuilds the text. Each handler sets m_UserAction before hiding the form, and the caller reads
 * UserAction afterwards.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Registration
{
    internal partial class StartUp
    {
        /// <summary>
        /// The values start at 1, so a default m_UserAction of 0 matches neither member until a
        /// handler assigns one.
        /// </summary>
        public enum UserActionEnum
        {
            Run = 1,
            Quit = 2
        }

        /// <summary>
        /// Returns whatever the last handler stored. It is meaningful only after the form has been
        /// hidden or closed; before that it holds the default 0.
        /// </summary>
        public UserActionEnum UserAction
        {
            get
            {
                return m_UserAction;
            }
        }

        /// <summary>
        /// The Shown and FormClosed handlers are attached here, and the control events are attached
        /// by the property setters that InitializeComponent triggers. The ref argument is only read
        /// and stored. InitializeComponent must run before any control is touched.
        /// </summary>
        public StartUp(ref RegMain MyRegMain)
        {
            FormClosed += StartUp_FormClosed;
            Shown += StartUp_Shown;
            InitializeComponent();
            m_oRegMain = MyRegMain;
            // With an empty URL the link is hidden and its LinkClicked handler can never fire.
            if (m_oRegMain.WebsiteURL == "")
            {
                lblWebsite.Visible = false;
            }
            else
            {
                lblWebsite.Visible = true;
                lblWebsite.Text = "Visit our website at " + m_oRegMain.WebsiteURL;
                // Only the URL at the end of the text is clickable. The prefix "Visit our website
                // at " has 21 characters, so a 10-character URL gives a text length of 31 and
                // LinkArea(31 - 10, 10), which is (21, 10).
                lblWebsite.LinkArea = new global::System.Windows.Forms.LinkArea(Strings.Len(lblWebsite.Text) - Strings.Len(m_oRegMain.WebsiteURL), Strings.Len(m_oRegMain.WebsiteURL));
            }

            // UpdateText must come after the website setup, and it overwrites the designer's
            // placeholder texts for the title, lblMessage, lblRun and cmdRun.
            UpdateText();
            if (m_oRegMain.HideSerialReg)
            {
                cmdRegInfo.Visible = false;
                lblRegInfo.Visible = false;
            }

            if (m_oRegMain.Icon is not null)
            {
                Icon = m_oRegMain.Icon;
            }
        }

        /// <summary>
        /// Shared by every handler; all status queries and message text go through it.
        /// </summary>
        private RegMain m_oRegMain;
        /// <summary>
        /// Written only by SetupActions and read by cmdRun_Click.
        /// </summary>
        private bool m_CanRun;
        /// <summary>
        /// Filled by reference in UpdateText and raised by the timer when a key with a later date
        /// appears; the Append helpers format it.
        /// </summary>
        private global::System.DateTime m_CurExpirationDate;
        /// <summary>
        /// Re-entrancy guard for tmrDongleCheck_Tick.
        /// </summary>
        private bool m_CheckingDongles;
        private UserActionEnum m_UserAction;

        /// <summary>
        /// Rebuilds the window title, message, dongle hint and button state from the current
        /// registration status. It can be called repeatedly, because it starts a new
        /// LinkLabelBuilder each time and replaces the label contents at the end.
        /// </summary>
        private void UpdateText()
        {
            GALRARIX.Common.LinkLabelBuilder oLinkLabelBuilder = new GALRARIX.Common.LinkLabelBuilder();
            bool SerialCouldNotBeRead = false;
            // The flags are passed by reference, so this call sets both m_CurExpirationDate and
            // SerialCouldNotBeRead.
            var oRegStatus = m_oRegMain.RegistrationStatusInternalWithoutRollbackCheck(ref m_CurExpirationDate, 0L, ref SerialCouldNotBeRead);
            long nUsedDays = m_oRegMain.UsedDays();
            // A negative used-day count is treated as a turned-back system clock and changes the
            // wording and permissions throughout the switch below.
            bool bUsedDaysNonNormal = nUsedDays < 0L;
            // The & operator binds tighter than |, so RegisteredUnlimited counts as licensed
            // regardless of the day count. RegisteredLimited counts only when nUsedDays is 0 or
            // more.
            bool bIsLicensed = oRegStatus == RegMain.RegistrationStatusEnum.RegisteredUnlimited | oRegStatus == RegMain.RegistrationStatusEnum.RegisteredLimited & !bUsedDaysNonNormal;
            if (bIsLicensed)
            {
                Text = m_oRegMain.ProgramName + " - Licensed";
            }
            else
            {
                Text = m_oRegMain.ProgramName + " - Unlicensed";
            }

            if (bUsedDaysNonNormal)
            {
                // The count is shown without its sign, so nUsedDays = -3 displays "(3)". The
                // trailing double line break puts the next message in its own paragraph.
                oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("The system date has been tampered with.  If you have changed the system date, please set it back to the correct date. (" + Conversions.ToString(global::System.Math.Abs(nUsedDays)) + ")" + "\r\n" + "\r\n"));
            }

            switch (m_oRegMain.TrialDuration)
            {
                case RegMain.TrialDurationEnum.Days:
                    {
                        // A trial that has used exactly all its days is already exceeded. For
                        // example, 30 allowed and 30 used gives true, while 30 allowed and 29 used
                        // leaves 1 day.
                        bool bTrialDaysExceeded = m_oRegMain.TrialDurationDays <= nUsedDays;
                        switch (oRegStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (bUsedDaysNonNormal)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(oLinkLabelBuilder);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(oLinkLabelBuilder);
                                        SetupActions(true, false);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.Expired:
                                {
                                    AppendMessageExpired(oLinkLabelBuilder);
                                    break;
                                }
                            case RegMain.RegistrationStatusEnum.Unregistered:
                                {
                                    var PreviousVersionInfo = m_oRegMain.CheckPreviousVersionRegistration();
                                    if (PreviousVersionInfo.IsRegistered)
                                    {
                                        // Trial wording appears only if the clock looks normal and
                                        // trial days remain.
                                        AppendMessageLicensedPreviousVersion(oLinkLabelBuilder, PreviousVersionInfo, !bUsedDaysNonNormal & !bTrialDaysExceeded);
                                    }

                                    break;
                                }
                        }

                        // This runs for every status except a limited license with a valid date,
                        // which has already called SetupActions(true, false). Expired and
                        // previous-version messages therefore get the trial-status line appended
                        // after them.
                        if (bUsedDaysNonNormal | !(oRegStatus == RegMain.RegistrationStatusEnum.RegisteredLimited))
                        {
                            // A blank line is added only between existing text and the trial line.
                            // The tamper message already ends in a line break, so it gets no extra
                            // separator.
                            if (oLinkLabelBuilder.Text != "" & !oLinkLabelBuilder.Text.EndsWith("\r\n"))
                            {
                                oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("\r\n" + "\r\n"));
                            }

                            // The tamper check comes first, so a negative count never reaches the
                            // remaining-days arithmetic.
                            if (bUsedDaysNonNormal)
                            {
                                AppendMessageDaysTriedUndetermined(oLinkLabelBuilder);
                                SetupActions(false, true);
                            }
                            else if (bTrialDaysExceeded)
                            {
                                oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Your " + Conversions.ToString(m_oRegMain.TrialDurationDays) + " day trial period of " + m_oRegMain.ProgramName + " has expired."));
                                SetupActions(false, true);
                            }
                            else
                            {
                                // With 30 allowed and 12 used, this reads "You have 18 day(s)
                                // remaining in your 30 day trial period".
                                oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("You have " + Conversions.ToString(m_oRegMain.TrialDurationDays - nUsedDays) + " day(s) remaining in your " + Conversions.ToString(m_oRegMain.TrialDurationDays) + " day trial period of " + m_oRegMain.ProgramName + "."));
                                SetupActions(true, true);
                            }
                        }

                        break;
                    }
                // In this mode every handled status leaves Run enabled. A limited license with a
                // tampered date is still runnable, but it is worded as a trial.
                case RegMain.TrialDurationEnum.Unlimited:
                    {
                        switch (oRegStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (bUsedDaysNonNormal)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(oLinkLabelBuilder);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(oLinkLabelBuilder);
                                    }

                                    SetupActions(true, bUsedDaysNonNormal);
                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.Expired:
                                {
                                    AppendMessageExpired(oLinkLabelBuilder);
                                    SetupActions(true, true);
                                    break;
                                }
                            case RegMain.RegistrationStatusEnum.Unregistered:
                                {
                                    var PreviousVersionInfo = m_oRegMain.CheckPreviousVersionRegistration();
                                    if (PreviousVersionInfo.IsRegistered)
                                    {
                                        // CanTry is always true here because this mode never ends
                                        // the trial.
                                        AppendMessageLicensedPreviousVersion(oLinkLabelBuilder, PreviousVersionInfo, true);
                                    }
                                    else if (bUsedDaysNonNormal)
                                    {
                                        AppendMessageDaysTriedUndetermined(oLinkLabelBuilder);
                                    }
                                    else
                                    {
                                        oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("You have been trying " + m_oRegMain.ProgramName + " for " + Conversions.ToString(nUsedDays) + " day(s)."));
                                    }

                                    SetupActions(true, true);
                                    break;
                                }
                        }

                        break;
                    }
                // This mode offers no trial. Expired and unregistered users cannot run, and a
                // limited license runs only while the date looks normal.
                case RegMain.TrialDurationEnum.DaysAfterInstalled:
                    {
                        switch (oRegStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (bUsedDaysNonNormal)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(oLinkLabelBuilder);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(oLinkLabelBuilder);
                                    }

                                    SetupActions(!bUsedDaysNonNormal, false);
                                    break;
                                }
                            case RegMain.RegistrationStatusEnum.Expired:
                                {
                                    AppendMessageExpired(oLinkLabelBuilder);
                                    SetupActions(false, false);
                                    break;
                                }
                            case RegMain.RegistrationStatusEnum.Unregistered:
                                {
                                    var PreviousVersionInfo = m_oRegMain.CheckPreviousVersionRegistration();
                                    if (PreviousVersionInfo.IsRegistered)
                                    {
                                        AppendMessageLicensedPreviousVersion(oLinkLabelBuilder, PreviousVersionInfo, false);
                                    }
                                    else if (m_oRegMain.HideSerialReg)
                                    {
                                        oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("In order to use " + m_oRegMain.ProgramName + ", you must have a license for this program."));
                                    }
                                    else
                                    {
                                        oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("In order to use " + m_oRegMain.ProgramName + ", you must purchase a license."));
                                    }

                                    SetupActions(false, false);
                                    break;
                                }
                        }

                        break;
                    }

                // Any other TrialDuration value is treated as an expired trial, with Run disabled.
                default:
                    {
                        oLinkLabelBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Your trial has expired."));
                        SetupActions(false, true);
                        break;
                    }
            }

            // All segments are applied to lblMessage in one step, only after every branch has
            // finished adding text.
            oLinkLabelBuilder.ApplyToLinkLabel(lblMessage);
            // The USB key hint is hidden whenever the status call reports that the serial could
            // not be read.
            lblDongleInfo.Visible = !SerialCouldNotBeRead;
        }

        private void AppendMessageLicensedLimitedDateMessedWith(GALRARIX.Common.LinkLabelBuilder MessageBuilder)
        {
            // Formats the expiry date stored by the last status call or by the dongle timer.
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Your license is not valid because of the system date issue above.  Once the above is corrected, your license would be valid through " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + "."));
        }

        private void AppendMessageLicensedLimitedDateValid(GALRARIX.Common.LinkLabelBuilder MessageBuilder)
        {
            // DateDiff counts calendar-day boundaries, and the +1 includes the expiry day itself.
            // A licence expiring today shows 1 day, and one expiring two days from now shows 3.
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("You are licensed through " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + " (" + Conversions.ToString(DateAndTime.DateDiff(DateInterval.Day, DateAndTime.Now, m_CurExpirationDate) + 1L) + " day(s) remaining)."));
        }

        private void AppendMessageExpired(GALRARIX.Common.LinkLabelBuilder MessageBuilder)
        {
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Your license expired on " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + "."));
        }

        private void AppendMessageDaysTriedUndetermined(GALRARIX.Common.LinkLabelBuilder MessageBuilder)
        {
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("The number of days you have been trying " + m_oRegMain.ProgramName + " cannot be determined."));
        }

        /// <summary>
        /// Writes a paragraph about a licence for an older major version. CanTry only inserts the
        /// trial phrases, and with CanTry false the text reads, for example, "Your current license
        /// is for version 4 and you are currently running version 5."
        /// </summary>
        private void AppendMessageLicensedPreviousVersion(GALRARIX.Common.LinkLabelBuilder MessageBuilder, RegMain.CheckPreviousVersionRegistrationResult PreviousVersionInfo, bool CanTry)
        {
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("Thank you for downloading " + m_oRegMain.ProgramName + "."));
            if (CanTry)
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  We encourage you to try out all the new features that this new version offers."));
            }

            // The leading double line break separates this from the thank-you sentence. Only the
            // Major part of ProgramVersion is compared in the wording.
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("" + "\r\n" + "\r\n" + "Your current license is for version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + " and you are currently running version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major)));
            if (CanTry)
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(" in trial mode"));
            }

            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("."));
            MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To use " + m_oRegMain.ProgramName));
            if (CanTry)
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(" without interruption"));
            }

            // The wording follows the same HideSerialReg switch that hides the purchase controls
            // in the constructor.
            if (m_oRegMain.HideSerialReg)
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(", you must have a license for version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major) + "."));
            }
            else
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(", please purchase a license for version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major) + "."));
            }

            if (m_oRegMain.PreviousVersionDownloadUrl == "")
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + ", install that version."));
            }
            else
            {
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + ", download it "));
                // This is the only segment here built with a second argument, the download URL.
                // lblMessage_LinkClicked starts a process only for links whose LinkData is a
                // string.
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("here", m_oRegMain.PreviousVersionDownloadUrl));
                MessageBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("."));
            }
        }

        /// <summary>
        /// CanRun sets m_CanRun, enables or disables cmdRun and picks the button that Enter
        /// triggers. RunIsTry chooses between trial wording and plain run wording. If UpdateText
        /// calls this more than once, the last call wins.
        /// </summary>
        private void SetupActions(bool CanRun, bool RunIsTry)
        {
            m_CanRun = CanRun;
            if (CanRun)
            {
                // AcceptButton makes Enter click this button, so a user who may not run is steered
                // to the licence button instead.
                AcceptButton = cmdRun;
                cmdRun.Enabled = true;
            }
            else
            {
                AcceptButton = cmdRegInfo;
                cmdRun.Enabled = false;
            }

            if (RunIsTry)
            {
                cmdRun.Text = "&Continue Trial";
                if (CanRun)
                {
                    lblRun.Text = "Continue trying " + m_oRegMain.ProgramName;
                }
                else
                {
                    lblRun.Text = "Your trial has expired, please purchase to continue using this program";
                }
            }
            else
            {
                cmdRun.Text = "&Run";
                lblRun.Text = "Run " + m_oRegMain.ProgramName;
            }
        }

        /// <summary>
        /// Checks once a second whether a newly inserted USB key grants a longer licence. MsgBox
        /// keeps processing messages while it is open, so further ticks can arrive; the flag makes
        /// them return at once.
        /// </summary>
        private void tmrDongleCheck_Tick(object sender, global::System.EventArgs e)
        {
            if (m_CheckingDongles)
            {
                return;
            }

            m_CheckingDongles = true;
            // The cache is cleared first so a key inserted since the last tick is actually
            // queried.
            m_oRegMain.DongleCacheClear();
            global::System.DateTime dtNewExpirationDate = default;
            bool bTmp = false;
            var oRegStatus = m_oRegMain.RegistrationStatusInternal(ref dtNewExpirationDate, 0L, ref bTmp);
            // The timer reacts only to a strictly later expiry date. Removing a key, or inserting
            // one with the same or an earlier date, changes nothing on screen.
            if (dtNewExpirationDate > m_CurExpirationDate)
            {
                m_CurExpirationDate = dtNewExpirationDate;
                Interaction.MsgBox("The USB key that you inserted is licensed for this program.", MsgBoxStyle.Information, "USB Key Inserted");
                // An unlimited licence skips the screen entirely. Any other improvement only
                // refreshes the text and buttons through UpdateText.
                if (oRegStatus == RegMain.RegistrationStatusEnum.RegisteredUnlimited)
                {
                    m_UserAction = UserActionEnum.Run;
                    Hide();
                }
                else
                {
                    UpdateText();
                }
            }

            m_CheckingDongles = false;
        }

        private void cmdExit_Click(object sender, global::System.EventArgs e)
        {
            m_UserAction = UserActionEnum.Quit;
            // The form is hidden, not closed, so FormClosed does not run and overwrite Quit.
            Hide();
        }

        /// <summary>
        /// cmdRun is disabled whenever m_CanRun is false, but if a click still arrives in that
        /// state it is recorded as Quit rather than Run.
        /// </summary>
        private void cmdRun_Click(object sender, global::System.EventArgs e)
        {
            if (m_CanRun)
            {
                m_UserAction = UserActionEnum.Run;
            }
            else
            {
                m_UserAction = UserActionEnum.Quit;
            }

            Hide();
        }

        private void StartUp_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            // Closing the window through the title bar or system menu always counts as quitting.
            m_UserAction = UserActionEnum.Quit;
        }

        private void lblWebsite_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts the configured URL as a process. The link is visible only when WebsiteURL is
            // non-empty.
            global::System.Diagnostics.Process.Start(m_oRegMain.WebsiteURL);
        }

        private void cmdRegInfo_Click(object sender, global::System.EventArgs e)
        {
            // The timer is paused so no dongle tick runs while the registration dialog is open.
            tmrDongleCheck.Enabled = false;
            m_oRegMain.ShowRegInfo();
            // The status is re-read after the dialog, so a licence entered there takes effect at
            // once. An unlimited licence runs directly, and anything else refreshes the screen and
            // restarts the timer.
            if (m_oRegMain.get_RegistrationStatus(0L) == RegMain.RegistrationStatusEnum.RegisteredUnlimited)
            {
                m_UserAction = UserActionEnum.Run;
                Hide();
            }
            else
            {
                UpdateText();
                tmrDongleCheck.Enabled = true;
            }
        }

        private void StartUp_Shown(object sender, global::System.EventArgs e)
        {
            // Dongle polling starts only once the form is visible, at the designer's 1000 ms
            // interval.
            tmrDongleCheck.Enabled = true;
        }

        private void lblMessage_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Only links whose LinkData is a string are launched; any other link data is ignored.
            if (e.Link.LinkData is string)
            {
                string s = Conversions.ToString(e.Link.LinkData);
                global::System.Diagnostics.Process.Start(s);
            }
        }
    }
}
