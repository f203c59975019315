/*
 * A plain list of objects under its own type name, with no added behavior.
 */
using System.Collections.Generic;

namespace GALRARIX.OptionsModular
{ 
    public class ListObject : List<object>
    {
        public ListObject()
        {
        }
    }
}
