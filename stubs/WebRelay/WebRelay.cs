// Stand-in for the relay device, a ControlByWeb WebRelay, which cannot be had here.
// It listens on 127.0.0.1 only and answers GET /state.xml[?relayState=N] the way the device does:
// 0 off, 1 on, 2 pulse (on, then off after PulseTime), 5 toggle; other values leave the relay alone.
// With a password set it asks for HTTP basic auth and refuses wrong credentials with 401.
// The answer is the device's state XML. Each request it answers (user and query) and each change of the relay are recorded.
// Run: mono WebRelay.exe PORT [USER PASSWORD]   (prints each change)
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace WebRelay
{
	public class WebRelay
	{
		private HttpListener m_oListener;
		private string m_sUsername;
		private string m_sPassword;
		private int m_iRelayState = 0;
		private List<string> m_oChanges = new List<string>();
		private List<string> m_oRequests = new List<string>();
		private Timer m_oPulseTimer;

		public TimeSpan PulseTime = TimeSpan.FromSeconds(1.5);

		public delegate void RelayChangedEventHandler(int NewState);
		public event RelayChangedEventHandler RelayChanged;

		public WebRelay(string Username, string Password)
		{
			m_sUsername = Username;
			m_sPassword = Password;
		}

		/// <summary>Starts listening on 127.0.0.1:Port.</summary>
		public void Start(int Port)
		{
			m_oListener = new HttpListener();
			m_oListener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
			if (!string.IsNullOrEmpty(m_sPassword))
				m_oListener.AuthenticationSchemes = AuthenticationSchemes.Basic;
			m_oListener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			m_oListener.Close();
		}

		/// <summary>The relay states set so far, in order ("1" on, "0" off).</summary>
		public string[] Changes
		{
			get { lock (m_oChanges) return m_oChanges.ToArray(); }
		}

		/// <summary>The requests answered so far, in order, as "USER ?QUERY".</summary>
		public string[] Requests
		{
			get { lock (m_oChanges) return m_oRequests.ToArray(); }
		}

		private void SetRelay(int NewState)
		{
			lock (m_oChanges)
			{
				m_iRelayState = NewState;
				m_oChanges.Add(NewState.ToString());
			}
			RelayChanged?.Invoke(NewState);
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext oContext;
				try
				{
					oContext = m_oListener.GetContext();
				}
				catch (Exception)
				{
					return;
				}

				HttpListenerResponse oResponse = oContext.Response;
				HttpListenerBasicIdentity oIdentity = oContext.User == null ? null : oContext.User.Identity as HttpListenerBasicIdentity;
				if (!string.IsNullOrEmpty(m_sPassword) && (oIdentity == null || oIdentity.Name != m_sUsername || oIdentity.Password != m_sPassword))
				{
					oResponse.StatusCode = 401;
					oResponse.AddHeader("WWW-Authenticate", "Basic realm=\"WebRelay\"");
					oResponse.Close();
					continue;
				}
				if (oContext.Request.Url.AbsolutePath != "/state.xml")
				{
					oResponse.StatusCode = 404;
					oResponse.Close();
					continue;
				}
				lock (m_oChanges) m_oRequests.Add((oIdentity == null ? "" : oIdentity.Name) + " " + oContext.Request.Url.Query);

				switch (oContext.Request.QueryString["relayState"])
				{
					case "0": SetRelay(0); break;
					case "1": SetRelay(1); break;
					case "5": SetRelay(1 - m_iRelayState); break;
					case "2":
						SetRelay(1);
						m_oPulseTimer = new Timer(o => SetRelay(0), null, PulseTime, Timeout.InfiniteTimeSpan);
						break;
				}

				byte[] bBody = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<datavalues><relaystate>" + m_iRelayState +
					"</relaystate><inputstate>0</inputstate><rebootstate>0</rebootstate><totalreboots>0</totalreboots></datavalues>");
				oResponse.ContentType = "text/xml";
				try
				{
					oResponse.OutputStream.Write(bBody, 0, bBody.Length);
					oResponse.Close();
				}
				catch (Exception)
				{
					// stopped while answering
				}
			}
		}

		public static void Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("usage: WebRelay.exe PORT [USER PASSWORD]");
				return;
			}
			WebRelay oRelay = new WebRelay(args.Length > 2 ? args[1] : "", args.Length > 2 ? args[2] : "");
			oRelay.RelayChanged += iState => Console.WriteLine("relay " + (iState == 1 ? "on" : "off"));
			oRelay.Start(int.Parse(args[0]));
			Console.WriteLine("WebRelay stand-in listening on 127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
