/*
 * Each member is a single bit, so several properties combine with | and are tested with &.
 */
using System;

namespace GALRARIX.CommonInterfaces
{
    /// <summary>
    /// The standard properties that Stretch scales for an IStretchControlStandard.
    /// </summary>
    [Flags]
    internal enum StretchControlProperties
    {
        None = 0,
        Width = 1,
        Height = 2,
        MarginLeft = 4,
        MarginTop = 8,
        MarginRight = 16,
        MarginBottom = 32,
        PaddingLeft = 64,
        PaddingTop = 128,
        PaddingRight = 256,
        PaddingBottom = 512,
        FontSize = 1024,
        /// <summary>
        /// Every flag except FontSize, with the value 1023, so a container scales its size, margins
        /// and padding but not its font.
        /// </summary>
        StandardContainer = Width | Height | MarginLeft | MarginTop | MarginRight | MarginBottom | PaddingLeft | PaddingTop | PaddingRight | PaddingBottom
    }
}
