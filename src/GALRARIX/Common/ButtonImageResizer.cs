using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Keeps a button's image a high quality copy of a large image, fitted to the button whenever it changes size.
    /// </summary>
    internal class ButtonImageResizer
    {
        private Image m_oHighResImage;
        private Button m_oButton;

        public ButtonImageResizer(Image HighResImage)
        {
            m_oHighResImage = HighResImage;
        }

        public Button Button
        {
            set
            {
                if (m_oButton != null)
                    m_oButton.SizeChanged -= Button_SizeChanged;
                m_oButton = value;
                if (m_oButton != null)
                {
                    m_oButton.SizeChanged += Button_SizeChanged;
                    ResizeImage();
                }
            }
        }

        private void Button_SizeChanged(object sender, EventArgs e)
        {
            ResizeImage();
        }

        private void ResizeImage()
        {
            m_oButton.Image = CommonFunctions.ResizeImageHighQualityFitInButton(m_oHighResImage, m_oButton);
        }
    }
}
