/*
 * Switches a WinForms form into a borderless, maximized state and back again. It saves the form's
 * control box, border style and window state on the way in and restores them on the way out. The
 * form is captured once in the constructor. The IsFullScreen setter does all the work, and
 * FlipState just inverts it. Restoring depends on values saved by an earlier switch to true.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    class FullScreen
    {
        private Form m_oForm;
        private bool m_IsFullScreen;
        private bool m_SavedControlBox;
        private FormBorderStyle m_SavedFormBorderStyle;
        private FormWindowState m_SavedWindowState;

        public FullScreen(ref Form TheForm)
        {
            m_IsFullScreen = false;
            m_oForm = TheForm;
        }

        public bool IsFullScreen
        {
            get
            {
                return m_IsFullScreen;
            }

            set
            {
                var before = m_IsFullScreen;
                var after = value;

                // A repeated assignment of the same value returns here. A second true therefore
                // never overwrites the saved settings with the full-screen ones.
                if (after == before)
                {
                    return;
                }

                m_IsFullScreen = value;
                if (value)
                {
                    m_SavedControlBox = m_oForm.ControlBox;
                    m_SavedFormBorderStyle = m_oForm.FormBorderStyle;
                    m_SavedWindowState = m_oForm.WindowState;
                    // A maximized form is first dropped to Normal. This makes the later Maximized
                    // assignment a real state change, applied after the border has been removed.
                    if (m_SavedWindowState == FormWindowState.Maximized)
                    {
                        m_oForm.WindowState = FormWindowState.Normal;
                    }

                    m_oForm.ControlBox = false;
                    m_oForm.FormBorderStyle = FormBorderStyle.None;
                    m_oForm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // The form passes through Normal before its border is restored. The saved
                    // state is then reapplied only if it was not Normal. For example, a form that
                    // was Maximized goes Normal, gets its border back, then returns to Maximized.
                    m_oForm.WindowState = FormWindowState.Normal;
                    m_oForm.ControlBox = m_SavedControlBox;
                    m_oForm.FormBorderStyle = m_SavedFormBorderStyle;
                    if (m_SavedWindowState != FormWindowState.Normal)
                    {
                        m_oForm.WindowState = m_SavedWindowState;
                    }
                }
            }
        }

        public void FlipState()
        {
            IsFullScreen = !IsFullScreen;
        }
    }
}
