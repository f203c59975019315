/*
 * Scales each side of a Padding by a size factor: left and right by Width, top and bottom by
 * Height, rounding half to even. For example, (10,4,10,4) times (1.25,1.5) gives (12,6,12,6). The
 * checked context makes an out-of-range int cast throw OverflowException.
 */
namespace GALRARIX.Registration
{
    using System;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;

    [StandardModule]
    internal sealed class General
    {
        public static Padding MultiplyPaddingByFactor(Padding ThePadding, System.Drawing.SizeF TheFactor)
        {
            checked
            {
                return new Padding((int) Math.Round((double) (ThePadding.Left * TheFactor.Width)), (int) Math.Round((double) (ThePadding.Top * TheFactor.Height)), (int) Math.Round((double) (ThePadding.Right * TheFactor.Width)), (int) Math.Round((double) (ThePadding.Bottom * TheFactor.Height)));
            }
        }
    }
}
