using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.ScaleStretch
{
    /// <summary>
    /// One property that a ScalerStretcher scales with its control and stretches by a size proportion.
    /// </summary>
    internal interface IScaleStretchItem
    {
        enum ScaleDirectionEnum
        {
            Width,
            Height
        }

        void ScaleProp(SizeF factor, BoundsSpecified specified);

        void RecordProp();

        void StretchProp(double SizeProportion);
    }
}
