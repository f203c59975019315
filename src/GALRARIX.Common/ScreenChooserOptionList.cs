/*
 * Ordered options; Initialize lays out one row per entry.
 */
using System.Collections.Generic;

namespace GALRARIX.Common
{
    internal class ScreenChooserOptionList : List<ScreenChooserOption>
    {
    }
}
