using System;

using GALRARIX.Common;
using GALRARIX.ScoreboardIntro.My;
using GALRARIX.NetworkScoreboard;
using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreboardIntro
{
    class ScoreboardIntro
    {

        /// <summary>
        /// The two outcomes are delivered to the IntroClosedDelegate when the form closes.
        /// </summary>
        public enum IntroCloseReasonEnum
        {

            Continue,
            Exit

        }

        public delegate void IntroClosedDelegate(IntroCloseReasonEnum CloseReason);

        /// <summary>
        /// The form calls this with itself, wrapped as the owner, so help can be shown relative to
        /// the intro window.
        /// </summary>
        public delegate void ShowHelpDelegate (FormWrapper owner);

        private string m_sScoreboardName;
        private System.Drawing.Image m_oScoreboardLogo;
        private System.Drawing.Icon m_oIcon;
        private System.Version m_oVersion;
        private string m_sCopyright;
        private ProfileScreenTypeGroupList m_oProfileScreenTypeGroups;
        private ShowHelpDelegate m_oShowHelpCallback;
        private BooleanOption m_oShowIntroScreenAtStartup;

        /// <summary>
        /// All arguments are stored as given, without checks. Null or empty values are simply
        /// passed on to the form later.
        /// </summary>
        public ScoreboardIntro(string ScoreboardName, System.Drawing.Image ScoreboardLogo, System.Drawing.Icon Icon, System.Version Version, string Copyright, ProfileScreenTypeGroupList ProfileScreenTypeGroups, ShowHelpDelegate ShowHelpCallback, BooleanOption ShowIntroScreenAtStartup)
        {
            m_sScoreboardName = "";
            m_oScoreboardLogo = null;
            m_oIcon = null;
            m_oVersion = null;
            m_sCopyright = "";
            m_sScoreboardName = ScoreboardName;
            m_oScoreboardLogo = ScoreboardLogo;
            m_oIcon = Icon;
            m_oVersion = Version;
            m_sCopyright = Copyright;
            m_oProfileScreenTypeGroups = ProfileScreenTypeGroups;
            m_oShowHelpCallback = ShowHelpCallback;
            m_oShowIntroScreenAtStartup = ShowIntroScreenAtStartup;
        }

        /// <summary>
        /// A new form is built on every call, so calling this twice opens two independent intro
        /// windows. Each window has its own close callback.
        /// </summary>
        public void ShowIntro(IntroClosedDelegate IntroClosedCallback)
        {
            frmScoreboardIntro frm = new frmScoreboardIntro();
            frm.ClosedCallback = IntroClosedCallback;
            frm.ScoreboardName = m_sScoreboardName;
            frm.ScoreboardLogo = m_oScoreboardLogo;
            // The icon is assigned only when one was supplied, so a null icon leaves the form's
            // own default icon in place. Every other property is copied even when it is null.
            if (m_oIcon != null)
            {
                frm.Icon = m_oIcon;
            }
            frm.Version = m_oVersion;
            frm.Copyright = m_sCopyright;
            frm.ProfileScreenTypeGroups = m_oProfileScreenTypeGroups;
            frm.ShowHelpCallback = m_oShowHelpCallback;
            frm.ShowIntroScreenAtStartup = m_oShowIntroScreenAtStartup;
            frm.Show();
        }

    }
}
