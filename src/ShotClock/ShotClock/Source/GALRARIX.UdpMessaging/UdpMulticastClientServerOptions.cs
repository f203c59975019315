/*
 * Drives a user control for editing a multicast address and port and for switching a running flag
 * on and off. RunningUpdated keeps the status label, the Start/Stop buttons and the editable
 * fields in step with m_Running. Edits in the text box and the port selector are copied into the
 * backing fields and raise ConfigChanged. The buttons go through SetRunning, which raises
 * RunningChanged. Both events stay silent until the Load handler has pushed the stored values into
 * the controls.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
namespace GALRARIX.UdpMessaging
{
	internal partial class UdpMulticastClientServerOptions
	{

		#region Event Handling Delegate
		public delegate void RunningChangedEventHandler(object sender, bool NewRunning);
		public delegate void ConfigChangedEventHandler(object sender);
		#endregion

		#region Variables
		private bool m_Running;
		private string m_sAddress;
		private int m_iPort;
		private RunningChangedEventHandler RunningChangedEvent;
		private ConfigChangedEventHandler ConfigChangedEvent;
		/// <summary>
		/// Stays false through construction and until Load finishes, so control changes made by
		/// InitializeComponent and by Load itself raise no events.
		/// </summary>
		private bool m_RaiseEvents;
		#endregion

		#region Events
		public event RunningChangedEventHandler RunningChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			add
			{
				RunningChangedEvent = (RunningChangedEventHandler) Delegate.Combine(RunningChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			remove
			{
				RunningChangedEvent = (RunningChangedEventHandler) Delegate.Remove(RunningChangedEvent, value);
			}
		}
		public event ConfigChangedEventHandler ConfigChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			add
			{
				ConfigChangedEvent = (ConfigChangedEventHandler) Delegate.Combine(ConfigChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			remove
			{
				ConfigChangedEvent = (ConfigChangedEventHandler) Delegate.Remove(ConfigChangedEvent, value);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Whether this connection should be going (as in the socket should be opened).
		/// </summary>
		public bool Running
		{
			get
			{
				return m_Running;
			}
			// Unlike the Start/Stop buttons, setting Running from code refreshes the UI but never
			// raises RunningChanged.
			set
			{
				m_Running = value;
				RunningUpdated();
			}
		}
		public int Port
		{
			get
			{
				return m_iPort;
			}
			// The value is stored even when SetPort rejects it. For example, Port = 0 returns 0
			// while the selector keeps showing its previous value.
			set
			{
				m_iPort = value;
				SetPort(m_iPort);
			}
		}
		public string Address
		{
			get
			{
				return m_sAddress;
			}
			set
			{
				m_sAddress = value;
				SetAddress(m_sAddress);
			}
		}
		#endregion

		/// <summary>
		/// Called whenever the Running status is changed.
		/// </summary>
		private void RunningUpdated()
		{
			UpdateStatusLabel();
			UpdateRunningButtons();
			UpdateFieldsEditable();
		}

		private void UpdateStatusLabel()
		{
			if (m_Running)
			{
				lblStatus.Text = "Running";
				lblStatus.ForeColor = Color.Green;
			}
			else
			{
				lblStatus.Text = "Stopped";
				lblStatus.ForeColor = Color.Red;
			}
		}

		private void UpdateRunningButtons()
		{
			btnStart.Enabled = !m_Running;
			btnStop.Enabled = m_Running;
		}

		private void UpdateFieldsEditable()
		{
			txtMulticastIP.ReadOnly = m_Running;
			nsMulticastPort.ReadOnly = m_Running;
		}

		public UdpMulticastClientServerOptions()
		{
			Load += UdpMulticastClientServerOptions_Load;
			m_Running = false;
			m_sAddress = "";
			m_iPort = 0;
			m_RaiseEvents = false;

			InitializeComponent();

			// Runs after InitializeComponent because it touches controls that exist only from then
			// on. It shows the stopped state: "Stopped" in red, Start enabled, Stop disabled,
			// fields editable.
			RunningUpdated();
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			SetRunning(true);
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			SetRunning(false);
		}

		private void SetRunning(bool NewRunning)
		{
			m_Running = NewRunning;
			RunningUpdated();

			if (m_RaiseEvents)
			{
				if (RunningChangedEvent != null)
				{
					RunningChangedEvent(this, m_Running);
				}
			}
		}

		private void nsMulticastPort_ValueChanged(GALRARIX.Options.NumberSelect sender, decimal NewValue)
		{
			// The selector's designer range is 1 to 65535 with no decimals, so the conversion
			// always fits an int.
			m_iPort = Convert.ToInt32(nsMulticastPort.Value);
			if (m_RaiseEvents)
			{
				if (ConfigChangedEvent != null)
				{
					ConfigChangedEvent(this);
				}
			}
		}

		private void txtMulticastIP_TextChanged(object sender, EventArgs e)
		{
			m_sAddress = txtMulticastIP.Text;
			if (m_RaiseEvents)
			{
				if (ConfigChangedEvent != null)
				{
					ConfigChangedEvent(this);
				}
			}
		}

		private void SetAddress(string NewAddress)
		{
			txtMulticastIP.Text = NewAddress;
		}

		private void SetPort(int NewPort)
		{
			// Values outside the selector's Minimum..Maximum are ignored silently. The constructor
			// default of 0 fails the Minimum check, so the designer value of 65535 stays in place.
			if (decimal.Compare(new decimal(NewPort), nsMulticastPort.Minimum) >= 0 && decimal.Compare(new decimal(NewPort), nsMulticastPort.Maximum) <= 0)
			{
				nsMulticastPort.Value = new decimal(NewPort);
			}
		}

		private void UdpMulticastClientServerOptions_Load(object sender, EventArgs e)
		{
			// Reapplies any address and port assigned before load. This runs while m_RaiseEvents
			// is still false, so it raises no ConfigChanged.
			SetAddress(m_sAddress);
			SetPort(m_iPort);
			m_RaiseEvents = true;
		}

		internal class NonResizeableDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			public NonResizeableDesigner()
			{
			}

			public override System.Windows.Forms.Design.SelectionRules SelectionRules
			{
				get
				{
					// Clears every sizing flag so the designer shows no resize handles, while the
					// control can still be moved.
					return base.SelectionRules & ~System.Windows.Forms.Design.SelectionRules.AllSizeable;
				}
			}
		}
	}
}
