/*
 * Collects the scoreboard items that expose output state and sends their current values to one
 * selected destination, driven by property setters, item state-change events and Windows Forms
 * timers. Enabled and Options feed UpdateRunning, which starts output once on the transition to
 * running and tears every destination down on the way out. Each output goes through OutputData.
 * The File, Udp and Tcp methods build a DataOption and format it as CSV, JSON or XML text. The
 * three Zalvimex methods instead pull ready-made data from the ZalvimexDataNeeded event. Before
 * each send, every method other than the selected one is stopped, and failed writes or connections
 * are retried by per-method timers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using GALRARIX.NetworkConnection;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using GALRARIX.Zalvimex;
using GALRARIX.UdpMessaging;
using NoticeLog;

namespace GALRARIX.DataOutput
{
    /// <summary>
    /// Nothing is output until Enabled is true, Options is non-null and its DataOutputEnabled is
    /// true; CalculateRunning checks all three.
    /// </summary>
    class DataOutput
    {
        #region properties
        private ScoreboardItemContainer _m_oScoreboardItemContainer;
        /// <summary>
        /// Moves the ScoreboardItemAdded subscription from the old container to the new one. Items
        /// added later are picked up, and a replaced container stops calling back. Every wrapped
        /// timer and client below uses the same rewiring pattern, so assigning null also unhooks
        /// its handlers.
        /// </summary>
        private ScoreboardItemContainer m_oScoreboardItemContainer
        {
            get { return _m_oScoreboardItemContainer; }
            set
            {
                if (_m_oScoreboardItemContainer != null)
                    _m_oScoreboardItemContainer.ScoreboardItemAdded -= m_oScoreboardItemContainer_ScoreboardItemAdded;

                _m_oScoreboardItemContainer = value;

                if (_m_oScoreboardItemContainer != null)
                    _m_oScoreboardItemContainer.ScoreboardItemAdded += m_oScoreboardItemContainer_ScoreboardItemAdded;
            }
        }

        /// <summary>
        /// Copied into the Scoreboard field of every built DataOption.
        /// </summary>
        private string m_sScoreboard = "";
        /// <summary>
        /// When null, the Version field keeps its default and the network sender is given no
        /// version.
        /// </summary>
        private Version m_oVersion = null;
        private NoticeLogger m_oNoticeLogger;
        /// <summary>
        /// Keyed by item name, so AddScoreboardDataOutputItem can reject a different item that
        /// reuses an existing name.
        /// </summary>
        private Dictionary<string, IScoreboardDataOutputItem> m_oScoreboardDataOutputItems = new Dictionary<string, IScoreboardDataOutputItem>();
        /// <summary>
        /// Holds items in the order they were added. BuildData walks this list, so it fixes the
        /// order in which fields are written.
        /// </summary>
        private List<IScoreboardDataOutputItem> m_oScoreboardDataOutputItemList = new List<IScoreboardDataOutputItem>();
        private DataOutputOption m_oOptions;
        /// <summary>
        /// Rebuilt every time Options is assigned. Supplies the CSV, UDP and TCP delimiters and the
        /// JSON/XML indentation characters used during formatting.
        /// </summary>
        private OptionsCache m_oOptionsCache;

        /// <summary>
        /// Set by the Options setter and cleared by the next CheckData, so the debugger-only
        /// serialization check runs once per options change.
        /// </summary>
        private bool m_HaveNewOptions = false;
        private bool m_Enabled = false;
        /// <summary>
        /// Derived state; it changes only inside UpdateRunning, which starts or stops output on
        /// each transition.
        /// </summary>
        private bool m_Running = false;

        /// <summary>
        /// Latest formatted text for the File method. A retry writes whatever is here at tick time,
        /// so a retry after newer data arrives writes the newer data.
        /// </summary>
        private string m_sFileWriteData = null;
        /// <summary>
        /// Lets FileWriteAttempt reset the failure count when the configured path changes.
        /// </summary>
        private string m_sFilePathPrev = "";
        private System.Windows.Forms.Timer _m_oFileWriteReattemptTimer;
        private System.Windows.Forms.Timer m_oFileWriteReattemptTimer
        {
            get { return _m_oFileWriteReattemptTimer; }
            set
            {
                if (_m_oFileWriteReattemptTimer != null)
                    _m_oFileWriteReattemptTimer.Tick -= m_oFileWriteReattemptTimer_Tick;

                _m_oFileWriteReattemptTimer = value;

                if (_m_oFileWriteReattemptTimer != null)
                    _m_oFileWriteReattemptTimer.Tick += m_oFileWriteReattemptTimer_Tick;
            }
        }
        /// <summary>
        /// Consecutive file write failures, capped at 1,000,000,000. FileWriteAttempt uses it to
        /// pick the retry interval and the notice level.
        /// </summary>
        private long m_lFileWriteReattemptCount = 0;

        /// <summary>
        /// Created on the first UDP send, bound to any local address on port 0, and discarded by
        /// StopMethodUdp.
        /// </summary>
        private UdpMessenger m_oUdpClient;

        private NetClient _m_oTcpClient;
        private NetClient m_oTcpClient
        {
            get { return _m_oTcpClient; }
            set
            {
                if (_m_oTcpClient != null)
                {
                    _m_oTcpClient.Disonnected -= m_oTcpClient_Disonnected;
                    _m_oTcpClient.ConnectFailed -= m_oTcpClient_ConnectFailed;
                    _m_oTcpClient.Connected -= m_oTcpClient_Connected;
                }

                _m_oTcpClient = value;

                if (_m_oTcpClient != null)
                {
                    _m_oTcpClient.Disonnected += m_oTcpClient_Disonnected;
                    _m_oTcpClient.ConnectFailed += m_oTcpClient_ConnectFailed;
                    _m_oTcpClient.Connected += m_oTcpClient_Connected;
                }
            }
        }
        /// <summary>
        /// Most recent framed TCP message. It is overwritten on every output and sent when
        /// Connected fires, so a reconnect delivers the newest data rather than a queue.
        /// </summary>
        private string m_sTcpMessageToSendOnConnect = null;
        /// <summary>
        /// Endpoint the current TcpClient was connected with. It is compared against the options to
        /// detect an IP or port change.
        /// </summary>
        private string m_sTcpConnectionIp;
        private int m_iTcpConnectionPort;
        /// <summary>
        /// True between starting Connect and receiving Connected, ConnectFailed or Disonnected. It
        /// keeps OutputDataToMethod from starting a second connect while one is pending.
        /// </summary>
        private bool m_TcpConnecting = false;
        private System.Windows.Forms.Timer _m_oTcpConnectReattemptTimer;
        private System.Windows.Forms.Timer m_oTcpConnectReattemptTimer
        {
            get { return _m_oTcpConnectReattemptTimer; }
            set
            {
                if (_m_oTcpConnectReattemptTimer != null)
                    _m_oTcpConnectReattemptTimer.Tick -= m_oTcpConnectReattemptTimer_Tick;

                _m_oTcpConnectReattemptTimer = value;

                if (_m_oTcpConnectReattemptTimer != null)
                    _m_oTcpConnectReattemptTimer.Tick += m_oTcpConnectReattemptTimer_Tick;
            }
        }
        /// <summary>
        /// Incremented on each failed connect (capped like the file counter) and reset on connect
        /// or stop. The TCP retry interval is fixed at one second regardless.
        /// </summary>
        private long m_lTcpConnectReattemptCount = 0;

        private ZalvimexNetworkDataSender _m_oZalvimexNetwork;
        private ZalvimexNetworkDataSender m_oZalvimexNetwork
        {
            get { return _m_oZalvimexNetwork; }
            set
            {
                if (_m_oZalvimexNetwork != null)
                {
                    _m_oZalvimexNetwork.ErrorOccurred -= m_oZalvimexNetwork_ErrorOccurred;
                    _m_oZalvimexNetwork.Disconnected -= m_oZalvimexNetwork_Disconnected;
                }

                _m_oZalvimexNetwork = value;

                if (_m_oZalvimexNetwork != null)
                {
                    _m_oZalvimexNetwork.ErrorOccurred += m_oZalvimexNetwork_ErrorOccurred;
                    _m_oZalvimexNetwork.Disconnected += m_oZalvimexNetwork_Disconnected;
                }
            }
        }
        private ZalvimexSerial _m_oZalvimexSerial;
        private ZalvimexSerial m_oZalvimexSerial
        {
            get { return _m_oZalvimexSerial; }
            set
            {
                if (_m_oZalvimexSerial != null)
                    _m_oZalvimexSerial.ErrorOccurred -= m_oZalvimexSerial_ErrorOccurred;

                _m_oZalvimexSerial = value;

                if (_m_oZalvimexSerial != null)
                    _m_oZalvimexSerial.ErrorOccurred += m_oZalvimexSerial_ErrorOccurred;
            }
        }
        private ZalvimexLocalDataSender _m_oZalvimexLocal;
        private ZalvimexLocalDataSender m_oZalvimexLocal
        {
            get { return _m_oZalvimexLocal; }
            set
            {
                if (_m_oZalvimexLocal != null)
                {
                    _m_oZalvimexLocal.ErrorOccurred -= m_oZalvimexLocal_ErrorOccurred;
                    _m_oZalvimexLocal.Disconnected -= m_oZalvimexLocal_Disconnected;
                }

                _m_oZalvimexLocal = value;

                if (_m_oZalvimexLocal != null)
                {
                    _m_oZalvimexLocal.ErrorOccurred += m_oZalvimexLocal_ErrorOccurred;
                    _m_oZalvimexLocal.Disconnected += m_oZalvimexLocal_Disconnected;
                }
            }
        }
        /// <summary>
        /// Data shared by all three Zalvimex methods. Retry ticks resend this object, not freshly
        /// requested data.
        /// </summary>
        private ZalvimexScoreboardData m_oZalvimexDataToSend = null;
        /// <summary>
        /// Last data string handed to a Zalvimex sender. When the event returns the same string and
        /// the sender is unchanged, the send is skipped. This value is shared across the three
        /// Zalvimex methods.
        /// </summary>
        private string m_sZalvimexPreviousData = null;
        private System.Windows.Forms.Timer _m_oZalvimexNetworkReattemptTimer;
        private System.Windows.Forms.Timer m_oZalvimexNetworkReattemptTimer
        {
            get { return _m_oZalvimexNetworkReattemptTimer; }
            set
            {
                if (_m_oZalvimexNetworkReattemptTimer != null)
                    _m_oZalvimexNetworkReattemptTimer.Tick -= m_oZalvimexNetworkReattemptTimer_Tick;

                _m_oZalvimexNetworkReattemptTimer = value;

                if (_m_oZalvimexNetworkReattemptTimer != null)
                    _m_oZalvimexNetworkReattemptTimer.Tick += m_oZalvimexNetworkReattemptTimer_Tick;
            }
        }
        private System.Windows.Forms.Timer _m_oZalvimexSerialReattemptTimer;
        private System.Windows.Forms.Timer m_oZalvimexSerialReattemptTimer
        {
            get { return _m_oZalvimexSerialReattemptTimer; }
            set
            {
                if (_m_oZalvimexSerialReattemptTimer != null)
                    _m_oZalvimexSerialReattemptTimer.Tick -= m_oZalvimexSerialReattemptTimer_Tick;

                _m_oZalvimexSerialReattemptTimer = value;

                if (_m_oZalvimexSerialReattemptTimer != null)
                    _m_oZalvimexSerialReattemptTimer.Tick += m_oZalvimexSerialReattemptTimer_Tick;
            }
        }
        private System.Windows.Forms.Timer _m_oZalvimexLocalReattemptTimer;
        private System.Windows.Forms.Timer m_oZalvimexLocalReattemptTimer
        {
            get { return _m_oZalvimexLocalReattemptTimer; }
            set
            {
                if (_m_oZalvimexLocalReattemptTimer != null)
                    _m_oZalvimexLocalReattemptTimer.Tick -= m_oZalvimexLocalReattemptTimer_Tick;

                _m_oZalvimexLocalReattemptTimer = value;

                if (_m_oZalvimexLocalReattemptTimer != null)
                    _m_oZalvimexLocalReattemptTimer.Tick += m_oZalvimexLocalReattemptTimer_Tick;
            }
        }
        /// <summary>
        /// True only while StopMethodZalvimexSerial calls Disconnect. Errors raised during that
        /// call are logged but do not queue a reattempt.
        /// </summary>
        private bool m_ZalvimexSerialDisconnecting = false;

        private System.Windows.Forms.Timer _m_oPeriodicTimer;
        /// <summary>
        /// Exists only while running with Periodic frequency and a non-Zalvimex format; see
        /// UpdatePeriodicTimer.
        /// </summary>
        private System.Windows.Forms.Timer m_oPeriodicTimer
        {
            get { return _m_oPeriodicTimer; }
            set
            {
                if (_m_oPeriodicTimer != null)
                    _m_oPeriodicTimer.Tick -= m_oPeriodicTimer_Tick;

                _m_oPeriodicTimer = value;

                if (_m_oPeriodicTimer != null)
                    _m_oPeriodicTimer.Tick += m_oPeriodicTimer_Tick;
            }
        }

        /// <summary>
        /// Raised by each Zalvimex method to obtain the data to send. If no handler is attached, or
        /// the handler leaves Data null or empty, nothing is sent.
        /// </summary>
        public event ZalvimexDataNeededEventHandler ZalvimexDataNeeded;
        public delegate void ZalvimexDataNeededEventHandler(DataOutput sender, ZalvimexDataNeededInfo EventInfo);
        /// <summary>
        /// Handlers fill Data; DataOutput reads it after the event returns.
        /// </summary>
        public class ZalvimexDataNeededInfo
        {
            private ZalvimexScoreboardData m_oData;
            public ZalvimexScoreboardData Data
            {
                set { m_oData = value; }
                get { return m_oData; }
            }
        }

        #endregion properties

        #region organization

        /// <summary>
        /// The container must be non-null, because the loop reads ItemsReadOnly. The property
        /// setter subscribes to ScoreboardItemAdded before the existing items are registered.
        /// Output stays idle until Options and Enabled are set.
        /// </summary>
        public DataOutput(
            ScoreboardItemContainer TheScoreboardItemContainer,
            String TheScoreboard,
            Version TheVersion,
            NoticeLogger TheNoticeLogger
            )
        {
            this.m_oScoreboardItemContainer = TheScoreboardItemContainer;
            this.m_sScoreboard = TheScoreboard;
            this.m_oVersion = TheVersion;
            this.m_oNoticeLogger = TheNoticeLogger;

            foreach (IScoreboardItem ItemIter in this.m_oScoreboardItemContainer.ItemsReadOnly)
                this.ProcessScoreboardItem(ItemIter);
        }

        /// <summary>
        /// Items that do not implement IScoreboardDataOutputItem are ignored, both at construction
        /// and when added later.
        /// </summary>
        private void ProcessScoreboardItem(IScoreboardItem TheScoreboardItem)
        {
            if (TheScoreboardItem is IScoreboardDataOutputItem)
            {
                this.AddScoreboardDataOutputItem((IScoreboardDataOutputItem)TheScoreboardItem);
            }
        }

        private void m_oScoreboardItemContainer_ScoreboardItemAdded(ScoreboardItemContainer sender, IScoreboardItem NewScoreboardItem)
        {
            this.ProcessScoreboardItem(NewScoreboardItem);
        }

        /// <summary>
        /// Registers an item for output and subscribes to its StateChanged event. An item with an
        /// empty name is skipped entirely: it is never output and never triggers output.
        /// Registering a different object under an existing name throws, leaving nothing added.
        /// </summary>
        private void AddScoreboardDataOutputItem(IScoreboardDataOutputItem TheScoreboardDataOutputItem)
        {
            if (TheScoreboardDataOutputItem.Name == "")
                return;

            if (
                this.m_oScoreboardDataOutputItems.ContainsKey(TheScoreboardDataOutputItem.Name)
                && this.m_oScoreboardDataOutputItems[TheScoreboardDataOutputItem.Name] != TheScoreboardDataOutputItem
                )
                throw new Exception("The added scoreboard data output item has the same name as an existing scoreboard data output item but is different from the existing one.");

            this.m_oScoreboardDataOutputItems[TheScoreboardDataOutputItem.Name] = TheScoreboardDataOutputItem;
            this.m_oScoreboardDataOutputItemList.Add(TheScoreboardDataOutputItem);
            TheScoreboardDataOutputItem.StateChanged += IScoreboardDataOutputItem_StateChanged;
        }

        /// <summary>
        /// Triggers an immediate output for every state change when frequency is DataChange, and
        /// always for the Zalvimex format. UpdatePeriodicTimer never runs a periodic timer for that
        /// format, so state changes are its only trigger. Nothing happens without options or while
        /// not running.
        /// </summary>
        private void IScoreboardDataOutputItem_StateChanged(IScoreboardDataOutputItem sender)
        {
            if (this.m_oOptions == null)
                return;

            if (!this.m_Running)
                return;

            if (this.m_oOptions.OutputFrequency.Value == DataOutputOption.OutputFrequencyEnum.DataChange || this.m_oOptions.OutputFormat.Value == DataOutputOption.OutputFormatEnum.Zalvimex)
                this.OutputData();
        }

        /// <summary>
        /// Periodic mode rebuilds and sends the full data every interval, whether or not anything
        /// changed.
        /// </summary>
        private void m_oPeriodicTimer_Tick(object sender, EventArgs e)
        {
            this.OutputData();
        }

        /// <summary>
        /// Assigning options rebuilds the cache and flags the debug check, then re-evaluates
        /// running and the periodic timer. If output was already running and LoadOptions did not
        /// output, the setter outputs once so a new method or format takes effect at once. Example:
        /// switching File to Udp while running leaves Running true, so OutputData runs and
        /// StopMethods halts the file retries.
        /// </summary>
        public DataOutputOption Options
        {
            set
            {
                bool OutputtedData = false;
                this.m_oOptions = value;
                this.m_oOptionsCache = new OptionsCache(this.m_oOptions);

                this.m_HaveNewOptions = true;
                this.LoadOptions(ref OutputtedData);

                // Skipped when RunningStart has just output, which avoids sending twice for one
                // assignment.
                if (this.m_Running && !OutputtedData)
                    this.OutputData();
            }

            get { return this.m_oOptions; }
        }

        /// <summary>
        /// Assigning the current value returns immediately. Otherwise running is recomputed;
        /// becoming running outputs once through RunningStart.
        /// </summary>
        public bool Enabled
        {
            set
            {
                bool OutputtedData = false;

                if (value == this.m_Enabled)
                    return;

                this.m_Enabled = value;

                this.UpdateRunning(ref OutputtedData);
                this.UpdatePeriodicTimer();
            }

            get { return this.m_Enabled; }
        }

        public bool Running
        {
            get { return this.m_Running; }
        }

        private bool CalculateRunning()
        {
            if (!this.m_Enabled)
                return false;

            if (this.m_oOptions == null)
                return false;

            if (!this.m_oOptions.DataOutputEnabled.Value)
                return false;

            return true;
        }

        /// <summary>
        /// Order matters: the periodic timer condition reads m_Running, so running must be updated
        /// first.
        /// </summary>
        private void LoadOptions(ref bool OutputtedData)
        {
            this.UpdateRunning(ref OutputtedData);
            this.UpdatePeriodicTimer();
        }

        /// <summary>
        /// Acts only on a transition. false to true outputs once and reports that through the ref
        /// flag; true to false stops every method.
        /// </summary>
        private void UpdateRunning(ref bool OutputtedRunning)
        {
            bool NewRunning = this.CalculateRunning();

            if (NewRunning == this.m_Running)
                return;

            this.m_Running = NewRunning;

            if (this.m_Running)
                this.RunningStart(ref OutputtedRunning);
            else
                this.RunningStop();
        }

        private void RunningStart(ref bool OutputtedData)
        {
            if (this.m_oOptions == null)
                return;

            this.OutputData();
            OutputtedData = true;
        }

        private void RunningStop()
        {
            // With StopAll true the second argument is ignored, so all six methods are shut down,
            // including pending file retries and open connections.
            this.StopMethods(true, DataOutputOption.OutputMethodEnum.File);
        }

        /// <summary>
        /// The periodic timer is kept only while running with Periodic frequency and a format other
        /// than Zalvimex. It is recreated when its interval differs from the configured duration.
        /// Example: a 2.5 s duration gives Interval 2500 and equals TotalMilliseconds, so the timer
        /// is kept. A 1000.4 ms duration rounds to 1000, which never equals 1000.4, so the timer is
        /// replaced on every call.
        /// </summary>
        private void UpdatePeriodicTimer()
        {
            bool UsePeriodicTimer = (
                this.m_Running
                && this.m_oOptions != null
                && this.m_oOptions.OutputFrequency.Value == DataOutputOption.OutputFrequencyEnum.Periodic
                && this.m_oOptions.OutputFormat.Value != DataOutputOption.OutputFormatEnum.Zalvimex
            );

            if (this.m_oPeriodicTimer != null)
            {
                // When UsePeriodicTimer is false the || short-circuits, so m_oOptions is not read
                // even if it is null.
                if (!UsePeriodicTimer || this.m_oPeriodicTimer.Interval != this.m_oOptions.OutputFrequencyPeriodicDuration.Value.TotalMilliseconds)
                {
                    this.m_oPeriodicTimer.Stop();
                    this.m_oPeriodicTimer = null;
                }
            }

            if (this.m_oPeriodicTimer == null && UsePeriodicTimer)
            {
                this.m_oPeriodicTimer = new System.Windows.Forms.Timer();
                // checked throws OverflowException for durations above int.MaxValue milliseconds.
                // A Windows Forms timer also rejects an interval below 1, so zero or negative
                // durations throw here.
                this.m_oPeriodicTimer.Interval = checked((int)Math.Round(this.m_oOptions.OutputFrequencyPeriodicDuration.Value.TotalMilliseconds));
                this.m_oPeriodicTimer.Start();
            }
        }

        /// <summary>
        /// The three Zalvimex methods skip building and formatting and get their data from the
        /// event. All other methods build a DataOption, run the one-time debug check, format it to
        /// text and hand it to OutputDataToMethod.
        /// </summary>
        private void OutputData()
        {
            if (this.m_oOptions == null)
                return;

            if (this.m_oOptions.OutputMethod.Value == DataOutputOption.OutputMethodEnum.ZalvimexNetwork)
            {
                this.OutputDataZalvimexNetwork();
                return;
            }

            if (this.m_oOptions.OutputMethod.Value == DataOutputOption.OutputMethodEnum.ZalvimexSerial)
            {
                this.OutputDataZalvimexSerial();
                return;
            }

            if (this.m_oOptions.OutputMethod.Value == DataOutputOption.OutputMethodEnum.ZalvimexLocal)
            {
                this.OutputDataZalvimexLocal();
                return;
            }

            DataOption ToOutput = this.BuildData();
            this.CheckData(ToOutput);
            string ToOutputStr = this.FormatData(ToOutput);
            this.OutputDataToMethod(ToOutputStr);
        }

        /// <summary>
        /// Fields are keyed by item name, so each registered item contributes exactly one entry,
        /// holding its current State.
        /// </summary>
        private DataOption BuildData()
        {
            DataOption ToOutput = new DataOption();

            ToOutput.Scoreboard.Value = this.m_sScoreboard;

            if (this.m_oVersion != null)
                ToOutput.Version.Value = this.m_oVersion.ToString();

            foreach (IScoreboardDataOutputItem ItemIter in this.m_oScoreboardDataOutputItemList)
                ToOutput.ScoreboardFields[ItemIter.Name] = ItemIter.State;

            return ToOutput;
        }

        /// <summary>
        /// Runs only on the first output after an options change, and the serialization pass only
        /// with a debugger attached. A problem is shown in a message box rather than thrown;
        /// unknown serialized types still throw from the check.
        /// </summary>
        private void CheckData(DataOption TheData)
        {
            if (this.m_HaveNewOptions)
            {
                this.m_HaveNewOptions = false;

                //lots of computation, used to make sure the serializing code works - it is only needed for debugging
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    object DataObject = ((IBaseOptionItem)TheData).Serialize();
                    string DataObjectErr = this.CheckDataObjectGetError(DataObject);
                    if (DataObjectErr != null)
                        System.Windows.Forms.MessageBox.Show("Data Output: " + DataObjectErr);
                }
            }
        }

        /// <summary>
        /// Walks the serialized tree depth-first and returns the first error, or null. Dictionaries
        /// and lists recurse; strings are valid leaves. Any list is an error when AllowLists is
        /// false. Any other node type throws instead of returning a message.
        /// </summary>
        private string CheckDataObjectGetError(object TheData)
        {
            if (TheData is DictionaryStringObject)
            {
                DictionaryStringObject TheDict = (DictionaryStringObject)TheData;
                foreach (string KeyIter in TheDict.Keys)
                {
                    string KeyIterError = this.CheckDataObjectGetError(TheDict[KeyIter]);
                    if (KeyIterError != null)
                        return KeyIterError;
                }
            }
            else if (TheData is ListObject)
            {
                if (!this.m_oOptions.AllowLists)
                    return "Cannot output lists when AllowLists is disabled.  If you need to output lists, set AllowLists to True in the DataOutputOption.";

                ListObject TheList = (ListObject)TheData;
                foreach (object ItemIter in TheList)
                {
                    string IterError = this.CheckDataObjectGetError(ItemIter);
                    if (IterError != null)
                        return IterError;
                }
            }
            else if (TheData is string)
            {
                // intentional blank
            }
            else
                throw new Exception("Data Output: Unknow type of serialized object: " + Microsoft.VisualBasic.Information.TypeName(TheData));

            return null;
        }

        /// <summary>
        /// An unrecognised format returns an empty string, which is still sent to the selected
        /// method. The JSON indentation character is used only when formatted output is on.
        /// </summary>
        private string FormatData(DataOption TheData)
        {
            string TheOutput = "";

            switch (this.m_oOptions.OutputFormat.Value)
            {
                case DataOutputOption.OutputFormatEnum.Csv:

                    TheOutput = FormatDataToCsv(TheData);

                    break;

                case DataOutputOption.OutputFormatEnum.Json:

                    OptionStorageJSON JsonOptStorage;

                    if (this.m_oOptions.OutputFormatJsonFormatted.Value)
                        JsonOptStorage = new OptionStorageJSON(Newtonsoft.Json.Formatting.Indented, this.m_oOptionsCache.OutputFormatJsonFormattingIndentationCharacter);
                    else
                        JsonOptStorage = new OptionStorageJSON(Newtonsoft.Json.Formatting.None);

                    TheOutput = JsonOptStorage.SaveOptions(TheData);

                    break;

                case DataOutputOption.OutputFormatEnum.Xml:

                    OptionStorageXML XmlOptStorage = new OptionStorageXML(this.m_oOptions.OutputFormatXmlFormatted.Value, this.m_oOptionsCache.OutputFormatXmlFormattingIndentationCharacter);
                    TheOutput = XmlOptStorage.SaveOptions(TheData);

                    break;

                default: break; //should not happen
            }

            return TheOutput;
        }

        /// <summary>
        /// Flattens the data into a grid where each row maps column index to value. Scoreboard is
        /// column 0, Version column 1, and flattened fields follow. An optional header row of
        /// column names comes first. Rows are joined with the configured line delimiter.
        /// </summary>
        private string FormatDataToCsv(DataOption TheData)
        {
            List<string> ColNames = new List<string>();
            List<string> RowStrings = new List<string>();

            List<Dictionary<int, string>> RowColValues = new List<Dictionary<int, string>>();

            FormatDataToCsvWriteSimpleValue(RowColValues, ColNames, "Scoreboard", TheData.Scoreboard.Value);
            FormatDataToCsvWriteSimpleValue(RowColValues, ColNames, "Version", TheData.Version.Value);
            FormatDataToCsvWriteStructuredData(RowColValues, ColNames, TheData.ScoreboardFields);

            if (this.m_oOptions.OutputFormatCsvIncludeColumnHeaderRow.Value)
                RowStrings.Add(this.FormatDataToCsvGetRowString(ColNames));

            this.FormatDataToCsvAddRowStringsForRowColValues(ColNames.Count, RowColValues, RowStrings);

            return String.Join(this.m_oOptionsCache.OutputFormatCsvLineDelimiter, RowStrings.ToArray());
        }

        /// <summary>
        /// Simple values always go in row 0 and take the next column, with the field name as the
        /// header.
        /// </summary>
        private void FormatDataToCsvWriteSimpleValue(List<Dictionary<int, string>> RowColValues, List<string> TheColNames, string TheFieldName, string TheFieldValue)
        {
            int Col = TheColNames.Count;
            TheColNames.Add(TheFieldName);

            FormatDataToCsvWriteValue(RowColValues, 0, Col, TheFieldValue);
        }

        /// <summary>
        /// ArrayColIndex starts at -1 to mean not inside a list; the recursion uses a non-negative
        /// value to detect nesting.
        /// </summary>
        private void FormatDataToCsvWriteStructuredData(List<Dictionary<int, string>> RowColValues, List<string> ColNames, BaseOptionObject TheData)
        {
            int ArrayColIndex = -1;
            object DataObject = ((IBaseOptionItem)TheData).Serialize();

            FormatDataToCsvWriteStructuredDataSerialized("", RowColValues, ColNames, 0, ref ArrayColIndex, DataObject);
        }

        /// <summary>
        /// Flattens serialized data into columns. Dictionary keys are appended to the prefix with
        /// no separator and sorted with the default string comparer, so column order is stable
        /// between outputs. Example: {Home:{Score:"3"}} produces column "HomeScore". Only one level
        /// of list is allowed. A list inside another list throws, because the inner call sees a
        /// non-negative ArrayColIndex.
        /// </summary>
        private void FormatDataToCsvWriteStructuredDataSerialized(string Prefix, List<Dictionary<int, string>> RowColValues, List<string> ColNames, int RowIndex, ref int ArrayColIndex, object TheData)
        {
            if (TheData is DictionaryStringObject)
            {
                DictionaryStringObject TheDict = (DictionaryStringObject)TheData;
                List<string> sortedKeys = new List<string>(TheDict.Keys);
                sortedKeys.Sort();
                foreach (string key in sortedKeys)
                {
                    FormatDataToCsvWriteStructuredDataSerialized(Prefix + key, RowColValues, ColNames, RowIndex, ref ArrayColIndex, TheDict[key]);
                }
            }
            else if (TheData is ListObject)
            {
                ListObject TheList = (ListObject)TheData;
                if (ArrayColIndex >= 0)
                    throw new Exception("Data Output: Unable to output to CSV an array inside of another array.");
                    
                // Every list element restarts at the same first column: in Rows mode each element
                // is written into the columns the first element created.
                int StartCol = ColNames.Count;
                int Index = 0;
                foreach (object IterObj in TheList)
                {
                    int IterCol = StartCol;
                    switch (this.m_oOptions.OutputFormatCsvListRepresentation.Value)
                    {
                        case DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns:

                            // Columns mode appends a 1-based index to the prefix. Example: Scores
                            // ["3","5"] becomes columns Scores1="3" and Scores2="5", all in the
                            // current row.
                            FormatDataToCsvWriteStructuredDataSerialized(Prefix + (Index + 1).ToString(), RowColValues, ColNames, RowIndex, ref IterCol, IterObj);
                            break;

                        case DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows:

                            // Rows mode puts element i in row RowIndex+i under one header.
                            // Example: Scores ["3","5","7"] with two columns already used gives
                            // header Scores at column 2, with row 0 = 3, row 1 = 5 and row 2 = 7.
                            // Later rows are blank in every other column.
                            FormatDataToCsvWriteStructuredDataSerialized(Prefix, RowColValues, ColNames, RowIndex + Index, ref IterCol, IterObj);
                            break;

                        default: break; //should not happen
                    }

                    Index++;
                }
            }
            else if (TheData is string)
            {
                // Row 0 defines the columns: each leaf there adds a header and takes the next
                // column index.
                if (RowIndex == 0)
                {
                    int Col = ColNames.Count;
                    ColNames.Add(Prefix);

                    this.FormatDataToCsvWriteValue(RowColValues, RowIndex, Col, TheData.ToString());
                }
                else
                {
                    // Later rows add no headers. They fill the columns row 0 created, starting at
                    // ArrayColIndex and moving right one per leaf. Keys are sorted, so a
                    // dictionary element lines up with the headers of the first element.
                    this.FormatDataToCsvWriteValue(RowColValues, RowIndex, ArrayColIndex, TheData.ToString());
                    ArrayColIndex++;
                }
            }
            else
                throw new Exception("Data Output: Unknow type of serialized object: " + Microsoft.VisualBasic.Information.TypeName(TheData));
        }

        /// <summary>
        /// Rows can only be appended one at a time. Writing row n requires rows 0 to n-1 to exist,
        /// and row n is created if it is next; anything further away, or negative, throws. Writing
        /// an existing cell overwrites it.
        /// </summary>
        private void FormatDataToCsvWriteValue(List<Dictionary<int, string>> RowColValues, int TheRow, int TheCol, string TheValue)
        {
            if (TheRow > RowColValues.Count || TheRow < 0)
                throw new Exception("Data output: can't write value for row " + TheRow + " because there are currently " + RowColValues.Count + " rows.");
            else if (TheRow == RowColValues.Count)
                RowColValues.Add(new Dictionary<int, string>());

            Dictionary<int, string> TheColValues = RowColValues[TheRow];
            TheColValues[TheCol] = TheValue;
        }

        /// <summary>
        /// Pads each row to ColCount with empty strings. Example: with three columns and only
        /// column 2 set, the row becomes two empty fields followed by the value.
        /// </summary>
        private void FormatDataToCsvAddRowStringsForRowColValues(int ColCount, List<Dictionary<int, string>> RowColValues, List<string> RowStrings)
        {
            string StrH = null;
            foreach (Dictionary<int, string> RowIter in RowColValues)
            {
                List<string> RowFields = new List<string>();
                for (int ColIter = 0; ColIter < ColCount; ColIter++)
                {
                    if (!RowIter.TryGetValue(ColIter, out StrH))
                        StrH = "";

                    RowFields.Add(StrH);
                }

                RowStrings.Add(FormatDataToCsvGetRowString(RowFields));
            }
        }

        private string FormatDataToCsvGetRowString(List<string> TheFields)
        {
            List<string> NewFields = new List<string>();
            foreach (string FieldIter in TheFields)
                NewFields.Add(FormatDataToCsvEscapeField(FieldIter));

            return String.Join(this.m_oOptionsCache.OutputFormatCsvFieldDelimiter, NewFields.ToArray());
        }

        /// <summary>
        /// A field is quoted when it contains the field delimiter, the line delimiter or a double
        /// quote, and inner quotes are doubled. Example: 5"2 becomes "5""2".
        /// </summary>
        private string FormatDataToCsvEscapeField(string TheField)
        {
            if (
                TheField.Contains(this.m_oOptionsCache.OutputFormatCsvFieldDelimiter)
                || TheField.Contains(this.m_oOptionsCache.OutputFormatCsvLineDelimiter)
                || TheField.Contains("\"")
                )
                return "\"" + TheField.Replace("\"", "\"\"") + "\"";
            else
                return TheField;
        }

        /// <summary>
        /// Before sending, every other method is stopped so only the selected destination stays
        /// active. File stores the text and writes it, retrying on failure. UDP sends one datagram
        /// per output. TCP keeps a connection open and sends over it.
        /// </summary>
        private void OutputDataToMethod(string TheData)
        {
            this.StopMethods(false, this.m_oOptions.OutputMethod.Value);

            switch (this.m_oOptions.OutputMethod.Value)
            {
                case DataOutputOption.OutputMethodEnum.File:

                    this.m_sFileWriteData = TheData;
                    this.FileWriteAttempt();

                    break;

                case DataOutputOption.OutputMethodEnum.Udp:

                    if (this.m_oUdpClient == null)
                    {
                        this.m_oUdpClient = new UdpMessenger();
                        // Port 0 lets the system choose a free local port.
                        this.m_oUdpClient.CreateLocalEndPoint(new IPEndPoint(IPAddress.Any, 0));
                    }

                    IPEndPoint RemoteEndPoint;
                    try
                    {
                        // IPAddress.Parse rejects malformed addresses and IPEndPoint rejects ports
                        // outside 0–65535. Either failure logs an error and drops this output; no
                        // retry is queued.
                        RemoteEndPoint = new IPEndPoint(
                            IPAddress.Parse(this.m_oOptions.OutputMethodUdpIP.Value),
                            this.m_oOptions.OutputMethodUdpPort.Value
                            );
                    }
                    catch (Exception ex)
                    {
                        this.AddNotice("Invalid UDP IP address or port specified: " + ex.Message, NoticeLogger.NoticeLevelEnum.Error);
                        break;
                    }

                    // The configured beginning and terminating delimiters wrap every message; the
                    // same framing is applied for TCP below.
                    string UdpDataToSend = this.m_oOptionsCache.OutputMethodUdpBeginningDelimiter + TheData + this.m_oOptionsCache.OutputMethodUdpTerminatingDelimiter;

                    this.m_oUdpClient.SendData(RemoteEndPoint, UdpDataToSend);

                    break;

                case DataOutputOption.OutputMethodEnum.Tcp:

                    if (this.m_oTcpClient != null)
                    {
                        // A changed IP or port tears down the current client, so the connect below
                        // targets the new endpoint.
                        if (this.m_sTcpConnectionIp != this.m_oOptions.OutputMethodTcpIP.Value || this.m_iTcpConnectionPort != this.m_oOptions.OutputMethodTcpPort.Value)
                            this.StopMethodTcp();
                    }

                    string TcpDataToSend = this.m_oOptionsCache.OutputMethodTcpBeginningDelimiter + TheData + this.m_oOptionsCache.OutputMethodTcpTerminatingDelimiter;
                    // Stored before sending, so a pending or future connect delivers this message
                    // when Connected fires.
                    this.m_sTcpMessageToSendOnConnect = TcpDataToSend;

                    if (this.m_oTcpClient != null && this.m_oTcpClient.IsConnected)
                    {
                        this.m_oTcpClient.SendData(ref TcpDataToSend);
                    }
                    else if (!this.m_TcpConnecting)
                    {
                        // While a connect is pending, nothing more is started. The stored message
                        // goes out when that connect succeeds.
                        this.TcpConnectAttempt();
                    }

                    break;
            }
        }

        /// <summary>
        /// Writes the latest file data and schedules a retry on failure. The pending retry timer is
        /// stopped first, so at most one retry is outstanding. An empty path logs an error with no
        /// retry; the next output tries again. Success resets the failure count.
        /// </summary>
        private void FileWriteAttempt()
        {
            if (this.m_oFileWriteReattemptTimer != null)
                this.m_oFileWriteReattemptTimer.Stop();

            if (this.m_oOptions == null)
                return;

            string FilePath = this.m_oOptions.OutputMethodFileLocation.Value;

            if (string.IsNullOrEmpty(FilePath))
            {
                this.AddNotice("Output file location is empty, please select a file location to output to.", NoticeLogger.NoticeLevelEnum.Error);
                return;
            }

            if (this.m_sFileWriteData == null)
                return;

            // Switching to a new path restarts the backoff at the short interval.
            if (FilePath != this.m_sFilePathPrev)
            {
                this.m_sFilePathPrev = FilePath;
                this.m_lFileWriteReattemptCount = 0;
            }

            try
            {
                this.FileWriteContent(FilePath, this.m_sFileWriteData);
            }
            catch (Exception ex)
            {
                this.m_lFileWriteReattemptCount = Math.Min(this.m_lFileWriteReattemptCount + 1, 1000000000);

                if (this.m_oFileWriteReattemptTimer == null)
                    this.m_oFileWriteReattemptTimer = new System.Windows.Forms.Timer();

                // Backoff by consecutive failures: attempts 1–10 log a warning and retry after 10
                // ms, attempts 11–20 log an error and retry after 100 ms, and later attempts log
                // an error and retry every second. Example: the 12th consecutive failure waits 100
                // ms.
                switch (this.m_lFileWriteReattemptCount)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        this.AddNotice("Unable to write to output file \"" + FilePath + "\": " + ex.Message, NoticeLogger.NoticeLevelEnum.Warning);
                        this.m_oFileWriteReattemptTimer.Interval = 10;
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        this.AddNotice("Unable to write to output file \"" + FilePath + "\": " + ex.Message, NoticeLogger.NoticeLevelEnum.Error);
                        this.m_oFileWriteReattemptTimer.Interval = 100;
                        break;
                    default:

                        this.AddNotice("Unable to write to output file \"" + FilePath + "\": " + ex.Message, NoticeLogger.NoticeLevelEnum.Error);
                        this.m_oFileWriteReattemptTimer.Interval = 1000;

                        break;
                }

                // The timer repeats, but FileWriteAttempt stops it on every tick, so each failure
                // schedules exactly one retry.
                this.m_oFileWriteReattemptTimer.Start();

                return;
            }

            this.m_lFileWriteReattemptCount = 0;
        }

        /// <summary>
        /// Opens the file without truncating and with no sharing, writes from the start, and then
        /// cuts the file to the written length. Example: replacing 100 bytes with 60 would
        /// otherwise leave 40 stale bytes at the end. Any I/O failure propagates to
        /// FileWriteAttempt, which schedules the retry.
        /// </summary>
        private void FileWriteContent(string FilePath, string Content)
        {
            using (FileStream TheFileStream = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter TheStreamWriter = new StreamWriter(TheFileStream))
                {
                    TheStreamWriter.Write(Content);
                    TheStreamWriter.Flush();

                    TheFileStream.SetLength(TheFileStream.Position);
                }
            }
        }

        private void m_oFileWriteReattemptTimer_Tick(object sender, EventArgs e)
        {
            this.FileWriteAttempt();
        }

        /// <summary>
        /// Runs for the first connect and for each retry tick. It stops the retry timer, creates
        /// the client if needed, and records the endpoint so later outputs can detect option
        /// changes. With no options it does nothing, and no retry remains scheduled.
        /// </summary>
        private void TcpConnectAttempt()
        {
            if (this.m_oTcpConnectReattemptTimer != null)
                this.m_oTcpConnectReattemptTimer.Stop();

            if (this.m_oOptions != null)
            {
                if (this.m_oTcpClient == null)
                    this.m_oTcpClient = new NetClient();

                this.m_sTcpConnectionIp = this.m_oOptions.OutputMethodTcpIP.Value;
                this.m_iTcpConnectionPort = this.m_oOptions.OutputMethodTcpPort.Value;
                this.m_TcpConnecting = true;

                StringOption TcpIpOption = this.m_oOptions.OutputMethodTcpIP;
                IntegerOption TcpPortOption = this.m_oOptions.OutputMethodTcpPort;
                string TcpIp = TcpIpOption.Value;
                int TcpPort = TcpPortOption.Value;
                // IP and port are passed by ref; whatever Connect leaves in them is written back
                // to the options on the next two lines.
                this.m_oTcpClient.Connect(ref TcpIp, ref TcpPort);
                TcpPortOption.Value = TcpPort;
                TcpIpOption.Value = TcpIp;
            }
        }


        /// <summary>
        /// Asks the event handler for data, then sends when any of three holds: the data string
        /// differs from the last one sent, no sender exists, or the username, password or bot
        /// number changed. A changed credential disconnects the old sender first. Otherwise
        /// identical data is not resent.
        /// </summary>
        private void OutputDataZalvimexNetwork()
        {
            bool ConnectionNeedsUpdate = false;

            this.StopMethods(false, this.m_oOptions.OutputMethod.Value);

            ZalvimexDataNeededInfo DataNeededInfo = new ZalvimexDataNeededInfo();
            // Copying the delegate to a local before the null check keeps a concurrent unsubscribe
            // from nulling it between the check and the call.
            ZalvimexDataNeededEventHandler ZalvimexDataNeededEventTemp = this.ZalvimexDataNeeded;

            if (ZalvimexDataNeededEventTemp != null)
                ZalvimexDataNeededEventTemp(this, DataNeededInfo);

            if (DataNeededInfo.Data == null)
                return;

            string Data = DataNeededInfo.Data.Data;

            if (string.IsNullOrEmpty(Data))
                return;

            if (Data != this.m_sZalvimexPreviousData)
                ConnectionNeedsUpdate = true;

            if (this.m_oZalvimexNetwork == null)
                ConnectionNeedsUpdate = true;
            else
            {
                ZalvimexNetworkDataSender ThisDataSender = this.m_oZalvimexNetwork;
                if (ThisDataSender.Username != this.m_oOptions.OutputMethodZalvimexNetworkUsername.Value || ThisDataSender.Password != this.m_oOptions.OutputMethodZalvimexNetworkPassword.Value || ThisDataSender.BotNumber != this.m_oOptions.OutputMethodZalvimexNetworkSelectedBotNumber.Value)
                {
                    this.StopMethodZalvimexNetwork();
                    ConnectionNeedsUpdate = true;
                }
            }

            if (!ConnectionNeedsUpdate)
                return;

            this.m_oZalvimexDataToSend = DataNeededInfo.Data;

            this.ZalvimexNetworkSendData();
        }

        /// <summary>
        /// Shared by the first send and by retry ticks. The sender is created lazily from the
        /// current options. The sent string is recorded only after SendData returns, so a send that
        /// throws leaves the previous value in place.
        /// </summary>
        private void ZalvimexNetworkSendData()
        {
            if (this.m_oZalvimexNetworkReattemptTimer != null)
                this.m_oZalvimexNetworkReattemptTimer.Stop();

            if (this.m_oZalvimexDataToSend == null)
                return;

            if (this.m_oZalvimexNetwork == null)
            {
                this.m_oZalvimexNetwork = new ZalvimexNetworkDataSender();
                ZalvimexNetworkDataSender ThisDataSender = this.m_oZalvimexNetwork;
                ThisDataSender.Username = this.m_oOptions.OutputMethodZalvimexNetworkUsername.Value;
                ThisDataSender.Password = this.m_oOptions.OutputMethodZalvimexNetworkPassword.Value;
                ThisDataSender.BotNumber = this.m_oOptions.OutputMethodZalvimexNetworkSelectedBotNumber.Value;

                if (this.m_oVersion != null)
                    ThisDataSender.Version = this.m_oVersion.ToString();
            }

            this.m_oZalvimexNetwork.SendData(this.m_oZalvimexDataToSend);

            this.m_sZalvimexPreviousData = this.m_oZalvimexDataToSend.Data;
        }

        /// <summary>
        /// A disconnect logs an error and schedules a resend of the stored data through the
        /// existing sender one second later.
        /// </summary>
        private void m_oZalvimexNetwork_Disconnected(ZalvimexNetworkDataSender sender, ZalvimexNetworkDataSender.DisconnectedInfo Info)
        {
            this.AddNotice("Disconnected from Zalvimex cloud server.", NoticeLogger.NoticeLevelEnum.Error);
            this.ZalvimexNetworkQueueReattempt();
        }
        /// <summary>
        /// Permanent errors are logged only. Others schedule a one-second retry of the stored data.
        /// </summary>
        private void m_oZalvimexNetwork_ErrorOccurred(ZalvimexNetworkDataSender sender, ZalvimexNetworkDataSender.ErrorOccurredInfo Info)
        {
            this.AddNotice("A Zalvimex cloud error occurred. " + Info.ErrorMessage, NoticeLogger.NoticeLevelEnum.Error);

            if (!Info.IsPermanentError)
                this.ZalvimexNetworkQueueReattempt();
        }

        /// <summary>
        /// The timer is created once with a one-second interval. It repeats, so
        /// ZalvimexNetworkSendData stops it on each tick, making every queued retry fire once.
        /// </summary>
        private void ZalvimexNetworkQueueReattempt()
        {
            if (this.m_oZalvimexNetworkReattemptTimer == null)
            {
                this.m_oZalvimexNetworkReattemptTimer = new System.Windows.Forms.Timer();
                this.m_oZalvimexNetworkReattemptTimer.Interval = 1000; //1 second
            }

            this.m_oZalvimexNetworkReattemptTimer.Start();
        }
        private void m_oZalvimexNetworkReattemptTimer_Tick(object sender, EventArgs e)
        {
            this.ZalvimexNetworkSendData();
        }
        
        /// <summary>
        /// Same flow as the network method, but the only setting compared is ComPort; changing it
        /// disconnects the old serial sender before resending.
        /// </summary>
        private void OutputDataZalvimexSerial()
        {
            bool ConnectionNeedsUpdate = false;

            this.StopMethods(false, this.m_oOptions.OutputMethod.Value);

            ZalvimexDataNeededInfo DataNeededInfo = new ZalvimexDataNeededInfo();
            ZalvimexDataNeededEventHandler ZalvimexDataNeededEventTemp = this.ZalvimexDataNeeded;

            if (ZalvimexDataNeededEventTemp != null)
                ZalvimexDataNeededEventTemp(this, DataNeededInfo);

            if (DataNeededInfo.Data == null)
                return;

            string Data = DataNeededInfo.Data.Data;

            if (string.IsNullOrEmpty(Data))
                return;

            if (Data != this.m_sZalvimexPreviousData)
                ConnectionNeedsUpdate = true;

            if (this.m_oZalvimexSerial == null)
                ConnectionNeedsUpdate = true;
            else
            {
                ZalvimexSerial ThisDataSender = this.m_oZalvimexSerial;
                if (ThisDataSender.ComPort != this.m_oOptions.OutputMethodZalvimexSerialComPort.Value)
                {
                    this.StopMethodZalvimexSerial();
                    ConnectionNeedsUpdate = true;
                }
            }

            if (!ConnectionNeedsUpdate)
                return;

            this.m_oZalvimexDataToSend = DataNeededInfo.Data;

            this.ZalvimexSerialSendData();
        }

        /// <summary>
        /// Creates the serial sender lazily with the configured port and sends the stored data.
        /// Retry ticks land here too and stop the timer first.
        /// </summary>
        private void ZalvimexSerialSendData()
        {
            if (this.m_oZalvimexSerialReattemptTimer != null)
                this.m_oZalvimexSerialReattemptTimer.Stop();

            if (this.m_oZalvimexDataToSend == null)
                return;

            if (this.m_oZalvimexSerial == null)
            {
                this.m_oZalvimexSerial = new ZalvimexSerial();
                ZalvimexSerial ThisDataSender = this.m_oZalvimexSerial;
                ThisDataSender.ComPort = this.m_oOptions.OutputMethodZalvimexSerialComPort.Value;
            }

            this.m_oZalvimexSerial.SendData(this.m_oZalvimexDataToSend);

            this.m_sZalvimexPreviousData = this.m_oZalvimexDataToSend.Data;
        }

        /// <summary>
        /// No retry is queued for errors raised while StopMethodZalvimexSerial is disconnecting. A
        /// deliberate stop therefore does not restart the port.
        /// </summary>
        private void m_oZalvimexSerial_ErrorOccurred(ZalvimexSerial sender, string ErrorMessage)
        {
            this.AddNotice("A Zalvimex serial error occurred. " + ErrorMessage, NoticeLogger.NoticeLevelEnum.Error);

            if (!this.m_ZalvimexSerialDisconnecting)
                this.ZalvimexSerialQueueReattempt();
        }

        private void ZalvimexSerialQueueReattempt()
        {
            if (this.m_oZalvimexSerialReattemptTimer == null)
            {
                this.m_oZalvimexSerialReattemptTimer = new System.Windows.Forms.Timer();
                this.m_oZalvimexSerialReattemptTimer.Interval = 1000; //1 second
            }

            this.m_oZalvimexSerialReattemptTimer.Start();
        }

        private void m_oZalvimexSerialReattemptTimer_Tick(object sender, EventArgs e)
        {
            this.ZalvimexSerialSendData();
        }

        /// <summary>
        /// Same flow as the network method, but it compares ServerAddress and ServerPort; a change
        /// disconnects the old sender first.
        /// </summary>
        private void OutputDataZalvimexLocal()
        {
            bool ConnectionNeedsUpdate = false;

            this.StopMethods(false, this.m_oOptions.OutputMethod.Value);

            ZalvimexDataNeededInfo DataNeededInfo = new ZalvimexDataNeededInfo();
            ZalvimexDataNeededEventHandler ZalvimexDataNeededEventTemp = this.ZalvimexDataNeeded;

            if (ZalvimexDataNeededEventTemp != null)
                ZalvimexDataNeededEventTemp(this, DataNeededInfo);

            if (DataNeededInfo.Data == null)
                return;

            string Data = DataNeededInfo.Data.Data;

            if (string.IsNullOrEmpty(Data))
                return;

            if (Data != this.m_sZalvimexPreviousData)
                ConnectionNeedsUpdate = true;

            if (this.m_oZalvimexLocal == null)
                ConnectionNeedsUpdate = true;
            else
            {
                ZalvimexLocalDataSender ThisDataSender = this.m_oZalvimexLocal;
                if (ThisDataSender.ServerAddress != this.m_oOptions.OutputMethodZalvimexLocalIP.Value || ThisDataSender.ServerPort != this.m_oOptions.OutputMethodZalvimexLocalPort.Value)
                {
                    this.StopMethodZalvimexLocal();
                    ConnectionNeedsUpdate = true;
                }
            }

            if (!ConnectionNeedsUpdate)
                return;

            this.m_oZalvimexDataToSend = DataNeededInfo.Data;

            this.ZalvimexLocalSendData();
        }

        /// <summary>
        /// Creates the local sender lazily from the configured address and port and sends the
        /// stored data. Also used by retry ticks.
        /// </summary>
        private void ZalvimexLocalSendData()
        {
            if (this.m_oZalvimexLocalReattemptTimer != null)
                this.m_oZalvimexLocalReattemptTimer.Stop();

            if (this.m_oZalvimexDataToSend == null)
                return;

            if (this.m_oZalvimexLocal == null)
            {
                this.m_oZalvimexLocal = new ZalvimexLocalDataSender();
                ZalvimexLocalDataSender ThisDataSender = this.m_oZalvimexLocal;
                ThisDataSender.ServerAddress = this.m_oOptions.OutputMethodZalvimexLocalIP.Value;
                ThisDataSender.ServerPort = this.m_oOptions.OutputMethodZalvimexLocalPort.Value;
            }

            this.m_oZalvimexLocal.SendData(this.m_oZalvimexDataToSend);

            this.m_sZalvimexPreviousData = this.m_oZalvimexDataToSend.Data;
        }

        /// <summary>
        /// A disconnect logs an error and schedules a resend one second later through the same
        /// sender.
        /// </summary>
        private void m_oZalvimexLocal_Disconnected(ZalvimexLocalDataSender sender, ZalvimexLocalDataSender.DisconnectedInfo Info)
        {
            this.AddNotice("Disconnected from Zalvimex network ScoreConnect server.", NoticeLogger.NoticeLevelEnum.Error);
            this.ZalvimexLocalQueueReattempt();
        }
        private void m_oZalvimexLocal_ErrorOccurred(ZalvimexLocalDataSender sender, ZalvimexLocalDataSender.ErrorOccurredInfo Info)
        {
            this.AddNotice("A Zalvimex network ScoreConnect error occurred. " + Info.ErrorMessage, NoticeLogger.NoticeLevelEnum.Error);

            if (!Info.IsPermanentError)
                this.ZalvimexLocalQueueReattempt();
        }

        private void ZalvimexLocalQueueReattempt()
        {
            if (this.m_oZalvimexLocalReattemptTimer == null)
            {
                this.m_oZalvimexLocalReattemptTimer = new System.Windows.Forms.Timer();
                this.m_oZalvimexLocalReattemptTimer.Interval = 1000; //1 second
            }

            this.m_oZalvimexLocalReattemptTimer.Start();
        }
        private void m_oZalvimexLocalReattemptTimer_Tick(object sender, EventArgs e)
        {
            this.ZalvimexLocalSendData();
        }

        /// <summary>
        /// Clears the pending flag, resets the failure count and sends the newest stored message.
        /// The field is passed by ref, so SendData may modify it.
        /// </summary>
        private void m_oTcpClient_Connected()
        {
            this.m_TcpConnecting = false;
            this.m_lTcpConnectReattemptCount = 0;

            if (this.m_sTcpMessageToSendOnConnect != null)
                this.m_oTcpClient.SendData(ref this.m_sTcpMessageToSendOnConnect);
        }

        /// <summary>
        /// Each failure clears the pending flag, bumps the capped counter, queues a one-second
        /// retry and logs the error.
        /// </summary>
        private void m_oTcpClient_ConnectFailed(ref string ErrorMessage)
        {
            this.m_TcpConnecting = false;
            this.m_lTcpConnectReattemptCount = Math.Min(this.m_lTcpConnectReattemptCount + 1, 1000000000);
            this.TcpQueueConnectReattempt();

            this.AddNotice("Failed to connect to TCP IP/port: " + ErrorMessage, NoticeLogger.NoticeLevelEnum.Error);
        }

        /// <summary>
        /// An unexpected drop queues a reconnect. The stored message is sent again once Connected
        /// fires.
        /// </summary>
        private void m_oTcpClient_Disonnected()
        {
            this.m_TcpConnecting = false;
            this.AddNotice("Disconnected from TCP IP/port.", NoticeLogger.NoticeLevelEnum.Error);
            this.TcpQueueConnectReattempt();
        }

        /// <summary>
        /// Created once with a one-second interval. TcpConnectAttempt stops it on each tick, so
        /// each queued retry fires once.
        /// </summary>
        private void TcpQueueConnectReattempt()
        {
            if (this.m_oTcpConnectReattemptTimer == null)
            {
                this.m_oTcpConnectReattemptTimer = new System.Windows.Forms.Timer();
                this.m_oTcpConnectReattemptTimer.Interval = 1000; //1 second
            }

            this.m_oTcpConnectReattemptTimer.Start();
        }
        private void m_oTcpConnectReattemptTimer_Tick(object sender, EventArgs e)
        {
            this.TcpConnectAttempt();
        }

        /// <summary>
        /// With StopAll false, every method except KeepMethodRunning is stopped. With StopAll true,
        /// all of them are, and KeepMethodRunning is ignored.
        /// </summary>
        private void StopMethods(bool StopAll, DataOutputOption.OutputMethodEnum KeepMethodRunning)
        {
            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.File)
                this.StopMethodFile();

            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.Udp)
                this.StopMethodUdp();

            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.Tcp)
                this.StopMethodTcp();

            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.ZalvimexNetwork)
                this.StopMethodZalvimexNetwork();

            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.ZalvimexSerial)
                this.StopMethodZalvimexSerial();

            if (StopAll || KeepMethodRunning != DataOutputOption.OutputMethodEnum.ZalvimexLocal)
                this.StopMethodZalvimexLocal();
        }

        /// <summary>
        /// Only the retry stops; the stored data and previous path stay, and no file is touched.
        /// </summary>
        private void StopMethodFile()
        {
            if (this.m_oFileWriteReattemptTimer != null)
                this.m_oFileWriteReattemptTimer.Stop();

            this.m_lFileWriteReattemptCount = 0;
        }

        /// <summary>
        /// Releases the local endpoint; the next UDP output creates a new client.
        /// </summary>
        private void StopMethodUdp()
        {
            if (this.m_oUdpClient != null)
            {
                this.m_oUdpClient.DestroyLocalEndPoint();
                this.m_oUdpClient = null;
            }
        }

        /// <summary>
        /// The field is cleared before Disconnect, so the property setter unhooks the handlers
        /// first. A Disonnected event raised by Disconnect then cannot queue a reconnect. The
        /// network and local Zalvimex stops use the same ordering.
        /// </summary>
        private void StopMethodTcp()
        {
            if (this.m_oTcpConnectReattemptTimer != null)
                this.m_oTcpConnectReattemptTimer.Stop();

            if (this.m_oTcpClient != null)
            {
                NetClient TempTcpClient = this.m_oTcpClient;
                this.m_oTcpClient = null;
                TempTcpClient.Disconnect();
            }

            this.m_lTcpConnectReattemptCount = 0;
            this.m_TcpConnecting = false;
        }

        private void StopMethodZalvimexNetwork()
        {
            if (this.m_oZalvimexNetworkReattemptTimer != null)
                this.m_oZalvimexNetworkReattemptTimer.Stop();

            if (this.m_oZalvimexNetwork != null)
            {
                ZalvimexNetworkDataSender TempDataSender = this.m_oZalvimexNetwork;
                this.m_oZalvimexNetwork = null;
                TempDataSender.Disconnect();
            }
        }

        /// <summary>
        /// Unlike the other stops, the sender stays subscribed during Disconnect. The flag lets its
        /// error handler log without queuing a retry.
        /// </summary>
        private void StopMethodZalvimexSerial()
        {
            if (this.m_oZalvimexSerialReattemptTimer != null)
                this.m_oZalvimexSerialReattemptTimer.Stop();

            if (this.m_oZalvimexSerial != null)
            {
                this.m_ZalvimexSerialDisconnecting = true;
                this.m_oZalvimexSerial.Disconnect();
                this.m_oZalvimexSerial = null;
                this.m_ZalvimexSerialDisconnecting = false;
            }
        }

        private void StopMethodZalvimexLocal()
        {
            if (this.m_oZalvimexLocalReattemptTimer != null)
                this.m_oZalvimexLocalReattemptTimer.Stop();

            if (this.m_oZalvimexLocal != null)
            {
                ZalvimexLocalDataSender TempDataSender = this.m_oZalvimexLocal;
                this.m_oZalvimexLocal = null;
                TempDataSender.Disconnect();
            }
        }

        #endregion organization

        #region GeneralErrorHandling

        /// <summary>
        /// Prefixes every notice with "Data Output: ". With no logger, notices are dropped
        /// silently.
        /// </summary>
        private void AddNotice(string TheNotice, NoticeLogger.NoticeLevelEnum NoticeLevel)
        {
            if (this.m_oNoticeLogger == null)
                return;

            this.m_oNoticeLogger.AddNotice("Data Output: " + TheNotice, NoticeLevel);
        }

        #endregion GeneralErrorHandling
    }
}
