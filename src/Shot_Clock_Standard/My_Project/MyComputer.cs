/*
 * Subclass of the Visual Basic Computer class that adds nothing; MyProject creates one shared
 * instance.
 */
namespace Shot_Clock_Standard.My
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        public MyComputer() : base()
        {
        }
    }
}
