using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard.Portable;

namespace Shot_Clock_Standard
{
    class NonSavedOptions : BaseOptionObject
    {

        public NonSavedOptions() 
        {
        }
        


    }
}
