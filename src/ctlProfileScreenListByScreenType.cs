/*
 * Rebuilds its child controls from a list of profile screens. For each screen type group of the
 * scoreboard, in the scoreboard's order, it adds a bold heading and then one item control per
 * screen whose type belongs to that group. Initialize must be called first, because the scoreboard
 * supplies the groups and looks up screen types.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// The screens of a profile, listed under the name of their screen type group.
    /// </summary>
    internal class ctlProfileScreenListByScreenType : UserControl
    {
        private BaseNetworkScoreboard m_oScoreboard;
        private ProfileScreenListCallbacks m_oCallbacks;

        public void Initialize(BaseNetworkScoreboard TheScoreboard, ProfileScreenListCallbacks TheCallbacks)
        {
            m_oScoreboard = TheScoreboard;
            m_oCallbacks = TheCallbacks;
        }

        public void ProfileScreensSet(ProfileScreenList TheProfileScreens)
        {
            int iTop = 5;

            SuspendLayout();
            // Disposing a child control removes it from Controls, so the loop ends once every old
            // control is gone.
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }

            if (TheProfileScreens != null)
            {
                foreach (ProfileScreenTypeGroup TheGroup in m_oScoreboard.ProfileScreenTypeGroups.ProfileScreenTypeGroups)
                {
                    bool HaveHeading = false;
                    foreach (ProfileScreen TheProfileScreen in TheProfileScreens)
                    {
                        ProfileScreenType TheType = m_oScoreboard.GetProfileScreenTypeByID(TheProfileScreen.ScreenTypeID.Value);
                        // Screens with an unknown type ID, or with a type outside this group, are
                        // skipped here; a screen whose type is in no listed group is never shown.
                        if (TheType == null || TheType.ProfileScreenTypeGroup != TheGroup)
                        {
                            continue;
                        }
                        if (!HaveHeading)
                        {
                            Label lblGroup = new Label();
                            lblGroup.Text = TheGroup.Name;
                            lblGroup.Font = new Font(Font, FontStyle.Bold);
                            lblGroup.AutoSize = true;
                            lblGroup.Location = new Point(5, iTop);
                            Controls.Add(lblGroup);
                            iTop += lblGroup.Height + 2;
                            HaveHeading = true;
                        }
                        ctlProfileScreenListItem ctlItem = new ctlProfileScreenListItem(m_oScoreboard, TheProfileScreen, m_oCallbacks);
                        ctlItem.Location = new Point(15, iTop);
                        // Items are indented 15 pixels and leave a 10 pixel right margin; the
                        // anchor keeps that margin when the control is resized.
                        ctlItem.Size = new Size(ClientSize.Width - 25, 25);
                        ctlItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        Controls.Add(ctlItem);
                        iTop += ctlItem.Height + 2;
                    }
                    if (HaveHeading)
                    {
                        // Eight extra pixels separate groups. For example, starting at 5 with
                        // heading height h and two 25 pixel items, the items sit at h+7 and h+34,
                        // and the next group starts at h+69.
                        iTop += 8;
                    }
                }
            }
            ResumeLayout();
        }
    }
}
