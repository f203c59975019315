namespace GALRARIX.DataOutput.My
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
    {
        
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        
        public MySettings()
        {
        }
        
        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace GALRARIX.DataOutput
{
    internal class OptionDictionary<ValueType> : GALRARIX.OptionsModular.BaseOptionObject
    {
        private System.Collections.Generic.Dictionary<string, ValueType> m_oDictionary;

        public OptionDictionary()
            : base()
        {
            m_oDictionary=new System.Collections.Generic.Dictionary<string, ValueType>();
        }

        public void Add(string Key,ValueType Value)
        {
            m_oDictionary.Add(Key, Value);
        }

        public bool Remove(string Key)
        {
            return m_oDictionary.Remove(Key);
        }

        public bool ContainsKey(string Key)
        {
            return m_oDictionary.ContainsKey(Key);
        }

        public void Clear()
        {
            m_oDictionary.Clear();
        }

        public ValueType this[string Key]
        {
            get
            {
                return m_oDictionary[Key];
            }
            set
            {
                m_oDictionary[Key] = value;
            }
        }

        public System.Collections.Generic.Dictionary<string,ValueType>.KeyCollection Keys()
        {
            return m_oDictionary.Keys;
        }

        public System.Collections.Generic.Dictionary<string,ValueType>.ValueCollection Values()
        {
            return m_oDictionary.Values;
        }

        public int Count()
        {
            return m_oDictionary.Count;
        }

        protected override GALRARIX.OptionsModular.DictionaryStringObject SerializeToDictionary()
        {
            GALRARIX.OptionsModular.DictionaryStringObject oDictionary = new GALRARIX.OptionsModular.DictionaryStringObject();

            foreach (string sKey in m_oDictionary.Keys)
            {
                ValueType oValue = m_oDictionary[sKey];

                if (oValue is GALRARIX.OptionsModular.IBaseOptionItem)
                {
                    oDictionary[sKey] = ((GALRARIX.OptionsModular.IBaseOptionItem)oValue).Serialize();
                }
            }

            return oDictionary;
        }

        protected override void DeserializeFromDictionary(GALRARIX.OptionsModular.DictionaryStringObject TheValue)
        {
            throw new System.Exception("Cannot deserialize to OptionDictionary.");
        }

        public override void SetValueToDefault()
        {
            m_oDictionary.Clear();
        }

        public override GALRARIX.OptionsModular.ObjectField[] GetOptionsFields()
        {
            System.Collections.Generic.List<GALRARIX.OptionsModular.ObjectField> oFields=new System.Collections.Generic.List<GALRARIX.OptionsModular.ObjectField>();

            foreach (string sKey in m_oDictionary.Keys)
            {
                oFields.Add(new GALRARIX.OptionsModular.ObjectField(sKey,m_oDictionary[sKey]));
            }

            return oFields.ToArray();
        }
    }
}
namespace GALRARIX.DataOutput
{
    internal class OptionsCache
    {
        private GALRARIX.OptionsModular.DataOutputOption m_oOptions;
        private System.Collections.Generic.Dictionary<string,string> m_oDelimiterCache;

        public OptionsCache(GALRARIX.OptionsModular.DataOutputOption TheOptions)
        {
            m_oDelimiterCache=new System.Collections.Generic.Dictionary<string, string>();

            m_oOptions=TheOptions;
        }

        public string OutputFormatCsvFieldDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputFormatCsvFieldDelimiter",m_oOptions.OutputFormatCsvFieldDelimiter);
            }
        }

        public string OutputFormatCsvLineDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputFormatCsvLineDelimiter",m_oOptions.OutputFormatCsvLineDelimiter);
            }
        }

        public string OutputFormatJsonFormattingIndentationCharacter
        {
            get
            {
                return GetDelimiterByName("OutputFormatJsonFormattingIndentationCharacter",m_oOptions.OutputFormatJsonFormattingIndentationCharacter);
            }
        }

        public string OutputFormatXmlFormattingIndentationCharacter
        {
            get
            {
                return GetDelimiterByName("OutputFormatXmlFormattingIndentationCharacter",m_oOptions.OutputFormatXmlFormattingIndentationCharacter);
            }
        }

        public string OutputMethodUdpBeginningDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputMethodUdpBeginningDelimiter",m_oOptions.OutputMethodUdpBeginningDelimiter);
            }
        }

        public string OutputMethodUdpTerminatingDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputMethodUdpTerminatingDelimiter",m_oOptions.OutputMethodUdpTerminatingDelimiter);
            }
        }

        public string OutputMethodTcpBeginningDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputMethodTcpBeginningDelimiter",m_oOptions.OutputMethodTcpBeginningDelimiter);
            }
        }

        public string OutputMethodTcpTerminatingDelimiter
        {
            get
            {
                return GetDelimiterByName("OutputMethodTcpTerminatingDelimiter",m_oOptions.OutputMethodTcpTerminatingDelimiter);
            }
        }

        private string GetDelimiterByName(string TheName,GALRARIX.OptionsModular.DataOutputOptionDelimiter TheDelimiter)
        {
            string sValue = null;

            if (!(m_oDelimiterCache.TryGetValue(TheName,out sValue)))
            {
                sValue=TheDelimiter.SelectedAsString;

                m_oDelimiterCache[TheName]=sValue;
            }

            return sValue;
        }
    }
}
namespace GALRARIX.FormatterComponentsGeneric.My
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        public MyApplication()
        {
        }
    }
}

namespace GALRARIX.FormatterComponentsGeneric.My
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }
}

namespace GALRARIX.FormatterComponentsGeneric.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MyProject
    {
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyComputer>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::GALRARIX.FormatterComponentsGeneric.My.MyComputer Computer
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyApplication>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::GALRARIX.FormatterComponentsGeneric.My.MyApplication Application
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.FormatterComponentsGeneric.My.MyProject.MyWebServices>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::GALRARIX.FormatterComponentsGeneric.My.MyProject.MyWebServices WebServices
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType()
            {
                return typeof(global::GALRARIX.FormatterComponentsGeneric.My.MyProject.MyWebServices);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if ((instance == null))
                {
                    return new T();
                }
                else
                {
                    return instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            
            private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
                        : 
                    base()
            {
                this.m_Context = new global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            
            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    T Value = this.m_Context.Value;
                    if ((Value == null))
                    {
                        Value = new T();
                        this.m_Context.Value = Value;
                    }
                    return Value;
                }
            }
        }
    }
}

namespace GALRARIX.FormatterComponentsGeneric.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
    {
        
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        
        public MySettings()
        {
        }
        
        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace GALRARIX.HttpConnection.My
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MyApplication()
        {
        }
    }
}

namespace GALRARIX.HttpConnection.My
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }
}

namespace GALRARIX.HttpConnection.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MyProject
    {
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyComputer>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::GALRARIX.HttpConnection.My.MyComputer Computer
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyApplication>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::GALRARIX.HttpConnection.My.MyApplication Application
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<global::GALRARIX.HttpConnection.My.MyProject.MyWebServices>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::GALRARIX.HttpConnection.My.MyProject.MyWebServices WebServices
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType()
            {
                return typeof(global::GALRARIX.HttpConnection.My.MyProject.MyWebServices);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if ((instance == null))
                {
                    return new T();
                }
                else
                {
                    return instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            
            private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
                        : 
                    base()
            {
                this.m_Context = new global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            
            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    T Value = this.m_Context.Value;
                    if ((Value == null))
                    {
                        Value = new T();
                        this.m_Context.Value = Value;
                    }
                    return Value;
                }
            }
        }
    }
}
