/*
 * Panel subclass that makes the protected DoubleBuffered property public, so code holding the
 * panel can turn double buffering on or off.
 */
namespace GALRARIX.Common
{
    internal class PanelEnhanced : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Public accessor that pokes inherited stuff up to public from protected
        /// </summary>
        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }
    }
}
