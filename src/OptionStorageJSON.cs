/*
 * Converts between JSON text and the option data tree of DictionaryStringObject, ListObject and
 * string values. Reading parses the text with Json.NET and walks the resulting tokens recursively:
 * objects become dictionaries, arrays become lists, and every scalar becomes its string form.
 * Writing serializes the tree with Json.NET at one tab per indent level, then replaces those
 * leading tabs with the configured indentation string. The instance overrides pass the formatting
 * and indentation captured at construction to the static shared methods, which can also be called
 * without an instance.
 */
using System;

using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.VisualBasic;

namespace GALRARIX.OptionsModular
{
    class OptionStorageJSON: BaseOptionStorageString
    {
        /// <summary>
        /// Bundles the formatting and indentation for the static DataObjectToStringShared. The
        /// defaults are Formatting.None and two spaces, so the parameterless form produces
        /// single-line JSON.
        /// </summary>
        public class DataObjectToStringSettings
        {
            private Formatting m_oFormatting;
            private string m_sIndentationString;

            public DataObjectToStringSettings(): this(Formatting.None)
            {}
            
            public DataObjectToStringSettings(Formatting TheFormatting): this(TheFormatting, "  ")
            {}

            public DataObjectToStringSettings(Formatting TheFormatting, string TheIndentationString)
            {
                m_oFormatting = TheFormatting;
                m_sIndentationString = TheIndentationString;
            }

            public Formatting Formatting
            {
                get { return m_oFormatting; }
                set { m_oFormatting = value; }
            }

            public string IndentationString
            {
                get { return m_sIndentationString; }
                set { m_sIndentationString = value; }
            }
        }

        private Formatting m_oFormatting;
        private string m_sIndentationString;

        public OptionStorageJSON(): this(Formatting.None)
        {}

        public OptionStorageJSON(Formatting TheFormatting): this(TheFormatting, "  ")
        {}

        /// <summary>
        /// These values are wrapped into a fresh settings object on every write. The shorter
        /// constructors default to Formatting.None and two spaces.
        /// </summary>
        public OptionStorageJSON(Formatting TheFormatting, string TheIndentationString)
        {
            m_oFormatting = TheFormatting;
            m_sIndentationString = TheIndentationString;
        }

        /// <summary>
        /// Pairs a new JSON storage with the given option structure in an Options object. The
        /// overloads differ only in which constructor supplies the output settings.
        /// </summary>
        public static Options Create(IBaseOptionStructure TheOptions)
        {
            return(new Options(new OptionStorageJSON(), TheOptions));
        }

        public static Options Create(IBaseOptionStructure TheOptions, Formatting TheFormatting)
        {
            return(new Options(new OptionStorageJSON(TheFormatting), TheOptions));
        }

        public static Options Create(IBaseOptionStructure TheOptions, Formatting TheFormatting, string TheIndentationString)
        {
            return(new Options(new OptionStorageJSON(TheFormatting, TheIndentationString), TheOptions));
        }

        protected override object StringToDataObject(string TheData)
        {
            return(StringToDataObjectShared(TheData));
        }
        public static object StringToDataObjectShared(string TheData)
        {
            object TheObject = JsonConvert.DeserializeObject(TheData);
            return(ConvertObjectToData(TheObject));
        }

        /// <summary>
        /// Maps each Json.NET token to the tree by recursion. Scalar types are not kept: a JSON
        /// number 5 comes back as the string "5", so a reloaded tree holds only strings at its
        /// leaves. If the parser returns null, the result is null. Any other token type throws with
        /// the type's name.
        /// </summary>
        private static object ConvertObjectToData(object TheObject)
        {
            if (TheObject == null)
            {
                return(null);
            }
            else if (TheObject is JObject)
            {
                JObject AsObject = (JObject)(TheObject);
                DictionaryStringObject NewDict = new DictionaryStringObject();

                foreach(var pair in AsObject)
                {    
                    NewDict[pair.Key] = ConvertObjectToData(pair.Value);
                }

                return(NewDict);
            }
            else if (TheObject is JArray)
            {
                JArray AsArray = (JArray)(TheObject);
                ListObject NewList = new ListObject();

                foreach (JToken token in AsArray)
                {
                    NewList.Add(ConvertObjectToData(token));
                }

                return(NewList);
            }
            else if (TheObject is JValue)
            {
                JValue AsValue = (JValue)(TheObject);
                return(AsValue.ToString());
            }

            throw new Exception("Unable to convert object to data for type " + Microsoft.VisualBasic.Information.TypeName(TheObject) + ".");
        }

        /// <summary>
        /// Wraps the instance's formatting and indentation in a settings object for the shared
        /// static writer.
        /// </summary>
        protected override string DataObjectToString(object TheData)
        {
            return(DataObjectToStringShared(TheData, new DataObjectToStringSettings(m_oFormatting, m_sIndentationString)));
        }

        public static string DataObjectToStringShared(object TheData, DataObjectToStringSettings Settings)
        {
            System.IO.StringWriter TheOutput = new System.IO.StringWriter();
            JsonTextWriter TheWriter = new JsonTextWriter(TheOutput);
            JsonSerializerSettings TheSettings = new JsonSerializerSettings();
            TheSettings.Formatting = Settings.Formatting;
            JsonSerializer TheSerializer = JsonSerializer.Create(TheSettings);

            // Indents with exactly one tab per nesting level so the later replacement can count
            // levels. JSON escapes tabs inside string values, so every raw tab at the start of a
            // line is indentation. With Formatting.None no line breaks or indents are written, and
            // the replacement finds nothing.
            TheWriter.Indentation = 1;
            TheWriter.IndentChar = '\t';

            TheSerializer.Serialize(TheWriter, TheData);

            // Closing the writer flushes its buffered output into the StringWriter before that
            // text is read.
            TheWriter.Close();
            TheOutput.Close();

            string TheContent = TheOutput.ToString();

            //Instead of use numbers of tabs, use the indentation string
            TheContent = Regex.Replace(TheContent, "^\\t+", 
                delegate(Match match) 
                {
                    // Multiline mode makes ^ match after every newline. Each leading tab becomes
                    // one copy of IndentationString, so a line at depth 2 with the default
                    // two-space string starts with four spaces.
                    return(Strings.Replace(match.Value, "\t", Settings.IndentationString));
                },
                RegexOptions.Multiline);

            return(TheContent);
        }
    }
}
