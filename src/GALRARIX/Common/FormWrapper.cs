using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Hands a form on as the owner of a dialog: its window and its bounds.
    /// </summary>
    internal class FormWrapper : IWin32Window
    {
        private Form m_oForm;

        public FormWrapper(Form TheForm)
        {
            m_oForm = TheForm;
        }

        public Rectangle Bounds
        {
            get
            {
                return m_oForm.Bounds;
            }
        }

        public IntPtr Handle
        {
            get
            {
                return m_oForm.Handle;
            }
        }
    }
}
