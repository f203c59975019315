/*
 * An option object that carries a KeyGroup, plus a helper that puts every directly held KeyOption
 * field of a container object into one group.
 */
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{ 
    public class KeyOptionObject: BaseOptionObject
    {
        public KeyGroup KeyGroup;

        public KeyOptionObject()
            : this(null)
        {
        }

        public KeyOptionObject(KeyGroup TheKeyGroup)
        {
            KeyGroup = null;
            KeyGroup = TheKeyGroup;
        }


        public static void AssignKeyGroupToContainedKeyOptions(BaseOptionObject TheContainerObject, KeyGroup TheKeyGroup)
        {
            DictionaryStringObject FoundKeyOptions = new DictionaryStringObject();

            ObjectField[] TheFields = TheContainerObject.GetOptionsFields();

            for (int I = 0; I < TheFields.Length; I++)
            {
                ObjectField CurFields = TheFields[I];

                // Only direct fields are handled; KeyOptions inside nested option objects are not
                // reached. Assigning KeyGroup moves each option out of any earlier group.
                if (CurFields.Value is KeyOption)
                {
                    ((KeyOption)CurFields.Value).KeyGroup = TheKeyGroup;
                }
            }
        }
    }
}
