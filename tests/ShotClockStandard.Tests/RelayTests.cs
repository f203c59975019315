/*
 * Sends relay pulse commands to an in-process WebRelay on a loopback port, through the same call
 * and options the program uses. The right password must produce one recorded request carrying the
 * pulse state. The wrong password must produce an error line with the 401 status in the notice log
 * file and no new request on the relay.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GALRARIX.OptionsModular;
using GALRARIX.RelayControl;
using NoticeLog;
using Xunit;

namespace ShotClockStandard.Tests
{
	[Collection("WinForms")]
	public class RelayTests
	{
		/// <summary>
		/// Port 0 lets the operating system choose a free port; the listener is stopped so that
		/// WebRelay can bind the same port.
		/// </summary>
		private static int FreePort()
		{
			var oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			return iPort;
		}

		private static void Pulse(int ThePort, string ThePassword, NoticeLogger TheNoticeLogger)
		{
			var oOptions = new RelayOption();
			oOptions.IpAddress.Value = "127.0.0.1";
			oOptions.Port.Value = ThePort;
			oOptions.Username.Value = "admin";
			oOptions.Password.Value = ThePassword;
			// The test expects a Pulse to reach the relay as relayState=2.
			var oArguments = new General.RelayCommandArgumentInfo { RelayState = General.RelayStateEnum.Pulse };
			General.SendRelayCommand(oOptions, oArguments, TheNoticeLogger, "Relay 1");
		}

		[Fact]
		public void PulseSendsRelayState2WithItsLoginAndARefusedLoginIsReported()
		{
			WinFormsLoop.Install();
			int iPort = FreePort();
			var oRelay = new WebRelay.WebRelay("admin", "webrelay");
			oRelay.Start(iPort);
			string sLog = Path.Combine(Path.GetTempPath(), "scs-relay-" + Guid.NewGuid().ToString("N") + ".log");
			// The log goes to a unique temp file, and LogNoticesToFile is switched on so that the
			// notice is written there.
			var oNoticeLogger = new NoticeLogger(sLog) { Options = new NoticeLoggerOption() };
			oNoticeLogger.Options.LogNoticesToFile.Value = true;
			try
			{
				Pulse(iPort, "webrelay", oNoticeLogger);
				// The request is received asynchronously, so the test pumps messages until the
				// relay has recorded it.
				Assert.True(WinFormsLoop.RunUntil(() => oRelay.Requests.Length == 1));
				Assert.Equal(new[] { "admin ?relayState=2" }, oRelay.Requests);

				Pulse(iPort, "wrong", oNoticeLogger);
				Assert.True(WinFormsLoop.RunUntil(() => File.Exists(sLog)));
				// The error line is tab-separated and prefixed with the relay name passed to
				// SendRelayCommand; the refused request is not recorded, so the relay still holds
				// one.
				Assert.Contains("\tError\tRelay 1: ", File.ReadAllText(sLog));
				Assert.Contains("401", File.ReadAllText(sLog));
				Assert.Single(oRelay.Requests);
			}
			finally
			{
				oRelay.Stop();
				File.Delete(sLog);
			}
		}
	}
}
