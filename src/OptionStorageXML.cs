/*
 * Converts the option data tree to an XML fragment and back. Every element carries a Type
 * attribute of Object, Array or String, all under a root element named Data. Dictionary keys
 * become child element names, list items become Item elements, and strings become element text.
 * Reading starts at the first element and recurses through child subtrees, choosing the branch by
 * the Type attribute. Read errors are swallowed and give null for the affected node. The instance
 * overrides forward the settings given at construction to the static shared methods.
 */
using System;

using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.OptionsModular
{
    class OptionStorageXML: BaseOptionStorageString
    {
        /// <summary>
        /// Carries the indent switch and indent string for the static writer. The defaults are no
        /// indentation and two spaces.
        /// </summary>
        public class DataObjectToStringSettings
        {
            private bool m_FormatOutput;
            private string m_sIndentationString;

            public DataObjectToStringSettings(): this(false)
            {}
            
            public DataObjectToStringSettings(bool TheFormatOutput): this(TheFormatOutput, "  ")
            {}

            public DataObjectToStringSettings(bool TheFormatOutput, string TheIndentationString)
            {
                m_FormatOutput = TheFormatOutput;
                m_sIndentationString = TheIndentationString;
            }

            public bool FormatOutput
            {
                get { return m_FormatOutput; }
                set { m_FormatOutput = value; }
            }

            public string IndentationString
            {
                get { return m_sIndentationString; }
                set { m_sIndentationString = value; }
            }
        }

        /// <summary>
        /// Names written into the XML. The reader matches the Type values case-sensitively, so
        /// output written with any other spelling loads as null.
        /// </summary>
        const string ELEMENT_MAIN = "Data";
        const string ELEMENT_ARRAY_ITEM = "Item";
        const string ATTRIBUTE_ELEMENT_TYPE = "Type";
        const string ELEMENT_TYPE_OBJECT = "Object";
        const string ELEMENT_TYPE_ARRAY = "Array";
        const string ELEMENT_TYPE_STRING = "String";

        private bool m_FormatOutput;
        private string m_sIndentationString;

        public OptionStorageXML(): this(false)
        {}

        public OptionStorageXML(bool TheFormatOutput): this(TheFormatOutput, "  ")
        {}

        public OptionStorageXML(bool TheFormatOutput, string TheIndentationString)
        {
            m_FormatOutput = TheFormatOutput;
            m_sIndentationString = TheIndentationString;
        }

        /// <summary>
        /// Pairs a new XML storage with the option structure; the overloads choose the indentation
        /// settings.
        /// </summary>
        public static Options Create(IBaseOptionStructure TheOptions)
        {
            return(new Options(new OptionStorageXML(), TheOptions));
        }

        public static Options Create(IBaseOptionStructure TheOptions, bool TheFormatOutput)
        {
            return(new Options(new OptionStorageXML(TheFormatOutput), TheOptions));
        }

        public static Options Create(IBaseOptionStructure TheOptions, bool TheFormatOutput, string TheIndentationString)
        {
            return(new Options(new OptionStorageXML(TheFormatOutput, TheIndentationString), TheOptions));
        }

        protected override string DataObjectToString(object TheData)
        {
            return(DataObjectToStringShared(TheData, new DataObjectToStringSettings(m_FormatOutput, m_sIndentationString)));
        }

        /// <summary>
        /// XmlWriter repeats IndentChars once per nesting level itself, so unlike the JSON storage
        /// no post-processing is needed. The writer buffers its output and must be closed before
        /// the StringWriter is read. For example, a dictionary holding Name = x becomes a Data
        /// element with Type Object, containing a Name element with Type String and text x.
        /// </summary>
        public static string DataObjectToStringShared(object TheData, DataObjectToStringSettings Settings)
        {
            XmlWriterSettings OutputSettings = new XmlWriterSettings();
            OutputSettings.ConformanceLevel = ConformanceLevel.Fragment;
            OutputSettings.Indent = Settings.FormatOutput;
            OutputSettings.IndentChars = Settings.IndentationString;
                       
            System.IO.StringWriter TheOutput = new System.IO.StringWriter();
            XmlWriter TheWriter = XmlWriter.Create(TheOutput, OutputSettings);
            WriteDataObject(TheWriter, TheData, ELEMENT_MAIN);

            TheWriter.Close();

            string TheContent = TheOutput.ToString();

            TheOutput.Close();

            return(TheContent);
        }
        /// <summary>
        /// Opens an element and adds the Type attribute when one is given. The caller must close it
        /// with WriteEndElement.
        /// </summary>
        private static void WriteStartElement(XmlWriter Writer, string ElementName, string ElementType)
        {
            Writer.WriteStartElement(ElementName);

            //Add the optional type
            if (ElementType != null)
            {
                Writer.WriteAttributeString(ATTRIBUTE_ELEMENT_TYPE, ElementType);
            }
        }

        /// <summary>
        /// Recursively writes one node named ElementName. Dictionary keys are used directly as
        /// element names, so a key that is not a valid XML name makes XmlWriter throw. A null
        /// value, or any type other than dictionary, list or string, throws with the type's name.
        /// </summary>
        private static void WriteDataObject(XmlWriter TheWriter, object TheData, string ElementName)
        {  
            if (TheData is DictionaryStringObject)            
            {
                DictionaryStringObject TheContents = (DictionaryStringObject) TheData;

                WriteStartElement(TheWriter, ElementName, ELEMENT_TYPE_OBJECT);
                
                //Write contents
                foreach(string TheKey in TheContents.Keys)
                {
                    object TheValue = TheContents[TheKey];
                    WriteDataObject(TheWriter, TheValue, TheKey);
                }

                TheWriter.WriteEndElement();
            }
            else if (TheData is ListObject)
            {
                ListObject TheContents = (ListObject) TheData;

                WriteStartElement(TheWriter, ElementName, ELEMENT_TYPE_ARRAY);
                
                //Write contents
                foreach(object TheValue in TheContents)
                {
                    WriteDataObject(TheWriter, TheValue, ELEMENT_ARRAY_ITEM);
                }

                TheWriter.WriteEndElement();
            }
            else if (TheData is string)
            {
                WriteStartElement(TheWriter, ElementName, ELEMENT_TYPE_STRING);
                TheWriter.WriteString(Conversions.ToString(TheData));
                TheWriter.WriteEndElement();
            }
            else
            {
                throw new Exception("Unknow type of data object for writing XML: " + Microsoft.VisualBasic.Information.TypeName(TheData));
            }
        }

        protected override object StringToDataObject(string TheData)
        {
            return(StringToDataObjectShared(TheData));
        }

        public static object StringToDataObjectShared(string TheData)
        {
            XmlReaderSettings InputSettings = new XmlReaderSettings();
            InputSettings.ConformanceLevel = ConformanceLevel.Fragment;

            System.IO.StringReader TheInput = new System.IO.StringReader(TheData);
            XmlReader TheReader = XmlReader.Create(TheInput, InputSettings);
            
            // The root element's name is not checked; only its Type attribute decides the result.
            object TheReturn = ReadXmlData(TheReader);
            
            TheReader.Close();
            TheInput.Close();

            return(TheReturn);
        }

        /// <summary>
        /// Expects the reader at or before an element; IsStartElement skips to the next content and
        /// checks for a start tag. The Object and Array branches read forward over children. Each
        /// child start element is read through ReadSubtree and a recursive call, and closing that
        /// subtree reader leaves the outer reader at the child's end tag, so this loop never sees
        /// grandchildren. An unknown or missing Type gives null.
        /// </summary>
        private static object ReadXmlData(XmlReader Reader)
        {
            object TheData = null;

            try
            {
                if (Reader.IsStartElement())
                {
                    string TheType = Reader.GetAttribute(ATTRIBUTE_ELEMENT_TYPE);

                    switch(TheType)
                    {
                        case ELEMENT_TYPE_OBJECT:

                            DictionaryStringObject NewDictionary = new DictionaryStringObject();

                            //Load all the elements as objects
                            while(Reader.Read())
                            {
                                if (Reader.IsStartElement())
                                {
                                    string KeyName = Reader.LocalName;
                                    XmlReader ElementReader = Reader.ReadSubtree();
                                    // A new subtree reader starts before its first node; this Read
                                    // moves it onto the child element so the recursive
                                    // IsStartElement finds it.
                                    ElementReader.Read();
                                    NewDictionary[KeyName] = ReadXmlData(ElementReader);
                                    ElementReader.Close();
                                }
                            }

                            TheData = NewDictionary;

                            break;

                        case ELEMENT_TYPE_ARRAY:

                            ListObject NewList = new ListObject(); 

                            //Load all elements as objects
                            while(Reader.Read())
                            {
                                if (Reader.IsStartElement())
                                {                                        
                                    // Item element names are not checked; every child start
                                    // element becomes the next list item in document order.
                                    XmlReader ElementReader = Reader.ReadSubtree();
                                    ElementReader.Read();
                                    NewList.Add(ReadXmlData(ElementReader));
                                    ElementReader.Close();
                                }
                            }

                            TheData = NewList;

                            break;

                        case ELEMENT_TYPE_STRING:

                            // Reads the element's text and moves past its end tag; an empty
                            // element yields an empty string.
                            TheData = Reader.ReadElementContentAsString();
                            break;

                        default:

                            TheData = null;
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                //Errores en la lectura del XML - ignorados
            }

            // An exception leaves TheData unassigned for this node, so the node reads as null.
            // Each child is read in its own call, so a failing child becomes a null entry while
            // its siblings still load.
            return(TheData);
        }
    }
}
