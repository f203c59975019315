/*
 * An option object that declares no options; its constructor does nothing.
 */
using GALRARIX.OptionsModular;

namespace Shot_Clock_Standard
{
    class NonSavedOptions : BaseOptionObject
    {

        public NonSavedOptions() 
        {
        }
        


    }
}
