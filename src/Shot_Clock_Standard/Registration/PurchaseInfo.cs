/*
 * Shows a licensing status dialog. The constructor stores the registration object and the list of
 * unlicensed features, then UpdateText reads registration status and used days to choose the text
 * for two link labels, the window title, the feature list and the USB key hint. Each Append helper
 * adds text segments to one of two LinkLabelBuilder instances, and UpdateText applies them to
 * lblMessage1 and lblMessage2 at the end. Once the form is shown, a timer that fires every second
 * checks the status again; if it finds a later expiration date, it announces the USB key and
 * rebuilds the text.
 */
namespace GALRARIX.Registration
{
    using GALRARIX.Common;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    internal partial class PurchaseInfo : Form
    {

        /// <summary>
        /// Registration object that every status, day count, program name and version lookup goes
        /// through; UpdateText and the timer handler both depend on it.
        /// </summary>
        private RegMain m_oRegMain;
        /// <summary>
        /// Features that are enabled but not covered by the license; shown in
        /// ctlFeaturesNotPurchased only when a licensed branch finds this array non-empty.
        /// </summary>
        private FeatureWithDisable[] m_oFeaturesNotPurchased;
        /// <summary>
        /// Re-entrancy flag for tmrDongleCheck_Tick; it is true while one tick's check, message box
        /// and refresh are still running.
        /// </summary>
        private bool m_CheckingDongles;
        /// <summary>
        /// Expiration date that UpdateText's status call writes through a ref; the timer replaces
        /// it only with a strictly later date, so it never moves backward.
        /// </summary>
        private DateTime m_CurExpirationDate;

        /// <summary>
        /// The builders are only read through m_oRegMain, so passing the RegMain by ref does not
        /// change what the caller's variable refers to.
        /// </summary>
        public PurchaseInfo(ref RegMain MyRegMain, FeatureWithDisable[] FeaturesNotPurchased, string AdditionalMessage)
        {
            // These handlers are attached before InitializeComponent runs; the button and timer
            // handlers are attached inside it by the designer property setters.
            FormClosing += DuringRun_FormClosing;
            Shown += DuringRun_Shown;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The constructor only keeps references to both arguments; UpdateText reads them
            // later, and the timer and button handlers read them again on each refresh.
            m_oRegMain = MyRegMain;
            m_oFeaturesNotPurchased = FeaturesNotPurchased;
            // VisualBasic string comparison treats null the same as an empty string, so both leave
            // the designer-hidden label invisible.
            if (Operators.CompareString(AdditionalMessage, "", false) != 0)
            {
                lblAdditionalMessage.Text = AdditionalMessage;
                lblAdditionalMessage.Visible = true;
            }

            // Without a registration object, UpdateText is skipped and the labels keep their
            // designer placeholder text.
            if (m_oRegMain is object)
            {
                // When serial registration is hidden, the Purchase / License button is removed,
                // and the purchase wording elsewhere changes from "purchase" to "have" a license.
                if (m_oRegMain.HideSerialReg)
                {
                    cmdRegInfo.Visible = false;
                }

                if (m_oRegMain.Icon is object)
                {
                    this.Icon = m_oRegMain.Icon;
                    ctlFeaturesNotPurchased.Icon = m_oRegMain.Icon;
                }

                // Runs last, so the icon and the visibility of the additional message are already
                // set when the layout is filled.
                UpdateText();
            }
        }

        /// <summary>
        /// Rebuilds all status text from the current registration state; it is called from the
        /// constructor, after the registration info call, and after the timer sees a later
        /// expiration. Message 1 states the status, and message 2 says what to do about it.
        /// </summary>
        private void UpdateText()
        {
            var MessageBuilder1 = new LinkLabelBuilder();
            var MessageBuilder2 = new LinkLabelBuilder();
            bool DongleMessage = false;
            bool ShowFeaturesNotPurchased = false;
            // Writes the expiration date into m_CurExpirationDate and the dongle flag into
            // DongleMessage by ref; both are used below and by the timer.
            RegMain.RegistrationStatusEnum RegistrationStatus = m_oRegMain.RegistrationStatusInternalWithoutRollbackCheck(ref m_CurExpirationDate, 0L, ref DongleMessage);
            long RunDays = m_oRegMain.UsedDays();
            // A negative used-day count is the only signal of a system date problem here; for
            // example, RunDays of -3 prints "(3)" in the warning below.
            bool DateMessedWith = RunDays < 0L;
            // && binds tighter than ||, so an unlimited license always counts as registered, while
            // a limited one counts only when the day count is not negative.
            bool IsRegistered = RegistrationStatus == RegMain.RegistrationStatusEnum.RegisteredUnlimited || RegistrationStatus == RegMain.RegistrationStatusEnum.RegisteredLimited && !DateMessedWith;
            if (DateMessedWith)
            {
                // The warning ends with two line breaks, so anything appended after it starts on a
                // new paragraph and the trial-days helper adds no extra separator.
                MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("The system date has been tampered with.  If you have changed the system date, please set it back to the correct date. (" + Conversions.ToString(Math.Abs(RunDays)) + ")" + Constants.vbCrLf + Constants.vbCrLf));
            }

            // The trial mode chooses the message set; within each mode, the registration status
            // and the date flag choose the exact wording.
            switch (m_oRegMain.TrialDuration)
            {
                case RegMain.TrialDurationEnum.NoTrialOnlyLicensed:
                    {
                        // Statuses without a case here add nothing, which leaves message 1
                        // containing at most the date warning.
                        switch (RegistrationStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
                                {
                                    AppendMessageLicensedUnlimited(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (DateMessedWith)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(MessageBuilder1);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredExpired:
                                {
                                    AppendMessageExpired(MessageBuilder1);
                                    if (!DateMessedWith)
                                    {
                                        AppendMessagePurchaseLicense(MessageBuilder2);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.NotRegistered:
                                {
                                    // Check if previous version of the software works
                                    var PrevRegistrationStatus = m_oRegMain.CheckPreviousVersionRegistration();
                                    // A license for an earlier version takes priority over both
                                    // the date warning text and the trial day count.
                                    if (PrevRegistrationStatus.IsRegistered)
                                    {
                                        AppendMessageLicensedPreviousVersion(MessageBuilder1, MessageBuilder2, PrevRegistrationStatus);
                                    }
                                    else if (DateMessedWith)
                                    {
                                        AppendMessageDaysTriedUndetermined(MessageBuilder1);
                                    }
                                    else
                                    {
                                        // Without a trial allowance, this only reports RunDays and
                                        // never says that a trial has ended.
                                        MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("You have been trying " + m_oRegMain.ProgramName + " for " + Conversions.ToString(RunDays) + " day(s)."));
                                        AppendMessagePurchaseLicense(MessageBuilder2);
                                    }

                                    break;
                                }
                        }

                        break;
                    }

                case RegMain.TrialDurationEnum.TrialAndLicenseTrialDays:
                    {
                        // Example: with a 30-day trial, RunDays 12 gives true and later "18 day(s)
                        // remaining"; RunDays 30 gives false and the expired wording.
                        bool HaveTrialDaysRemaining = RunDays < m_oRegMain.TrialDurationDays;
                        switch (RegistrationStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
                                {
                                    AppendMessageLicensedUnlimited(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (DateMessedWith)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(MessageBuilder1);
                                        // Here the trial helper receives DateMessedWith as true,
                                        // so it prints the undetermined-days sentence rather than
                                        // a count.
                                        AppendTrialDurationDaysTrialDaysInfo(MessageBuilder1, DateMessedWith, HaveTrialDaysRemaining, RunDays);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredExpired:
                                {
                                    AppendMessageExpired(MessageBuilder1);
                                    // An expired license still reports the trial allowance below
                                    // the expiration line.
                                    AppendTrialDurationDaysTrialDaysInfo(MessageBuilder1, DateMessedWith, HaveTrialDaysRemaining, RunDays);
                                    if (!DateMessedWith)
                                    {
                                        AppendMessagePurchaseLicense(MessageBuilder2);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.NotRegistered:
                                {
                                    // Check if previous version of the software works
                                    var PrevRegistrationStatus = m_oRegMain.CheckPreviousVersionRegistration();
                                    if (PrevRegistrationStatus.IsRegistered)
                                    {
                                        AppendMessageLicensedPreviousVersion(MessageBuilder1, MessageBuilder2, PrevRegistrationStatus);
                                    }
                                    else if (!DateMessedWith)
                                    {
                                        AppendMessagePurchaseLicense(MessageBuilder2);
                                    }

                                    // Runs for every not-registered outcome, including a
                                    // previous-version license, so the trial state is always shown
                                    // after the other message 1 text.
                                    AppendTrialDurationDaysTrialDaysInfo(MessageBuilder1, DateMessedWith, HaveTrialDaysRemaining, RunDays);
                                    break;
                                }
                        }

                        break;
                    }

                case RegMain.TrialDurationEnum.LicenseTrialDays:
                    {
                        switch (RegistrationStatus)
                        {
                            case RegMain.RegistrationStatusEnum.RegisteredUnlimited:
                                {
                                    AppendMessageLicensedUnlimited(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredLimited:
                                {
                                    if (DateMessedWith)
                                    {
                                        AppendMessageLicensedLimitedDateMessedWith(MessageBuilder1);
                                    }
                                    else
                                    {
                                        AppendMessageLicensedLimitedDateValid(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.RegisteredExpired:
                                {
                                    AppendMessageExpired(MessageBuilder1);
                                    if (!DateMessedWith)
                                    {
                                        AppendMessagePurchaseLicense(MessageBuilder2);
                                    }

                                    break;
                                }

                            case RegMain.RegistrationStatusEnum.NotRegistered:
                                {
                                    // Check if previous version of the software works
                                    var PrevRegistrationStatus = m_oRegMain.CheckPreviousVersionRegistration();
                                    if (PrevRegistrationStatus.IsRegistered)
                                    {
                                        AppendMessageLicensedPreviousVersion(MessageBuilder1, MessageBuilder2, PrevRegistrationStatus);
                                    }
                                    else
                                    {
                                        // This mode gives no trial wording; when the date is in
                                        // doubt, the text stops after this sentence and message 2
                                        // stays empty and hidden.
                                        MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("This copy of " + m_oRegMain.ProgramName + " is unlicensed."));
                                        if (!DateMessedWith)
                                        {
                                            if (m_oRegMain.HideSerialReg)
                                            {
                                                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("In order to use " + m_oRegMain.ProgramName + ", you must have a license for this program."));
                                            }
                                            else
                                            {
                                                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("In order to use " + m_oRegMain.ProgramName + ", you must purchase a license."));
                                            }
                                        }
                                    }

                                    break;
                                }
                        }

                        break;
                    }

                default:
                    {
                        // Any trial mode not handled above gets only this single line, with no
                        // purchase prompt, so the label for message 2 is hidden.
                        MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("Your trial has expired."));
                        break;
                    }
            }

            if (IsRegistered)
            {
                // ShowFeaturesNotPurchased is set only by AppendFeaturesNotPurchased, and only
                // when unlicensed features exist, giving the "Trial Mode" suffix.
                if (ShowFeaturesNotPurchased)
                {
                    this.Text = m_oRegMain.ProgramName + " - Licensed - Trial Mode";
                }
                else
                {
                    this.Text = m_oRegMain.ProgramName + " - Licensed";
                }
            }
            else
            {
                this.Text = m_oRegMain.ProgramName + " - Unlicensed";
            }

            MessageBuilder1.ApplyToLinkLabel(lblMessage1);
            MessageBuilder2.ApplyToLinkLabel(lblMessage2);
            // Message 2 is hidden whenever no branch added text to it, so no empty gap is left in
            // the layout.
            lblMessage2.Visible = (lblMessage2.Text).CompareTo("") != 0;

            if (ShowFeaturesNotPurchased)
            {
                // The feature array is handed over only when it will be displayed; otherwise the
                // control is hidden and its previous contents stay in place.
                ctlFeaturesNotPurchased.Features = m_oFeaturesNotPurchased;
                ctlFeaturesNotPurchased.Visible = true;
            }
            else
            {
                ctlFeaturesNotPurchased.Visible = false;
            }

            // The hint asking the user to insert a USB key is shown only when the status call did
            // not set DongleMessage.
            lblDongleInfo.Visible = !DongleMessage;
        }

        /// <summary>
        /// Leaves the sentence open; AppendFeaturesNotPurchased then ends it with a period or with
        /// the trial-mode clause.
        /// </summary>
        private void AppendMessageLicensedUnlimited(LinkLabelBuilder MessageBuilder1, LinkLabelBuilder MessageBuilder2, ref bool ShowFeaturesNotPurchased)
        {
            MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("You have a lifetime license"));
            AppendFeaturesNotPurchased(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
        }

        private void AppendMessageLicensedLimitedDateMessedWith(LinkLabelBuilder MessageBuilder)
        {
            // Prints the stored expiration date even though the license is not currently treated
            // as valid; this is used only when RunDays is negative.
            MessageBuilder.AddSegment(new LinkLabelBuilder.Segment("Your license is not valid because of the system date issue above.  Once the above is corrected, your license would be valid through " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + "."));
        }

        private void AppendMessageLicensedLimitedDateValid(LinkLabelBuilder MessageBuilder1, LinkLabelBuilder MessageBuilder2, ref bool ShowFeaturesNotPurchased)
        {
            // The day count is DateDiff's whole-day result plus one, so the expiration day itself
            // is counted; for example, a DateDiff of 9 shows "10 day(s) remaining". The checked
            // block throws on overflow.
            MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("You are licensed through " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + " (" + Conversions.ToString(checked(DateAndTime.DateDiff(DateInterval.Day, DateAndTime.Now, m_CurExpirationDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) + 1L)) + " day(s) remaining)"));
            AppendFeaturesNotPurchased(MessageBuilder1, MessageBuilder2, ref ShowFeaturesNotPurchased);
        }

        /// <summary>
        /// Finishes the open licensed sentence in message 1 and may add the upgrade advice to
        /// message 2.
        /// </summary>
        private void AppendFeaturesNotPurchased(LinkLabelBuilder MessageBuilder1, LinkLabelBuilder MessageBuilder2, ref bool ShowFeaturesNotPurchased)
        {
            // A null array and an empty array are treated the same: the sentence just ends with a
            // period.
            if (m_oFeaturesNotPurchased is null || m_oFeaturesNotPurchased.Length == 0)
            {
                MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("."));
            }
            else
            {
                MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment(", but you are currently running in trial mode because you have enabled the following features that are not included in your license:"));
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("To run this program without interruption, upgrade to a license that includes these features or disable the above features."));
                // This is the only assignment; the flag is set to true here and is never reset to
                // false.
                ShowFeaturesNotPurchased = true;
            }
        }

        private void AppendMessageExpired(LinkLabelBuilder MessageBuilder)
        {
            MessageBuilder.AddSegment(new LinkLabelBuilder.Segment("Your license expired on " + Strings.FormatDateTime(m_CurExpirationDate, DateFormat.LongDate) + "."));
        }

        /// <summary>
        /// Builds a single sentence from two segments; the second depends on whether serial
        /// registration is hidden.
        /// </summary>
        private void AppendMessagePurchaseLicense(LinkLabelBuilder MessageBuilder2)
        {
            MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("To run this program without interruption, "));
            if (m_oRegMain.HideSerialReg)
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("you must have a license."));
            }
            else
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("please purchase a license."));
            }
        }

        private void AppendTrialDurationDaysTrialDaysInfo(LinkLabelBuilder MessageBuilder, bool DateMessedWith, bool HaveTrialDaysRemaining, long RunDays)
        {
            // Inserts a blank line only when message 1 already has text that does not end in a
            // line break; for example, after "Your license expired on …." a separator is added,
            // but after the date warning it is not.
            if (Operators.CompareString(MessageBuilder.Text, "", false) != 0 && !MessageBuilder.Text.EndsWith(Constants.vbCrLf))
            {
                MessageBuilder.AddSegment(new LinkLabelBuilder.Segment(Constants.vbCrLf + Constants.vbCrLf));
            }

            if (DateMessedWith)
            {
                // A negative day count would give a meaningless remainder, so the count is
                // replaced by this sentence.
                AppendMessageDaysTriedUndetermined(MessageBuilder);
            }
            else if (HaveTrialDaysRemaining)
            {
                // Checked subtraction; HaveTrialDaysRemaining ensures that the result is at least
                // 1.
                MessageBuilder.AddSegment(new LinkLabelBuilder.Segment("You have " + Conversions.ToString(checked(m_oRegMain.TrialDurationDays - RunDays)) + " day(s) remaining in your " + Conversions.ToString(m_oRegMain.TrialDurationDays) + " day trial period of " + m_oRegMain.ProgramName + "."));
            }
            else
            {
                MessageBuilder.AddSegment(new LinkLabelBuilder.Segment("Your " + Conversions.ToString(m_oRegMain.TrialDurationDays) + " day trial period of " + m_oRegMain.ProgramName + " has expired."));
            }
        }

        private void AppendMessageDaysTriedUndetermined(LinkLabelBuilder MessageBuilder)
        {
            MessageBuilder.AddSegment(new LinkLabelBuilder.Segment("The number of days you have been trying " + m_oRegMain.ProgramName + " cannot be determined."));
        }

        /// <summary>
        /// Message 1 explains why the program is in trial mode when the license is for an earlier
        /// version number. Message 2 gives the upgrade advice and, when a download URL exists, a
        /// clickable "here" link.
        /// </summary>
        private void AppendMessageLicensedPreviousVersion(LinkLabelBuilder MessageBuilder1, LinkLabelBuilder MessageBuilder2, RegMain.CheckPreviousVersionRegistrationResult PreviousVersionInfo)
        {
            MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment("Thank you for trying all of the new features of " + m_oRegMain.ProgramName + "."));
            MessageBuilder1.AddSegment(new LinkLabelBuilder.Segment(Constants.vbCrLf + Constants.vbCrLf + "You are currently running in trial mode because your license is for version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + ", but you are currently running version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major) + "."));
            MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("To run this program without interruption, "));
            if (m_oRegMain.HideSerialReg)
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("you must have a license for version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major) + "."));
            }
            else
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("please purchase a license for version " + Conversions.ToString(m_oRegMain.ProgramVersion.Major) + "."));
            }

            // VisualBasic comparison, so a null URL also selects the plain install text with no
            // link.
            if (Operators.CompareString(m_oRegMain.PreviousVersionDownloadUrl, "", false) == 0)
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("  To go back to version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + ", install that version."));
            }
            else
            {
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("  To go back to version " + Conversions.ToString(PreviousVersionInfo.VersionNumber) + ", download it "));
                // The URL is the segment's second argument; lblMessage_LinkClicked, which the
                // designer attaches only to lblMessage2, opens links whose LinkData is a string.
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("here", m_oRegMain.PreviousVersionDownloadUrl));
                MessageBuilder2.AddSegment(new LinkLabelBuilder.Segment("."));
            }
        }


        private void DuringRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the checks before the form is closed, so a tick cannot update or show a
            // message box for a form that is closing.
            tmrDongleCheck.Enabled = false;
        }

        private void DuringRun_Shown(object sender, EventArgs e)
        {
            // Checks start only after the form first appears, so the constructor's UpdateText
            // always runs before any tick.
            tmrDongleCheck.Enabled = true;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdRegInfo_Click(object sender, EventArgs e)
        {
            // The timer is off during the registration info call, and the text is rebuilt
            // afterwards to reflect any change made there, before checks resume.
            tmrDongleCheck.Enabled = false;
            m_oRegMain.ShowRegInfo();
            UpdateText();
            tmrDongleCheck.Enabled = true;
        }

        private void tmrDongleCheck_Tick(object sender, EventArgs e)
        {
            // MsgBox runs a modal message loop during which the timer keeps firing; the flag makes
            // those nested ticks return at once.
            if (m_CheckingDongles)
                return;
            m_CheckingDongles = true;
            // Runs first on every tick, before the status query.
            m_oRegMain.DongleCacheClear();
            bool DongleMessage = false;
            // Starts at DateTime.MinValue, so if the query leaves it unset, the comparison below
            // fails and nothing happens.
            DateTime NewExpirationDate = default;
            RegMain.RegistrationStatusEnum RegistrationStatus = m_oRegMain.RegistrationStatusInternal(ref NewExpirationDate, 0L, ref DongleMessage);
            // Only a strictly later expiration counts as a new key; an equal or earlier date,
            // including a removed key, changes nothing.
            if (DateTime.Compare(NewExpirationDate, m_CurExpirationDate) > 0)
            {
                m_CurExpirationDate = NewExpirationDate;
                Interaction.MsgBox("The USB key that you inserted is licensed for this program.", MsgBoxStyle.Information, "USB Key Inserted");
                // Runs after m_CurExpirationDate is updated; UpdateText's own status call then
                // writes the date again.
                UpdateText();
            }

            m_CheckingDongles = false;
        }

        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Segments without a string link target are ignored, so only URL links start a
            // process.
            if (e.Link.LinkData is string)
            {
                string LinkUrl = Conversions.ToString(e.Link.LinkData);
                Process.Start(LinkUrl);
            }
        }
    }
}
