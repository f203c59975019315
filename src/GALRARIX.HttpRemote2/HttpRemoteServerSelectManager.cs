/*
 * Connects a server-select object to a server manager so that changes made through the select
 * reach the running server. The select's ConfigChanged is passed on to the manager as a save
 * request. Its RunningChanged first goes through the cancellable RunningChanging event, and only
 * then does the manager apply its options. After either outcome the manager's options and
 * listening endpoint are copied back into the select, so the select shows the state the server
 * actually ended in.
 */
using Microsoft.VisualBasic;

namespace GALRARIX.HttpRemote2
{
    class HttpRemoteServerSelectManager
    {
        public delegate void RunningChangingEventHandler(HttpRemoteServerSelectManager sender, bool NewRunning, ref bool Cancel );
        public event RunningChangingEventHandler RunningChanging;

        private HttpRemoteServerSelect _m_oServerSelect;
        /// <summary>
        /// Setting the select detaches both handlers from the previous instance before attaching
        /// them to the new one, so an old select stops driving this manager. Removal works with
        /// newly built delegates because delegates to the same method on the same target compare
        /// equal. The setter is synchronized on this instance.
        /// </summary>
        private HttpRemoteServerSelect m_oServerSelect
        {
            get
            {
                return _m_oServerSelect;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                HttpRemoteServerSelect.RunningChangedEventHandler h1 = new HttpRemoteServerSelect.RunningChangedEventHandler(m_oSelect_RunningChanged);
                HttpRemoteServerSelect.ConfigChangedEventHandler h2 = new HttpRemoteServerSelect.ConfigChangedEventHandler(m_oSelect_ConfigChanged);

                if (_m_oServerSelect != null)
                {
                    _m_oServerSelect.RunningChanged -= h1;
                    _m_oServerSelect.ConfigChanged -= h2;
                }
                _m_oServerSelect = value;
                if (_m_oServerSelect != null)
                {
                    _m_oServerSelect.RunningChanged += h1;
                    _m_oServerSelect.ConfigChanged += h2;
                }
            }
        }
        private HttpRemoteServerManager m_oServerManager;

        public HttpRemoteServerSelectManager(HttpRemoteServerSelect TheServerSelect, HttpRemoteServerManager TheServerManager)
        {
            m_oServerSelect = TheServerSelect;
            m_oServerManager = TheServerManager;
        }

        public HttpRemoteServerSelect ServerSelect
        {
            get { return m_oServerSelect; }
        }

        public HttpRemoteServerManager ServerManager
        {
            get { return m_oServerManager; }
        }

        public void LoadOptionsToSelect()
        {
            OptionsToSelect();
        }

        /// <summary>
        /// Copies the manager's options object and the server's current local endpoint into the
        /// select; it is called after every running change so the select reflects the outcome.
        /// </summary>
        private void OptionsToSelect()
        {
            m_oServerSelect.Options = m_oServerManager.Options;
            m_oServerSelect.LocalEndPoint = m_oServerManager.Server.LocalEndPoint;
        }

        private void m_oSelect_ConfigChanged()
        {
            m_oServerManager.RaiseSaveOptions();
        }

        private void m_oSelect_RunningChanged(bool NewRunning)
        {
            bool Cancel = false;

            RunningChangingEventHandler Handler = RunningChanging;
            if (Handler != null)
            {
                Handler(this, NewRunning, ref Cancel);
            }

            // A veto leaves the server untouched but forces the stored Running option to false and
            // re-syncs the select, so it shows stopped even when a start was asked for.
            if (Cancel == true)
            {
                m_oServerManager.Options.Running.Value = false;
                OptionsToSelect();
                return;
            }

            m_oServerManager.MakeServerUseOptions();
            OptionsToSelect();

            // A start request that still reads Running as false after MakeServerUseOptions is
            // treated as a failed start, and the user is shown a warning message box.
            if ((NewRunning == true) && (m_oServerManager.Options.Running.Value == false))
            {
                Interaction.MsgBox("The server failed to start.  Try changing the port or selecting Auto.", (Microsoft.VisualBasic.MsgBoxStyle)((int)Constants.vbExclamation + (int)Constants.vbOKOnly), m_oServerManager.ProgramName);
            }
        }
    }
}
