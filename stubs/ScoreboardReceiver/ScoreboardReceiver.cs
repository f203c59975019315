// Stand-in for the receiver program (another program of this product, not in the source) that shows a scoreboard's
// screens on another PC: a plain host, not the product. It listens on 127.0.0.1 and speaks the link as the scoreboard's
// side writes it: NetworkMessage JSON (Newtonsoft, $type names), each sent as its length, "\0", then the message.
// On StartScoreboard it loads the assembly and type named and drives that scoreboard through its INetworkScoreboard
// members by reflection (as NetworkScoreboardProxy does): StartupReceiver with a callback that sends each list back to
// the operator as a NetworkScoreboard message, then Launch (the scoreboard's own start-up dialog); each NetworkScoreboard
// message's list goes to NetworkScoreboardMessageListReceived on the scoreboard's SyncContext; Shutdown when the
// operator goes. The scoreboard answers (display list, Launched, file requests) itself. The scoreboard is made on the
// thread that called Start, whose WinForms loop must run.
// Run: mono ScoreboardReceiver.exe PORT   (prints each recorded line)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScoreboardReceiver
{
	public class ScoreboardReceiver
	{
		private const string INTERFACE = "GALRARIX.NetworkScoreboardCommon.INetworkScoreboard";
		private TcpListener m_oListener;
		private SynchronizationContext m_oSyncContext;
		private List<TcpClient> m_oClients = new List<TcpClient>();
		private List<string> m_oLines = new List<string>();

		public delegate void LineRecordedEventHandler(string Line);
		public event LineRecordedEventHandler LineRecorded;

		/// <summary>The scoreboard started last.</summary>
		public object Scoreboard { get; private set; }

		/// <summary>Starts listening on 127.0.0.1 (port 0 picks a free port) and returns the port.</summary>
		public int Start(int Port)
		{
			m_oSyncContext = SynchronizationContext.Current;
			m_oListener = new TcpListener(IPAddress.Loopback, Port);
			m_oListener.Start();
			new Thread(AcceptLoop) { IsBackground = true }.Start();
			return ((IPEndPoint)m_oListener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			m_oListener.Stop();
			lock (m_oClients)
			{
				m_oClients.ForEach(c => c.Close());
				m_oClients.Clear();
			}
		}

		/// <summary>The lines recorded so far ("Initialize ...", "StartScoreboard ...", "NetworkScoreboard dropped ...", "Shutdown").</summary>
		public string[] Lines
		{
			get { lock (m_oLines) return m_oLines.ToArray(); }
		}

		private void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient oClient = m_oListener.AcceptTcpClient();
					lock (m_oClients) m_oClients.Add(oClient);
					new Thread(() => new Connection(this, oClient).ReadLoop()) { IsBackground = true }.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		private void Record(string TheLine)
		{
			lock (m_oLines) m_oLines.Add(TheLine);
			LineRecorded?.Invoke(TheLine);
		}

		/// <summary>One operator's link and the scoreboard it started.</summary>
		private class Connection
		{
			private ScoreboardReceiver m_oHost;
			private TcpClient m_oClient;
			private NetworkStream m_oStream;
			private string m_sAssembly;
			private object m_oScoreboard;
			private Type m_oInterface;
			private SynchronizationContext m_oScoreboardSyncContext;

			public Connection(ScoreboardReceiver TheHost, TcpClient TheClient)
			{
				m_oHost = TheHost;
				m_oClient = TheClient;
				m_oStream = TheClient.GetStream();
			}

			public void ReadLoop()
			{
				StringBuilder oPending = new StringBuilder();
				byte[] bBuffer = new byte[65536];
				try
				{
					int iRead;
					while ((iRead = m_oStream.Read(bBuffer, 0, bBuffer.Length)) > 0)
					{
						oPending.Append(Encoding.ASCII.GetString(bBuffer, 0, iRead));
						int iEnd;
						int iLength;
						while ((iEnd = IndexOf(oPending, '\0')) >= 0 && oPending.Length - iEnd - 1 >= (iLength = int.Parse(oPending.ToString(0, iEnd))))
						{
							Handle(oPending.ToString(iEnd + 1, iLength));
							oPending.Remove(0, iEnd + 1 + iLength);
						}
					}
				}
				catch (Exception)
				{
				}
				m_oClient.Close();
				if (m_oScoreboard != null)
				{
					object oScoreboard = m_oScoreboard;
					m_oHost.Record("Shutdown");
					Post(() => Invoke(oScoreboard, "Shutdown", BindingFlags.InvokeMethod));
				}
			}

			private static int IndexOf(StringBuilder TheText, char TheChar)
			{
				for (int i = 0; i < TheText.Length; i++)
				{
					if (TheText[i] == TheChar)
						return i;
				}
				return -1;
			}

			private void Handle(string TheMessage)
			{
				JObject oMessage = JObject.Parse(TheMessage);
				m_sAssembly = ((string)oMessage["$type"]).Split(',')[1].Trim();

				switch ((int)oMessage["MessageType"])
				{
					case 1:
						m_oHost.Record("Initialize " + (string)oMessage["Data"]["ProgramName"]);
						break;
					case 2:
						m_oHost.Record("StartScoreboard " + (string)oMessage["Data"]["TypeFullName"]);
						// the next messages wait until the scoreboard has started (past its start-up dialog)
						m_oHost.m_oSyncContext.Send(s => StartScoreboard((string)oMessage["Data"]["AssemblyFile"], (string)oMessage["Data"]["TypeFullName"]), null);
						break;
					case 3:
						object oScoreboard = m_oScoreboard;
						string sList = (string)oMessage["Data"];
						if (oScoreboard != null)
							Post(() => Invoke(oScoreboard, "NetworkScoreboardMessageListReceived", BindingFlags.InvokeMethod, sList, this));
						else
							m_oHost.Record("NetworkScoreboard dropped: no scoreboard started");
						break;
				}
			}

			private void StartScoreboard(string TheAssemblyFile, string TheTypeFullName)
			{
				// the scoreboard's own references are beside it
				AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
				{
					string sFile = Path.Combine(Path.GetDirectoryName(TheAssemblyFile), new AssemblyName(e.Name).Name + ".dll");
					return File.Exists(sFile) ? Assembly.LoadFrom(sFile) : null;
				};
				Type oType = Assembly.LoadFrom(TheAssemblyFile).GetType(TheTypeFullName);
				object oScoreboard = Activator.CreateInstance(oType);
				m_oInterface = oType.GetInterface(INTERFACE);
				m_oInterface.GetEvent("Closed").AddEventHandler(oScoreboard, Delegate.CreateDelegate(m_oInterface.GetNestedType("ClosedEventHandler"), this, GetType().GetMethod("Closed")));
				Invoke(oScoreboard, "StartupReceiver", BindingFlags.InvokeMethod, Delegate.CreateDelegate(m_oInterface.GetNestedType("SendNetworkScoreboardMessageListDelegate"), this, GetType().GetMethod("SendList")));
				m_oScoreboard = oScoreboard;
				m_oScoreboardSyncContext = (SynchronizationContext)Invoke(oScoreboard, "SyncContext", BindingFlags.GetProperty);
				m_oHost.Scoreboard = oScoreboard;
				if (!(bool)Invoke(oScoreboard, "Launch", BindingFlags.InvokeMethod))
					m_oScoreboard = null;
			}

			private object Invoke(object TheScoreboard, string TheMember, BindingFlags TheFlags, params object[] TheArguments)
			{
				return m_oInterface.InvokeMember(TheMember, TheFlags, null, TheScoreboard, TheArguments);
			}

			private void Post(Action TheAction)
			{
				m_oScoreboardSyncContext.Post(s => TheAction(), null);
			}

			/// <summary>The scoreboard's callback: a list for the operator.</summary>
			public void SendList(string TheNetworkScoreboardMessageList, object TheReceiver)
			{
				JObject oMessage = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboardCommon.NetworkMessage, " + m_sAssembly), new JProperty("MessageType", 3), new JProperty("Data", TheNetworkScoreboardMessageList));
				string sMessage = oMessage.ToString(Formatting.None);
				byte[] bData = Encoding.ASCII.GetBytes(sMessage.Length + "\0" + sMessage);
				lock (this)
				{
					try
					{
						m_oStream.Write(bData, 0, bData.Length);
					}
					catch (Exception)
					{
					}
				}
			}

			/// <summary>The scoreboard closed: it gets no more messages.</summary>
			public void Closed(object sender)
			{
				m_oScoreboard = null;
			}
		}

		[STAThread]
		public static void Main(string[] args)
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			ScoreboardReceiver oReceiver = new ScoreboardReceiver();
			oReceiver.LineRecorded += Console.WriteLine;
			Console.WriteLine("Listening on 127.0.0.1:" + oReceiver.Start(int.Parse(args[0])));
			// a scoreboard's Shutdown ends the loop it runs on: the next operator's scoreboard gets a new one
			while (true)
				Application.Run();
		}
	}
}
