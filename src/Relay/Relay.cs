/*
 * Sends one command to a web relay over HTTP on its own thread and reports the outcome back on the
 * caller's synchronization context. SendRelayCommand captures the current context, or a default
 * one, and packs it with the options, arguments, callback and logger into a RelayRequestThread. A
 * new thread then checks the options, builds a request for /state.xml, sends it, and turns every
 * outcome into a SendRelayCommandCompleteData. That result is posted to the captured context,
 * where the optional callback runs first and any error message then goes to the optional notice
 * logger.
 */
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace GALRARIX.RelayControl
{
	internal static class General
	{
		/// <summary>
		/// Each value is sent as its integer in the relayState query parameter, so Pulse becomes
		/// relayState=2.
		/// </summary>
		public enum RelayStateEnum : int
		{
			Off = 0,
			On = 1,
			Pulse = 2,
			Reboot = 3,
			DisableAutomaticReboot = 4,
			Toggle = 5
		}

		public struct RelayCommandArgumentInfo
		{
			/// <summary>
			/// When null, no relayState parameter is added and the request carries no command.
			/// </summary>
			public RelayStateEnum? RelayState;
		}
		public delegate void SendRelayCommandCompleteDelegate(SendRelayCommandCompleteData SendRelayCommandCompleteInfo);

		public static void SendRelayCommand(RelayOption RelayOptions, RelayCommandArgumentInfo RelayCommandArguments, SendRelayCommandCompleteDelegate CompleteCallback, object Context)
		{
			SendRelayCommand(RelayOptions, RelayCommandArguments, CompleteCallback, Context, null, null);
		}
		/// <summary>
		/// Logging-only overload: no callback runs, and the context passed on is null.
		/// </summary>
		public static void SendRelayCommand(RelayOption RelayOptions, RelayCommandArgumentInfo RelayCommandArguments, NoticeLog.NoticeLogger TheNoticeLogger, string NoticeName)
		{
			SendRelayCommand(RelayOptions, RelayCommandArguments, null, null, TheNoticeLogger, NoticeName);
		}
		public static void SendRelayCommand(RelayOption RelayOptions, RelayCommandArgumentInfo RelayCommandArguments, SendRelayCommandCompleteDelegate CompleteCallback, object Context, NoticeLog.NoticeLogger TheNoticeLogger, string NoticeName)
		{
			// The context is read here on the calling thread, because the worker thread has its
			// own. A default SynchronizationContext posts to the thread pool, so callers without a
			// context get their callback on a pool thread.
			RelayRequestThread oThreadProcData = new RelayRequestThread(SynchronizationContext.Current ?? new SynchronizationContext(), RelayOptions, RelayCommandArguments, CompleteCallback, Context, TheNoticeLogger, NoticeName);
			// A new Thread is a foreground thread by default, so the process stays alive until the
			// request finishes.
			Thread oThread = new Thread(oThreadProcData.ThreadProc);
			oThread.Start();
		}

		private class RelayRequestThread
		{
			private SynchronizationContext m_oSyncContext;
			private RelayOption m_oRelayOptions;
			private RelayCommandArgumentInfo m_oRelayCommandArguments;
			private SendRelayCommandCompleteDelegate m_oCompleteCallback;
			private object m_oContext;
			private NoticeLog.NoticeLogger m_oNoticeLogger;
			private string m_sNoticeName;

			public RelayRequestThread(SynchronizationContext SyncContext, RelayOption RelayOptions, RelayCommandArgumentInfo RelayCommandArguments, SendRelayCommandCompleteDelegate CompleteCallback, object Context, NoticeLog.NoticeLogger TheNoticeLogger, string NoticeName)
			{
				m_oSyncContext = SyncContext;
				m_oRelayOptions = RelayOptions;
				m_oRelayCommandArguments = RelayCommandArguments;
				m_oCompleteCallback = CompleteCallback;
				m_oContext = Context;
				m_oNoticeLogger = TheNoticeLogger;
				m_sNoticeName = NoticeName;
			}

			/// <summary>
			/// Proc for relay request thread.
			/// </summary>
			public void ThreadProc()
			{
				// Every path in SendHttpRequestSync that it handles returns a result, so the
				// callback is posted for success, skips and errors alike.
				SendRelayCommandCompleteData oCompleteData = SendHttpRequestSync();

				InvokeCompleteCallback(oCompleteData);
			}

			private SendRelayCommandCompleteData SendHttpRequestSync()
			{
				string oBusinessError = null;

				CreateHttpRequestResult oWebRequestResult = CreateHttpRequest();
				// A null Request means validation or creation failed, and CompleteData already
				// holds the reason.
				if (oWebRequestResult.Request == null) {
					return oWebRequestResult.CompleteData;
				}

				WebRequest oRequest = oWebRequestResult.Request;

				//Make request
				WebResponse oResponse;
				try {
					// HttpWebRequest throws a WebException for 4xx and 5xx statuses, so those
					// usually surface here as "Unable to make request" rather than through
					// GetHttpResponseError.
					oResponse = oRequest.GetResponse();
				} catch (Exception ex) {
					return new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.None, "Unable to make request: " + ex.Message);
				}

				//Get response
				oBusinessError = GetHttpResponseError(oResponse);
				// The body is never read; closing the response frees the connection.
				oResponse.Close();

				if (oBusinessError != null) {
					return new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.None, oBusinessError);
				}
				// SkipReason None with a null message makes Success true.
				return new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.None, null);
			}

			private CreateHttpRequestResult CreateHttpRequest()
			{
				CreateHttpRequestResult oReturn = new CreateHttpRequestResult();
				// Tracks whether '?' is already in the URL, so that later parameters are joined
				// with '&'.
				bool bHasUrlParams = false;
				// The checks run in order and the first failure wins; with null options the IP
				// address and port are never examined.
				if (m_oRelayOptions == null) {
					oReturn.CompleteData = new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.MissingOptions, null);
					return oReturn;
				}
				if (m_oRelayOptions.IpAddress == null || string.IsNullOrEmpty(m_oRelayOptions.IpAddress.Value)) {
					oReturn.CompleteData = new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.MissingIpAddress, null);
					return oReturn;
				}
				// Only ports 1 to 65535 pass, so 0 or 70000 give InvalidPort.
				if (m_oRelayOptions.Port == null || m_oRelayOptions.Port.Value < 1 || m_oRelayOptions.Port.Value > 65535) {
					oReturn.CompleteData = new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.InvalidPort, null);
					return oReturn;
				}

				string sUrl = "http://" + m_oRelayOptions.IpAddress.Value + ":" + m_oRelayOptions.Port.Value.ToString() + "/state.xml";
				if (m_oRelayCommandArguments.RelayState.HasValue) {
					UrlAppendParam(ref sUrl, ref bHasUrlParams, "relayState", ((int)m_oRelayCommandArguments.RelayState.Value).ToString());
				}

				WebRequest oRequest;
				try {
					oRequest = WebRequest.Create(sUrl);
				} catch (Exception ex) {
					oReturn.CompleteData = new SendRelayCommandCompleteData(m_oContext, SendRelayCommandCompleteData.SkipReasonEnum.None, "Unable to initialize request: " + ex.Message);
					return oReturn;
				}
				// Credentials are set whenever both option objects exist, even if their values are
				// still the default empty strings.
				if (m_oRelayOptions.Username != null && m_oRelayOptions.Password != null) {
					oRequest.Credentials = new NetworkCredential(m_oRelayOptions.Username.Value, m_oRelayOptions.Password.Value);
					oRequest.PreAuthenticate = true;
				}
				// A null Proxy makes the request bypass any system proxy and reach the relay
				// directly.
				oRequest.Proxy = null;

				oReturn.Request = oRequest;
				return oReturn;
			}
			/// <summary>
			/// CreateHttpRequest fills exactly one of Request and CompleteData.
			/// </summary>
			private class CreateHttpRequestResult
			{
				public WebRequest Request { get; set; }
				public SendRelayCommandCompleteData CompleteData { get; set; }
			}

			/// <summary>
			/// Both the name and the value are URL-encoded, and the first parameter is prefixed
			/// with '?', each later one with '&amp;'.
			/// </summary>
			private void UrlAppendParam(ref string Url, ref bool HaveParams, string ParamName, string ParamValue)
			{
				if (HaveParams) {
					Url += "&";
				} else {
					Url += "?";
					HaveParams = true;
				}

				Url += HttpUtility.UrlEncode(ParamName) + "=" + HttpUtility.UrlEncode(ParamValue);
			}
			private string GetHttpResponseError(WebResponse TheResponse)
			{
				HttpWebResponse oHttpResponse;
				try {
					oHttpResponse = (HttpWebResponse)TheResponse;
				} catch (Exception ex) {
					return "Unable to get HTTP response: " + ex.Message;
				}

				// Only these 2xx codes count as success; any other code yields "Error response
				// <code> received: " plus the server's description.
				switch (oHttpResponse.StatusCode) {
					case HttpStatusCode.OK:
					case HttpStatusCode.Created:
					case HttpStatusCode.Accepted:
					case HttpStatusCode.NonAuthoritativeInformation:
					case HttpStatusCode.NoContent:
					case HttpStatusCode.ResetContent:
					case HttpStatusCode.PartialContent:
						return null;
					default:
						return "Error response " + ((int)oHttpResponse.StatusCode).ToString() + " received: " + oHttpResponse.StatusDescription;
				}
			}

			private void InvokeCompleteCallback(SendRelayCommandCompleteData CompleteData)
			{
				// Post returns at once without waiting, so the worker thread ends while the
				// callback is still queued.
				m_oSyncContext.Post(PostedCompleteCallback, CompleteData);
			}
			private void PostedCompleteCallback(object CompleteData)
			{
				// SendOrPostCallback passes an object, so anything other than completion data is
				// ignored.
				if (!(CompleteData is SendRelayCommandCompleteData)) {
					return;
				}
				SendRelayCommandCompleteData oCompleteData = (SendRelayCommandCompleteData)CompleteData;

				if (m_oCompleteCallback != null) {
					m_oCompleteCallback(oCompleteData);
				}

				// Only a non-empty error message is logged; skips carry a null message and so are
				// never logged.
				if (m_oNoticeLogger != null && !string.IsNullOrEmpty(oCompleteData.ErrorMessage)) {
					// An empty or null notice name falls back to the "Web Relay" prefix.
					if (string.IsNullOrEmpty(m_sNoticeName)) {
						m_oNoticeLogger.AddNotice("Web Relay: " + oCompleteData.ErrorMessage, NoticeLog.NoticeLogger.NoticeLevelEnum.Error);
					} else {
						m_oNoticeLogger.AddNotice(m_sNoticeName + ": " + oCompleteData.ErrorMessage, NoticeLog.NoticeLogger.NoticeLevelEnum.Error);
					}
				}
			}
		}

		/// <summary>
		/// Immutable outcome of one command, carrying the caller's Context back to the callback
		/// unchanged.
		/// </summary>
		public class SendRelayCommandCompleteData
		{
			private object m_oContext;
			private SkipReasonEnum m_lSkipReason;
			private string m_sErrorMessage;

			public SendRelayCommandCompleteData(object Context, SkipReasonEnum SkipReason, string ErrorMessage)
			{
				m_oContext = Context;
				m_lSkipReason = SkipReason;
				m_sErrorMessage = ErrorMessage;
			}

			public enum SkipReasonEnum : int
			{
				/// <summary>
				/// None means a request was attempted; any failure after that is reported only in
				/// ErrorMessage.
				/// </summary>
				None = 0,
				MissingOptions = 1,
				MissingIpAddress = 2,
				InvalidPort = 3
			}

			public object Context {
				get { return m_oContext; }
			}

			public SkipReasonEnum SkipReason {
				get { return m_lSkipReason; }
			}

			public string ErrorMessage {
				get { return m_sErrorMessage; }
			}

			public bool Success {
				get {
					// Success needs both no skip reason and a null error message.
					if (m_lSkipReason != SkipReasonEnum.None || m_sErrorMessage != null) {
						return false;
					}
					return true;
				}
			}
		}
	}
}
