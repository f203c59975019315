// Stand-in for the Zalvimex live-stats server (scorebot.zalvimex.net:1402), which cannot be reached from here.
// It listens on 127.0.0.1 only and speaks the protocol as GALRARIX.Zalvimex.ZalvimexNetwork uses it:
//  - login: the client sends "GT user MD5hex(password)"; the answer is '|'-separated, field 1 "1" when the login
//    is good, field 3 the access token and field 12 the comma-separated bot numbers; a bad login gets field 1 "0";
//  - data: the client sends "BOT#####|version|~token", then one 150-character record per line; the lines of a
//    connection whose token is good are recorded per bot number.
// Run: mono ZalvimexServer.exe PORT USER PASSWORD BOT[,BOT...]   (prints each recorded line)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ZalvimexServer
{
	public class ZalvimexServer
	{
		private TcpListener m_oListener;
		private string m_sUsername;
		private string m_sPasswordHash;
		private string[] m_sBots;
		private string m_sToken = Guid.NewGuid().ToString("N");
		private List<string> m_oLines = new List<string>();

		public delegate void LineReceivedEventHandler(string BotNumber, string Line);
		public event LineReceivedEventHandler LineReceived;

		public ZalvimexServer(string Username, string Password, params string[] Bots)
		{
			m_sUsername = Username;
			m_sPasswordHash = Md5Hex(Password);
			m_sBots = Bots;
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
		}

		/// <summary>The data lines received so far, as "BOT#####: line".</summary>
		public string[] Lines
		{
			get { lock (m_oLines) return m_oLines.ToArray(); }
		}

		private void AcceptLoop()
		{
			while (true)
			{
				TcpClient oClient;
				try
				{
					oClient = m_oListener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				new Thread(() => Serve(oClient)) { IsBackground = true }.Start();
			}
		}

		private void Serve(TcpClient Client)
		{
			using (Client)
			{
				try
				{
					NetworkStream oStream = Client.GetStream();
					StreamReader oReader = new StreamReader(oStream, Encoding.ASCII);
					char[] cFirst = new char[4096];
					int iCount = oReader.Read(cFirst, 0, cFirst.Length);
					if (iCount <= 0)
						return;
					string sFirst = new string(cFirst, 0, iCount);

					if (sFirst.StartsWith("GT "))
					{
						string[] sParts = sFirst.Trim().Split(' ');
						bool bGood = sParts.Length == 3 && sParts[1] == m_sUsername && string.Equals(sParts[2], m_sPasswordHash, StringComparison.OrdinalIgnoreCase);
						string sAnswer = bGood
							? "Login OK|1|" + m_sUsername + "|" + m_sToken + "||||||||" + "|" + string.Join(",", m_sBots)
							: "Invalid username or password|0";
						byte[] bAnswer = Encoding.ASCII.GetBytes(sAnswer);
						oStream.Write(bAnswer, 0, bAnswer.Length);
						Thread.Sleep(500);
						return;
					}

					// "BOT#####|version|~token" then data lines; the header may arrive together with the first lines
					string sBuffer = sFirst;
					int iHeaderEnd = sBuffer.IndexOf('~');
					string[] sHeader = sBuffer.Split('|');
					if (!sBuffer.StartsWith("BOT") || sHeader.Length < 3 || iHeaderEnd < 0)
						return;
					string sBot = sHeader[0].Substring(3).TrimStart('0');
					string sRest = sBuffer.Substring(iHeaderEnd + 1);
					if (!sRest.StartsWith(m_sToken) || !m_sBots.Contains(sBot))
						return;
					sBuffer = sRest.Substring(m_sToken.Length);

					while (true)
					{
						int iNewLine;
						while ((iNewLine = sBuffer.IndexOf('\n')) >= 0)
						{
							string sLine = sBuffer.Substring(0, iNewLine);
							sBuffer = sBuffer.Substring(iNewLine + 1);
							if (sLine.Length == 0)
								continue;
							lock (m_oLines) m_oLines.Add("BOT" + sBot.PadLeft(5, '0') + ": " + sLine);
							LineReceived?.Invoke(sBot, sLine);
						}
						iCount = oReader.Read(cFirst, 0, cFirst.Length);
						if (iCount <= 0)
							return;
						sBuffer += new string(cFirst, 0, iCount);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private static string Md5Hex(string Text)
		{
			using (MD5 oMd5 = MD5.Create())
				return BitConverter.ToString(oMd5.ComputeHash(Encoding.UTF8.GetBytes(Text))).Replace("-", "");
		}

		public static void Main(string[] args)
		{
			if (args.Length < 4)
			{
				Console.WriteLine("usage: ZalvimexServer.exe PORT USER PASSWORD BOT[,BOT...]");
				return;
			}
			ZalvimexServer oServer = new ZalvimexServer(args[1], args[2], args[3].Split(','));
			oServer.LineReceived += (sBot, sLine) => Console.WriteLine("BOT" + sBot.PadLeft(5, '0') + ": " + sLine);
			Console.WriteLine("Zalvimex stand-in listening on 127.0.0.1:" + oServer.Start(int.Parse(args[0])));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
