/*
 * Holds every setting that controls data output: an on/off switch, the transport, the payload
 * format and the send frequency. The transports are file, UDP, TCP and three Zalvimex channels;
 * the formats are CSV, JSON, XML and Zalvimex. The constructor first builds shared delimiter
 * presets and groups them into arrays by role (field, line, beginning, terminating, indentation).
 * It then creates each option with its default, handing every delimiter option the preset array
 * for its role. The caller may also pass a list of sports and a default sport id, which
 * ZalvimexSport uses to resolve the selected sport. The same file defines the authorized bot entry
 * and its list type.
 */
using System;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Every public option field is null until the constructor body assigns it, so no field may be
    /// read from a partly built instance.
    /// </summary>
    class DataOutputOption : BaseOptionObject
    {
        /// <summary>
        /// Stored from the constructor and exposed only through AllowLists; nothing else in this
        /// class reads it.
        /// </summary>
        private Boolean m_AllowLists;
        /// <summary>
        /// May be null, because both shorter constructors pass null; ZalvimexSport returns null in
        /// that case.
        /// </summary>
        private DataOutputOptionZalvimexSport[] m_oZalvimexSportOptions;

        public BooleanOption DataOutputEnabled;

        /// <summary>
        /// Only the group of fields for the selected method applies; the fields for the other
        /// methods keep their values when the method changes.
        /// </summary>
        public EnumOption<OutputMethodEnum> OutputMethod;
        public FileOption OutputMethodFileLocation;
        public StringOption OutputMethodUdpIP;
        public IntegerOption OutputMethodUdpPort;
        public DataOutputOptionDelimiter OutputMethodUdpBeginningDelimiter;
        public DataOutputOptionDelimiter OutputMethodUdpTerminatingDelimiter;
        public StringOption OutputMethodTcpIP;
        public IntegerOption OutputMethodTcpPort;
        public DataOutputOptionDelimiter OutputMethodTcpBeginningDelimiter;
        public DataOutputOptionDelimiter OutputMethodTcpTerminatingDelimiter;
        /// <summary>
        /// The username, password, authorized bot list and selected bot number all belong to the
        /// ZalvimexNetwork method.
        /// </summary>
        public StringOption OutputMethodZalvimexNetworkUsername;
        public StringOption OutputMethodZalvimexNetworkPassword;
        public DataOutputOptionAuthorizedBotList OutputMethodZalvimexNetworkAuthorizedBots;
        public StringOption OutputMethodZalvimexNetworkSelectedBotNumber;
        public StringOption OutputMethodZalvimexSerialComPort;
        public StringOption OutputMethodZalvimexLocalIP;
        public IntegerOption OutputMethodZalvimexLocalPort;

        public EnumOption<OutputFormatEnum> OutputFormat;
        public BooleanOption OutputFormatCsvIncludeColumnHeaderRow;
        public EnumOption<OutputFormatCsvListRepresentationEnum> OutputFormatCsvListRepresentation;
        public DataOutputOptionDelimiter OutputFormatCsvFieldDelimiter;
        public DataOutputOptionDelimiter OutputFormatCsvLineDelimiter;
        public BooleanOption OutputFormatJsonFormatted;
        public DataOutputOptionDelimiter OutputFormatJsonFormattingIndentationCharacter;
        public BooleanOption OutputFormatXmlFormatted;
        public DataOutputOptionDelimiter OutputFormatXmlFormattingIndentationCharacter;
        /// <summary>
        /// Holds a sport Id, which ZalvimexSport compares against the Id of each entry in
        /// m_oZalvimexSportOptions.
        /// </summary>
        public StringOption OutputFormatZalvimexSportId;

        public EnumOption<OutputFrequencyEnum> OutputFrequency;
        /// <summary>
        /// The interval used when OutputFrequency is Periodic; it defaults to one second (see the
        /// constructor).
        /// </summary>
        public TimeSpanOption OutputFrequencyPeriodicDuration;

        public enum OutputMethodEnum
        {
            File,
            Udp,
            Tcp,
            ZalvimexNetwork,
            ZalvimexSerial,
            ZalvimexLocal,
        }

        public enum OutputFormatEnum
        {
            Csv,
            Json,
            Xml,
            Zalvimex,
        }

        public enum OutputFormatCsvListRepresentationEnum
        {
            Columns,
            Rows,
        }

        public enum OutputFrequencyEnum
        {
            DataChange,
            Periodic,
        }

        #region "Common Delimiters"
        /// <summary>
        /// These are instance fields, so every DataOutputOption builds its own presets; field
        /// initializers run before the constructor body, so the presets already exist when the role
        /// arrays below refer to them.
        /// </summary>
        private DataOutputOptionDelimiterCommon m_oCommonCharacterCrLf = new DataOutputOptionDelimiterCommon("crlf", "Newline (CR LF)", "\r\n");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterCr = new DataOutputOptionDelimiterCommon("cr", "Carriage Return", "\r");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterLf = new DataOutputOptionDelimiterCommon("lf", "Line Feed", "\n");
        /// <summary>
        /// The trailing numbers on these lines are the character codes that StringToCodes produces
        /// for each single-character string.
        /// </summary>
        private DataOutputOptionDelimiterCommon m_oCommonCharacterComma = new DataOutputOptionDelimiterCommon("comma", "Comma (,)", ","); //44
        private DataOutputOptionDelimiterCommon m_oCommonCharacterTab = new DataOutputOptionDelimiterCommon("tab", "Tab", "\t");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSemicolon = new DataOutputOptionDelimiterCommon("semicolon", "Semicolon (;)", ";"); //59
        private DataOutputOptionDelimiterCommon m_oCommonCharacterColon = new DataOutputOptionDelimiterCommon("colon", "Colon (:)", ":"); //58
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSpace = new DataOutputOptionDelimiterCommon("space", "Space ( )", " "); //32
        private DataOutputOptionDelimiterCommon m_oCommonCharacterPipe = new DataOutputOptionDelimiterCommon("pipe", "Pipe (|)", "|"); //124
        private DataOutputOptionDelimiterCommon m_oCommonCharacterPeriod = new DataOutputOptionDelimiterCommon("period", "Period (.)", ".");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterTilde = new DataOutputOptionDelimiterCommon("tilde", "Tilde (~)", "~"); //126

        /// <summary>
        /// These control-character presets are built from code arrays directly, not from strings,
        /// so StringToCodes is not involved.
        /// </summary>
        private DataOutputOptionDelimiterCommon m_oCommonCharacterNull = new DataOutputOptionDelimiterCommon("null", "Null (Character 0)", new int[] { 0 });
        private DataOutputOptionDelimiterCommon m_oCommonCharacterStartOfHeading = new DataOutputOptionDelimiterCommon("soh", "SOH (Character 1)", new int[] { 1 });
        private DataOutputOptionDelimiterCommon m_oCommonCharacterStartOfText = new DataOutputOptionDelimiterCommon("stx", "STX (Character 2)", new int[] { 2 });
        private DataOutputOptionDelimiterCommon m_oCommonCharacterEndOfText = new DataOutputOptionDelimiterCommon("etx", "ETX (Character 3)", new int[] { 3 });
        private DataOutputOptionDelimiterCommon m_oCommonCharacterEndOfTransmission = new DataOutputOptionDelimiterCommon("eot", "EOT (Character 4)", new int[] { 4 });

        /// <summary>
        /// The multi-space presets appear only in the indentation list.
        /// </summary>
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSpace2 = new DataOutputOptionDelimiterCommon("space2", "2 Spaces (  )", "  ");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSpace3 = new DataOutputOptionDelimiterCommon("space3", "3 Spaces (   )", "   ");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSpace4 = new DataOutputOptionDelimiterCommon("space4", "4 Spaces (    )", "    ");
        private DataOutputOptionDelimiterCommon m_oCommonCharacterSpace5 = new DataOutputOptionDelimiterCommon("space5", "5 Spaces (     )", "     ");

        /// <summary>
        /// One preset object can sit in several role arrays; for example CrLf is in both the line
        /// and the terminating lists.
        /// </summary>
        private DataOutputOptionDelimiterCommon[] m_oCommonFieldDelimiters;
        private DataOutputOptionDelimiterCommon[] m_oCommonLineDelimiters;
        private DataOutputOptionDelimiterCommon[] m_oCommonBeginningDelimiters;
        private DataOutputOptionDelimiterCommon[] m_oCommonTerminatingDelimiters;
        private DataOutputOptionDelimiterCommon[] m_oCommonIndentationCharacters;
        #endregion

        /// <summary>
        /// The constructors chain: the parameterless form means AllowLists true, then no sport list
        /// and an empty default sport id.
        /// </summary>
        public DataOutputOption() : this(true) { }
        public DataOutputOption(Boolean AllowLists) : this(AllowLists, null, "") { }
        public DataOutputOption(Boolean AllowLists, DataOutputOptionZalvimexSport[] ZalvimexSportOptions, String DefaultZalvimexSportId)
        {
            // Each delimiter option copies its array in this order, and CommonOptions returns the
            // presets in the same order.
            m_oCommonFieldDelimiters = new DataOutputOptionDelimiterCommon[]
            {
                m_oCommonCharacterComma,
                m_oCommonCharacterTab,
                m_oCommonCharacterSemicolon,
                m_oCommonCharacterColon,
                m_oCommonCharacterSpace,
                m_oCommonCharacterPipe,
                m_oCommonCharacterPeriod,
                m_oCommonCharacterTilde,
            };
            m_oCommonLineDelimiters = new DataOutputOptionDelimiterCommon[]
            {
                m_oCommonCharacterCrLf,
                m_oCommonCharacterCr,
                m_oCommonCharacterLf,
            };
            // The beginning delimiters offer only SOH, STX and null.
            m_oCommonBeginningDelimiters = new DataOutputOptionDelimiterCommon[]
            {
                m_oCommonCharacterStartOfHeading,
                m_oCommonCharacterStartOfText,
                m_oCommonCharacterNull,
            };
            // The terminating delimiters offer the three line endings plus ETX, EOT and null.
            m_oCommonTerminatingDelimiters = new DataOutputOptionDelimiterCommon[]
            {
                m_oCommonCharacterCrLf,
                m_oCommonCharacterCr,
                m_oCommonCharacterLf,
                m_oCommonCharacterEndOfText,
                m_oCommonCharacterEndOfTransmission,
                m_oCommonCharacterNull,
            };
            m_oCommonIndentationCharacters = new DataOutputOptionDelimiterCommon[]
            {
                m_oCommonCharacterTab,
                m_oCommonCharacterSpace,
                m_oCommonCharacterSpace2,
                m_oCommonCharacterSpace3,
                m_oCommonCharacterSpace4,
                m_oCommonCharacterSpace5,
            };

            DataOutputEnabled = new BooleanOption(false);

            OutputMethod = new EnumOption<OutputMethodEnum>(OutputMethodEnum.File);
            OutputMethodFileLocation = new FileOption();
            OutputMethodUdpIP = new StringOption();
            OutputMethodUdpPort = new IntegerOption(8080);
            // The beginning delimiter allows None and starts as None, but its CommonId is preset
            // to STX, so switching the type to Common yields STX at once; the terminating
            // delimiter disallows None and defaults to Common ETX.
            OutputMethodUdpBeginningDelimiter = new DataOutputOptionDelimiter(true, m_oCommonBeginningDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.None, m_oCommonCharacterStartOfText.Id);
            OutputMethodUdpTerminatingDelimiter = new DataOutputOptionDelimiter(false, m_oCommonTerminatingDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterEndOfText.Id);
            OutputMethodTcpIP = new StringOption();
            OutputMethodTcpPort = new IntegerOption(8080);
            OutputMethodTcpBeginningDelimiter = new DataOutputOptionDelimiter(true, m_oCommonBeginningDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.None, m_oCommonCharacterStartOfText.Id);
            OutputMethodTcpTerminatingDelimiter = new DataOutputOptionDelimiter(false, m_oCommonTerminatingDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterEndOfText.Id);
            OutputMethodZalvimexNetworkUsername = new StringOption();
            // Only the password is flagged StoreEncrypted; the username is a plain StringOption.
            OutputMethodZalvimexNetworkPassword = new StringOption() { StoreEncrypted = true };
            OutputMethodZalvimexNetworkAuthorizedBots = new DataOutputOptionAuthorizedBotList();
            OutputMethodZalvimexNetworkSelectedBotNumber = new StringOption();
            OutputMethodZalvimexSerialComPort = new StringOption();
            OutputMethodZalvimexLocalIP = new StringOption();
            // The three port options default to 8080, 8080 and 1405.
            OutputMethodZalvimexLocalPort = new IntegerOption(1405);

            OutputFormat = new EnumOption<OutputFormatEnum>(OutputFormatEnum.Csv);
            OutputFormatCsvIncludeColumnHeaderRow = new BooleanOption(true);
            OutputFormatCsvListRepresentation = new EnumOption<OutputFormatCsvListRepresentationEnum>(OutputFormatCsvListRepresentationEnum.Columns);
            // The CSV field and line delimiters disallow None and default to comma and CR LF.
            OutputFormatCsvFieldDelimiter = new DataOutputOptionDelimiter(false, m_oCommonFieldDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterComma.Id);
            OutputFormatCsvLineDelimiter = new DataOutputOptionDelimiter(false, m_oCommonLineDelimiters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterCrLf.Id);
            OutputFormatJsonFormatted = new BooleanOption(false);
            // JSON and XML indentation allow None and default to Common tab, while their
            // ...Formatted flags start false.
            OutputFormatJsonFormattingIndentationCharacter = new DataOutputOptionDelimiter(true, m_oCommonIndentationCharacters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterTab.Id);
            OutputFormatXmlFormatted = new BooleanOption(false);
            OutputFormatXmlFormattingIndentationCharacter = new DataOutputOptionDelimiter(true, m_oCommonIndentationCharacters, DataOutputOptionDelimiter.DelimiterTypeEnum.Common, m_oCommonCharacterTab.Id);

            OutputFrequency = new EnumOption<OutputFrequencyEnum>(OutputFrequencyEnum.DataChange);
            OutputFrequencyPeriodicDuration = new TimeSpanOption(new TimeSpan(0, 0, 1));

            // The sport array is stored as the same array reference the caller passed, so later
            // changes to that array show through ZalvimexSportOptions.
            m_AllowLists = AllowLists;
            m_oZalvimexSportOptions = ZalvimexSportOptions;
            // The default id becomes this option's DefaultValue, which ZalvimexSport uses as its
            // fallback.
            OutputFormatZalvimexSportId = new StringOption(DefaultZalvimexSportId);
        }

        #region "Methods and Properties"
        public Boolean AllowLists
        {
            get { return m_AllowLists; }
        }

        public DataOutputOptionZalvimexSport[] ZalvimexSportOptions
        {
            get { return m_oZalvimexSportOptions; }
        }

        /// <summary>
        /// Resolves the selected sport in two passes: first by the current id, then by the default
        /// id. Example: for sports {A, B}, Value "C" and DefaultValue "B", the result is B; if
        /// neither id matches, the result is null.
        /// </summary>
        public DataOutputOptionZalvimexSport ZalvimexSport
        {
            get
            {
                if (m_oZalvimexSportOptions == null) return null;

                // A linear scan, so with duplicate Ids the first match wins.
                foreach (DataOutputOptionZalvimexSport oSport in m_oZalvimexSportOptions)
                {
                    if (oSport.Id == OutputFormatZalvimexSportId.Value) return oSport;
                }
                foreach (DataOutputOptionZalvimexSport oSport in m_oZalvimexSportOptions)
                {
                    if (oSport.Id == OutputFormatZalvimexSportId.DefaultValue) return oSport;
                }

                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// An authorized bot holds a single string option, its bot number.
    /// </summary>
    class DataOutputOptionAuthorizedBot : BaseOptionObject
    {
        public StringOption BotNumber;

        public DataOutputOptionAuthorizedBot()
        {
            BotNumber = new StringOption();
        }

        #region "Methods and Properties"
        public String BotNumberAsString
        {
            get { return BotNumber.Value; }
        }

        /// <summary>
        /// Name returns the same value as BotNumberAsString, so the bot number also serves as the
        /// display name.
        /// </summary>
        public String Name
        {
            get { return BotNumber.Value; }
        }
        #endregion
    }

    /// <summary>
    /// A list of authorized bots that uses the base parameterless constructor, so it gets no
    /// default-list delegate.
    /// </summary>
    class DataOutputOptionAuthorizedBotList : BaseOptionList<DataOutputOptionAuthorizedBot>
    {
        public DataOutputOptionAuthorizedBotList() : base() { }
    }
}
