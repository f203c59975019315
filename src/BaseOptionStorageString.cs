/*
 * Saves and loads an option structure as a string: the structure turns itself into a data object
 * and back, and each subclass supplies the conversion between that object and text.
 */
namespace GALRARIX.OptionsModular
{
    public abstract class BaseOptionStorageString
    {
        /// <summary>
        /// Binds one storage to one option structure so callers can save and load it without
        /// passing both each time.
        /// </summary>
        public class Options
        {
            private BaseOptionStorageString m_oStorage;
            private IBaseOptionStructure m_oOptions;

            public Options(BaseOptionStorageString TheStorage, IBaseOptionStructure TheOptions)
            {
                m_oStorage = TheStorage;
                m_oOptions = TheOptions;
            }

            public string Save()
            {
                return(m_oStorage.SaveOptions(m_oOptions));
            }

            public bool Load(string TheData)
            {
                return(m_oStorage.LoadOptions(m_oOptions, TheData));
            }
        }

        protected abstract object StringToDataObject(string TheData);
        protected abstract string DataObjectToString(object TheData);

        public string SaveOptions(IBaseOptionStructure TheOptions)
        {
            return(DataObjectToString(TheOptions.Serialize()));
        }

        /// <summary>
        /// Returns true whenever Deserialize and the string conversion finish; any failure comes
        /// back as an exception instead of false.
        /// </summary>
        public bool LoadOptions(IBaseOptionStructure TheOptions, string TheData)
        {
            TheOptions.Deserialize(StringToDataObject(TheData));
            return(true);
        }
    }
}
