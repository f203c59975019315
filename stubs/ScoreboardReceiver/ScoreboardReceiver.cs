// Stand-in for the receiver program (another program of this product, not in the source) that shows a scoreboard's
// screens on another PC. It listens on 127.0.0.1 and speaks the link as the scoreboard's side writes it:
// NetworkMessage JSON (Newtonsoft, $type names), each sent as its length, "\0", then the message; Initialize and StartScoreboard start the scoreboard,
// after which it answers with its display list (one display) and each screen added with Launched (its Guid); NetworkScoreboard messages carry a
// NetworkScoreboardMessageList as a string, whose ScreenConfig messages add, edit and remove screens: it records them
// and keeps the screens it has been asked to show. It shows nothing itself.
// Run: mono ScoreboardReceiver.exe PORT [WIDTH HEIGHT]   (prints each recorded line)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScoreboardReceiver
{
	public class ScoreboardReceiver
	{
		private TcpListener m_oListener;
		private List<TcpClient> m_oClients = new List<TcpClient>();
		private Dictionary<string, string> m_oScreens = new Dictionary<string, string>();
		private List<string> m_oLines = new List<string>();
		private string m_sDisplayBounds;

		public delegate void LineRecordedEventHandler(string Line);
		public event LineRecordedEventHandler LineRecorded;

		public ScoreboardReceiver(int DisplayWidth, int DisplayHeight)
		{
			m_sDisplayBounds = "0, 0, " + DisplayWidth + ", " + DisplayHeight;
		}

		/// <summary>Starts listening on 127.0.0.1 (port 0 picks a free port) and returns the port.</summary>
		public int Start(int Port)
		{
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

		/// <summary>The lines recorded so far ("Initialize ...", "StartScoreboard ...", "AddScreen type guid" ...).</summary>
		public string[] Lines
		{
			get { lock (m_oLines) return m_oLines.ToArray(); }
		}

		/// <summary>The screen type IDs of the screens it has been asked to show and not to remove.</summary>
		public string[] Screens
		{
			get { lock (m_oLines) return m_oScreens.Values.ToArray(); }
		}

		private void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient oClient = m_oListener.AcceptTcpClient();
					lock (m_oClients) m_oClients.Add(oClient);
					new Thread(() => ClientLoop(oClient)) { IsBackground = true }.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		private void ClientLoop(TcpClient TheClient)
		{
			StringBuilder oPending = new StringBuilder();
			byte[] bBuffer = new byte[8192];
			try
			{
				NetworkStream oStream = TheClient.GetStream();
				int iRead;
				while ((iRead = oStream.Read(bBuffer, 0, bBuffer.Length)) > 0)
				{
					oPending.Append(Encoding.ASCII.GetString(bBuffer, 0, iRead));
					string sAll = oPending.ToString();
					int iEnd;
					int iLength;
					while ((iEnd = sAll.IndexOf('\0')) >= 0 && sAll.Length - iEnd - 1 >= (iLength = int.Parse(sAll.Substring(0, iEnd))))
					{
						Handle(oStream, sAll.Substring(iEnd + 1, iLength));
						sAll = sAll.Substring(iEnd + 1 + iLength);
					}
					oPending.Clear().Append(sAll);
				}
			}
			catch (Exception)
			{
			}
			TheClient.Close();
		}

		private void Handle(NetworkStream TheStream, string TheMessage)
		{
			JObject oMessage = JObject.Parse(TheMessage);
			string sAssembly = ((string)oMessage["$type"]).Split(',')[1].Trim();

			switch ((int)oMessage["MessageType"])
			{
				case 1:
					Record("Initialize " + (string)oMessage["Data"]["ProgramName"]);
					break;
				case 2:
					Record("StartScoreboard " + (string)oMessage["Data"]["TypeFullName"]);
					Send(TheStream, sAssembly, DisplayListMessage(sAssembly));
					break;
				case 3:
					foreach (JToken oItem in JObject.Parse((string)oMessage["Data"])["$values"])
					{
						if ((int)oItem["MessageType"] != 2)
						{
							continue;
						}
						JToken oConfig = oItem["Data"]["ScreenConfig"];
						string sGuid = (string)oConfig["Guid"];
						string sTypeID = (string)oConfig["ProfileScreenTypeID"];
						switch ((int)oItem["Data"]["MessageType"])
						{
							case 1:
								lock (m_oLines) m_oScreens[sGuid] = sTypeID;
								Record("AddScreen " + sTypeID + " " + sGuid);
								Send(TheStream, sAssembly, LaunchedMessage(sAssembly, sGuid));
								break;
							case 2:
								lock (m_oLines) m_oScreens.Remove(sGuid);
								Record("RemoveScreen " + sTypeID + " " + sGuid);
								break;
							case 3:
								Record("EditScreen " + sTypeID + " " + sGuid);
								break;
						}
					}
					break;
			}
		}

		private string DisplayListMessage(string TheAssembly)
		{
			JObject oDisplay = new JObject(new JProperty("$type", "GALRARIX.Scoreboard.Display, " + TheAssembly), new JProperty("Name", "Display 1"), new JProperty("Bounds", m_sDisplayBounds));
			JObject oDisplays = new JObject(new JProperty("$type", "GALRARIX.Scoreboard.DisplayList, " + TheAssembly), new JProperty("$values", new JArray(oDisplay)));
			JObject oItem = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboard.NetworkScoreboardMessage, " + TheAssembly), new JProperty("MessageType", 3), new JProperty("Data", oDisplays));
			JObject oList = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboard.NetworkScoreboardMessageList, " + TheAssembly), new JProperty("$values", new JArray(oItem)));
			return oList.ToString(Formatting.None);
		}

		private string LaunchedMessage(string TheAssembly, string TheGuid)
		{
			JObject oItem = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboard.NetworkScoreboardMessage, " + TheAssembly), new JProperty("MessageType", 4), new JProperty("Data", TheGuid));
			JObject oList = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboard.NetworkScoreboardMessageList, " + TheAssembly), new JProperty("$values", new JArray(oItem)));
			return oList.ToString(Formatting.None);
		}

		private void Send(NetworkStream TheStream, string TheAssembly, string TheNetworkScoreboardMessageList)
		{
			JObject oMessage = new JObject(new JProperty("$type", "GALRARIX.NetworkScoreboardCommon.NetworkMessage, " + TheAssembly), new JProperty("MessageType", 3), new JProperty("Data", TheNetworkScoreboardMessageList));
			string sMessage = oMessage.ToString(Formatting.None);
			byte[] bData = Encoding.ASCII.GetBytes(sMessage.Length + "\0" + sMessage);
			TheStream.Write(bData, 0, bData.Length);
		}

		private void Record(string TheLine)
		{
			lock (m_oLines) m_oLines.Add(TheLine);
			LineRecorded?.Invoke(TheLine);
		}

		public static void Main(string[] args)
		{
			ScoreboardReceiver oReceiver = args.Length >= 3 ? new ScoreboardReceiver(int.Parse(args[1]), int.Parse(args[2])) : new ScoreboardReceiver(1920, 1080);
			oReceiver.LineRecorded += Console.WriteLine;
			Console.WriteLine("Listening on 127.0.0.1:" + oReceiver.Start(int.Parse(args[0])));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
