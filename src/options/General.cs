/*
 * Holds a designer that stops a control from being resized on a design surface.
 */
namespace GALRARIX.Options
{
    internal static class General
    {
        internal class NonResizeableDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            public NonResizeableDesigner()
            {
            }
            public override System.Windows.Forms.Design.SelectionRules SelectionRules
            {
                get
                {
                    System.Windows.Forms.Design.SelectionRules _selectionRules = default(System.Windows.Forms.Design.SelectionRules);
                    _selectionRules = _selectionRules | System.Windows.Forms.Design.SelectionRules.AllSizeable;
                    // AllSizeable is masked out of the base rules, so no resize handles are
                    // offered, while the other base rules, such as moving, are kept.
                    return (System.Windows.Forms.Design.SelectionRules)((int)base.SelectionRules & ~(int)_selectionRules);
                }
            }
        }
    }
}
