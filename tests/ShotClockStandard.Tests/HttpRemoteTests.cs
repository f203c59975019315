/*
 * Starts a real web remote server on loopback through its options manager and registers command
 * receivers against it. The tests then drive it with raw GET and POST requests and check both the
 * HTTP reply and the effect on clocks, video players and callbacks. Every server test depends on
 * StartServer having bound a port, which is read back from LocalEndPoint. The panel and
 * configuration-dialog test also needs a WinForms message loop. The class sits in the "WinForms"
 * xUnit collection, so it does not run in parallel with other classes in that collection.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.HttpRemote2;
using GALRARIX.OptionsModular;
using GALRARIX.TimeComponents;
using Xunit;

namespace ShotClockStandard.Tests
{
	[Collection("WinForms")]
	public class HttpRemoteTests
	{
		// A web remote started the way the program starts it: options through its manager, on an automatic port
		private static HttpRemoteServer StartServer(string Username = "", string Password = "")
		{
			// The base SynchronizationContext runs posted callbacks on the thread pool. Anything
			// the server posts back therefore does not wait on a message loop that the test thread
			// never pumps.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			var oServer = new HttpRemoteServer();
			var oOptions = new HttpRemoteServerOption();
			oOptions.PortAutoPreferred.Value = 0;
			oOptions.Username.Value = Username;
			oOptions.Password.Value = Password;
			oOptions.Running.Value = true;
			// Nothing listens until this call applies Running; options changed afterwards take
			// effect only when it is called again.
			new HttpRemoteServerManager(oServer, oOptions, "Shot Clock Standard").MakeServerUseOptions();
			return oServer;
		}

		private static string Get(HttpRemoteServer Server, string Path, string Auth = null)
		{
			// Auth is "name:password", sent as a Basic header; null sends no header at all.
			string sAuth = Auth == null ? "" : "Authorization: Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(Auth)) + "\r\n";
			return HttpConnectionTests.Send(Server.LocalEndPoint.Port, "GET " + Path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n" + sAuth + "\r\n");
		}

		private static string Command(HttpRemoteServer Server, string Field, string Command)
		{
			// Command is inserted as raw JSON, not quoted. For example, Field "x" with Command
			// {"Event":"execute"} posts
			// {"Commands":[{"Field":"x","Command":{"Event":"execute"}}]}. A bare string therefore
			// has to carry its own quotes.
			return HttpConnectionTests.Post(Server.LocalEndPoint.Port, "/message/", "{\"Commands\":[{\"Field\":\"" + Field + "\",\"Command\":" + Command + "}]}");
		}

		/// <summary>
		/// Two queues whose IDs are the lower-cased names, "intro" and "timeout". Commands address
		/// a queue by ID, and the tests read back its Name.
		/// </summary>
		private static VideoPlayerOption NewVideoOptions()
		{
			var oOptions = new VideoPlayerOption();
			foreach (string sName in new[] { "Intro", "Timeout" })
			{
				var oQueue = new VideoPlayerOptionVideoQueue();
				oQueue.Name.Value = sName;
				oQueue.ID.Value = sName.ToLower();
				oOptions.VideoQueues.Add(oQueue);
			}
			return oOptions;
		}

		[Fact]
		public void ContentTokenHandlerReplacesEachKindOfToken()
		{
			var oHandler = new ContentTokenHandler();
			string sQueues = "[]";
			oHandler["queues"] = new TokenContentString(ref sQueues);
			oHandler.TokenContentRequested += (string Token, ref string Content) => { if (Token == "time") Content = "0:24"; };

			// The double space in "<?include  time ?>" checks that extra whitespace is tolerated.
			// "unknown" has no binding and no event answer, so it stays as written.
			string sPage = oHandler.ProcessContent("<?include library-head ?>|<?include queues ?>|<?include  time ?>|<?include unknown ?>|<?include library-body-end ?>");

			string[] sParts = sPage.Split('|');
			Assert.Contains("function sendCommand(Field, Command)", sParts[0]);
			Assert.Equal("[]", sParts[1]);
			Assert.Equal("0:24", sParts[2]);
			Assert.Equal("<?include unknown ?>", sParts[3]);
			Assert.Contains("id=\"remote-status\"", sParts[4]);
		}

		[Fact]
		public void RemotePageIsServedAtTheRootWithItsTokensAndOtherPathsAreNotFound()
		{
			HttpRemoteServer oServer = StartServer();
			// The reset label token comes from the event, and the queue list JSON comes from a
			// bound content source. The page is the program's own index resource.
			oServer.ContentTokenHandler = new ContentTokenHandler();
			oServer.ContentTokenHandler.TokenContentRequested += (string Token, ref string Content) => { if (Token == "shot-clock-reset-2-time") Content = "0:14"; };
			var oQueues = new TokenContentVideoPlayer { VideoPlayerOptions = NewVideoOptions() };
			oServer.ContentTokenHandler["configured-video-queue-list-json"] = oQueues.ContentConfiguredVideoQueueListJson;
			string sPage = Shot_Clock_Standard.My.Resources.Resources.index;
			string sExtension = ".html";
			// The ".html" extension is what gives the reply its text/html content type.
			oServer.set_PageBinding("/", new PageBindingContent(ref sPage, ref sExtension));

			string sReply = Get(oServer, "/");
			Assert.StartsWith("HTTP/1.1 200 OK\r\n", sReply);
			Assert.Contains("Content-Type: text/html\r\n", sReply);
			Assert.Contains("function sendCommand(", sReply);
			Assert.Contains("'shot-clock-time-reset-2', { Event: 'execute' })\">Reset 0:14</button>", sReply);
			Assert.Contains("var oVideoQueues = [{\"Name\":\"Intro\",\"Id\":\"intro\"},{\"Name\":\"Timeout\",\"Id\":\"timeout\"}];", sReply);
			// Only paths with a page binding are served; nothing else is bound, so even a
			// stylesheet path gets 404.
			Assert.StartsWith("HTTP/1.1 404 NotFound\r\n", Get(oServer, "/scores"));
			Assert.StartsWith("HTTP/1.1 404 NotFound\r\n", Get(oServer, "/static/remote.css"));
		}

		[Fact]
		public void ActionCommandRunsItsCallbackOnEachRequestInARow()
		{
			HttpRemoteServer oServer = StartServer();
			int iResets = 0;
			// The receiver hooks itself into the server when constructed, so the instance need not
			// be kept.
			new CommandReceiverActionExecute("shot-clock-time-reset-1", oServer, () => iResets++);

			for (int i = 1; i <= 3; i++)
			{
				string sReply = Command(oServer, "shot-clock-time-reset-1", "{\"Event\":\"execute\"}");
				Assert.StartsWith("HTTP/1.1 200 OK\r\n", sReply);
				// Each POST is its own connection. The counter equals i once the i-th reply is
				// complete, so the callback runs once per request and has already run when the
				// answer arrives. An action answers with a null Response.
				Assert.EndsWith("\r\n\r\n{\"Responses\":[{\"Field\":\"shot-clock-time-reset-1\",\"Response\":null}],\"GeneralMessage\":null}", sReply);
				Assert.Equal(i, iResets);
			}
		}

		[Fact]
		public void TimeCommandsSetStartStopAndClearTheClock()
		{
			HttpRemoteServer oServer = StartServer();
			// A clock from zero to 24 seconds with no item container; only its external controller
			// is handed to the receiver.
			var oClock = new Clock(TimeSpan.Zero, TimeSpan.FromSeconds(24), true, null, "ShotClockTime");
			new CommandReceiverTime("shot-clock-time", oServer, oClock.GetExternalController());

			// TimeTicks are .NET ticks of 100 ns, so 140000000 ticks is 14 s.
			Command(oServer, "shot-clock-time", "{\"Action\":\"set\",\"TimeTicks\":140000000}");
			Assert.Equal(TimeSpan.FromSeconds(14), oClock.CurrentTime);
			Command(oServer, "shot-clock-time", "{\"Action\":\"start-running\"}");
			Assert.True(oClock.Running);
			Command(oServer, "shot-clock-time", "{\"Action\":\"stop-running\"}");
			Assert.False(oClock.Running);
			Command(oServer, "shot-clock-time", "{\"Action\":\"clear\"}");
			Assert.True(oClock.IsEmpty);
		}

		[Fact]
		public void VideoCommandTriggersTheQueueWithThatId()
		{
			HttpRemoteServer oServer = StartServer();
			var oPlayer = new VideoPlayer { Options = NewVideoOptions() };
			string sTriggered = null;
			// The handler records which queue was asked for and sets Cancel.
			oPlayer.ExternalTriggerQueue += (VideoPlayer sender, VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel) => { sTriggered = TheQueue.Name.Value; Cancel = true; };
			new CommandReceiverVideoPlayer("video-player", oServer, oPlayer.GetExternalController());

			// The ID "timeout" selects the queue whose Name is "Timeout".
			Command(oServer, "video-player", "{\"Action\":\"play-video\",\"VideoQueueId\":\"timeout\"}");

			Assert.Equal("Timeout", sTriggered);
		}

		[Fact]
		public void LoginIsRefusedUnlessBothNameAndPasswordMatch()
		{
			HttpRemoteServer oServer = StartServer("coach", "secret");

			// With no header the reply is 401 with a Basic challenge and an empty realm. A right
			// name with a wrong password is also refused. Only the matching pair reaches /message/
			// with 200.
			string sReply = Get(oServer, "/message/");
			Assert.StartsWith("HTTP/1.1 401 Unauthorized\r\n", sReply);
			Assert.Contains("WWW-Authenticate: Basic realm=\"\"\r\n", sReply);
			Assert.StartsWith("HTTP/1.1 401 Unauthorized\r\n", Get(oServer, "/message/", "coach:guess"));
			Assert.StartsWith("HTTP/1.1 200 OK\r\n", Get(oServer, "/message/", "coach:secret"));
		}

		[Fact]
		public void ManagerStartsOnTheOptionPortOrAnAutomaticOneAndStops()
		{
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			// A listener on port 0 holds some free port, giving the manager a known busy port to
			// fail on.
			var oTaken = new TcpListener(IPAddress.Any, 0);
			oTaken.Start();
			int iTaken = ((IPEndPoint)oTaken.LocalEndpoint).Port;
			var oServer = new HttpRemoteServer();
			var oOptions = new HttpRemoteServerOption();
			var oManager = new HttpRemoteServerManager(oServer, oOptions, "Shot Clock Standard");
			int iSaved = 0;
			oManager.SaveOptions += (HttpRemoteServerManager sender) => iSaved++;

			oOptions.Running.Value = true;
			oOptions.PortAuto.Value = false;
			oOptions.Port.Value = iTaken;
			// A fixed port that is taken leaves the server unbound, and the manager turns Running
			// off in the options rather than throwing.
			oManager.MakeServerUseOptions();
			Assert.Null(oServer.LocalEndPoint);
			Assert.False(oOptions.Running.Value);

			oOptions.Running.Value = true;
			oOptions.PortAuto.Value = true;
			oOptions.PortAutoPreferred.Value = iTaken;
			// With automatic ports, the preferred port is taken, so another one is bound and
			// written back as the new preferred port.
			oManager.MakeServerUseOptions();
			int iPort = oServer.LocalEndPoint.Port;
			Assert.NotEqual(iTaken, iPort);
			Assert.Equal(iPort, oOptions.PortAutoPreferred.Value);
			// No page is bound in this test, so even the root answers 404.
			Assert.StartsWith("HTTP/1.1 404 NotFound\r\n", Get(oServer, "/"));

			oOptions.Running.Value = false;
			oManager.MakeServerUseOptions();
			// After stopping, a connection to the old port is refused.
			Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", iPort));
			// The three MakeServerUseOptions calls above raised SaveOptions three times in all.
			Assert.Equal(3, iSaved);
			oTaken.Stop();
		}

		[Fact]
		public void WebRemotePanelStartsTheServerShowsItsUrlsAndItsDialogChangesPortAndLogin()
		{
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			var oServer = new HttpRemoteServer();
			var oOptions = new HttpRemoteServerOption();
			oOptions.PortAutoPreferred.Value = 0;
			var oSelect = new HttpRemoteServerSelect();
			// Fills the panel from the options; Running is still off, so the status reads Stopped.
			new HttpRemoteServerSelectManager(oSelect, new HttpRemoteServerManager(oServer, oOptions, "Shot Clock Standard")).LoadOptionsToSelect();
			Assert.Equal("Stopped", oSelect.lblStatusValue.Text);

			oSelect.btnStart.PerformClick();
			Assert.Equal("Running", oSelect.lblStatusValue.Text);
			Assert.Contains(oSelect.tlpConnectUrls.Controls.Cast<Control>(), c => c.Text.StartsWith("http://" + Environment.MachineName + ":" + oServer.LocalEndPoint.Port + "   Open   Copy"));

			// The configure dialog, answered as a user would once it is open
			var oFree = new TcpListener(IPAddress.Any, 0);
			// Starting and then stopping a listener on port 0 yields a port that was just free,
			// used as the fixed port.
			oFree.Start();
			int iPort = ((IPEndPoint)oFree.LocalEndpoint).Port;
			oFree.Stop();
			// The configure button opens a modal dialog and blocks until it closes. The answers
			// therefore come from a WinForms timer that ticks on the dialog's message loop. The
			// timer stops once the dialog is found, and Save closes the dialog so that
			// PerformClick returns.
			var oTimer = new System.Windows.Forms.Timer { Interval = 50 };
			oTimer.Tick += (sender, e) =>
			{
				var oDialog = Application.OpenForms.OfType<frmHttpRemoteServerConfig>().FirstOrDefault();
				if (oDialog == null) return;
				oTimer.Stop();
				oDialog.chkPortAuto.Checked = false;
				oDialog.nsPort.Value = iPort;
				oDialog.txtUsername.Text = "coach";
				oDialog.txtPassword.Text = "secret";
				oDialog.btnSave.PerformClick();
			};
			oTimer.Start();
			oSelect.btnConfigure.PerformClick();

			// The new fixed port applies at once, and with a login set, even the root now needs
			// authentication.
			Assert.Equal(iPort, oServer.LocalEndPoint.Port);
			Assert.StartsWith("coach   Copy", oSelect.lblUsernameValue.Text);
			Assert.StartsWith("HTTP/1.1 401 Unauthorized\r\n", Get(oServer, "/"));
			oSelect.btnStop.PerformClick();
			Assert.Equal("Stopped", oSelect.lblStatusValue.Text);
			Assert.Null(oServer.LocalEndPoint);
		}

		[Fact]
		public void CommandsGetTheDisabledAnswerWhileProcessMessagesIsOff()
		{
			HttpRemoteServer oServer = StartServer();
			int iResets = 0;
			new CommandReceiverActionExecute("shot-clock-time-reset-1", oServer, () => iResets++);
			// While ProcessMessages is off, commands are answered but never dispatched, so the
			// callback count stays 0.
			oServer.ProcessMessages = false;

			// With no disabled message set, the reply is 204 with no body.
			Assert.StartsWith("HTTP/1.1 204 NoContent\r\n", Command(oServer, "shot-clock-time-reset-1", "{\"Event\":\"execute\"}"));
			oServer.ProcessMessagesDisabledMessage = "Trial";
			// Once a message is set, it comes back as GeneralMessage, with Responses null.
			Assert.EndsWith("{\"Responses\":null,\"GeneralMessage\":\"Trial\"}", Command(oServer, "shot-clock-time-reset-1", "{\"Event\":\"execute\"}"));
			Assert.Equal(0, iResets);
		}

		[Fact]
		public void InvalidJsonIsRefusedWithBadRequest()
		{
			HttpRemoteServer oServer = StartServer();
			int iResets = 0;
			new CommandReceiverActionExecute("shot-clock-time-reset-1", oServer, () => iResets++);

			// A truncated body is refused as a whole with 400.
			Assert.StartsWith("HTTP/1.1 400 BadRequest\r\n", Post(oServer, "{\"Commands\":"));
			// A well-formed envelope whose command is a JSON string, not an object, is refused
			// with a plain-text 400 that names the field.
			string sReply = Command(oServer, "shot-clock-time-reset-1", "\"execute\"");
			Assert.StartsWith("HTTP/1.1 400 BadRequest\r\n", sReply);
			Assert.EndsWith("\r\n\r\nInvalid JSON command for field shot-clock-time-reset-1.", sReply);
			Assert.Equal(0, iResets);

			// With a null controller the malformed command is still refused with the same message.
			new CommandReceiverTime("shot-clock-time", oServer, null);
			Assert.EndsWith("\r\n\r\nInvalid JSON command for field shot-clock-time.", Command(oServer, "shot-clock-time", "\"start\""));
		}

		private static string Post(HttpRemoteServer Server, string Body)
		{
			return HttpConnectionTests.Post(Server.LocalEndPoint.Port, "/message/", Body);
		}

		[Fact]
		public void UnknownFieldIsAnsweredNullAndRaisedAsCommandReceived()
		{
			HttpRemoteServer oServer = StartServer();
			string sReceived = null;
			oServer.CommandReceived += (HttpRemoteServer sender, EventArgsCommandReceived Command) => sReceived = Command.Command;

			// No receiver is registered for this field.
			string sReply = Command(oServer, "scoreboard-time", "{\"Action\":\"clear\"}");

			// The unknown field gets a null entry at its position in Responses. The
			// CommandReceived event receives the raw command text, which includes the field name.
			Assert.EndsWith("\r\n\r\n{\"Responses\":[null],\"GeneralMessage\":null}", sReply);
			Assert.Contains("\"scoreboard-time\"", sReceived);
		}
	}
}
