/*
 * Runs a password-checked HTTP remote-control endpoint on top of an underlying HttpServer, routing
 * each request through a fixed chain: credential check, a raw RequestReceived hook, exact-path
 * page bindings, embedded "/static/" resources, and JSON command messages under "/message/",
 * ending in 404. Command messages are split into per-field commands; each goes to a registered
 * ICommandReceiver by field name, or otherwise to the CommandReceived event, and the collected
 * responses are returned as one JSON document. Listening is driven entirely by an
 * HttpRemoteServerOption object: assigning Options runs LoadOptions, which compares it with a
 * private snapshot of the last applied values and restarts, starts or stops the listener.
 * HttpRemoteServerManager pairs a server with its options object and raises SaveOptions after
 * applying them, so the host can persist values such as an auto-chosen port.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic;

using GALRARIX.HttpConnection;

using Newtonsoft.Json;

namespace GALRARIX.HttpRemote2 {

    // HttpRemoteServer is a high level HTTP server specifically designed for remote controlling software. This server
    // accepts HTTP connections and serves bound pages, static content and JSON command messages.
    // 
    // A client starts up the HTTP server, and sets a password to prevent unauthorized access. Then it adds some named
    // remote containers (remote fields) or some pages and content. The client can then handle incoming commands and
    // transmit/process command results by overriding the event handlers. The HTTP server becomes a minimal remote
    // control window to the inner workings of the client.


    // The HttpRemoteServer class is a remote control service that works with the HttpConnection's HttpServer class.
    // 
    // The general usage path of this library:
    //   - Set the Username and Password options, with matching credintials from outside
    //   - Add a named command receiver via AddNamedCommandReceiver, and/or bind to the CommandReceived event
    //   - Add any PageBindingContent objects to present data outside
    //   - Optional - Start serving on a specific TCP port via the Options
    public class HttpRemoteServer {
        // Members for the HttpServer
        private HttpConnection.HttpServer _m_oHttpServer;
        /// <summary>
        /// Tracks whether a listener is actually up, as opposed to Options.Running, which is only
        /// the requested state and may be reset to false when binding fails.
        /// </summary>
        private bool m_Running;
        private IPEndPoint m_oEndPoint;

        // Members for handling the server's memory
        private HttpRemoteServerOption m_oOptions;
        /// <summary>
        /// Snapshot of the options as last applied by LoadOptions; comparing against it is how
        /// changes to port or auto-port settings are detected. It starts with the option defaults,
        /// so the first load compares against port 80, auto port on and preferred port 80.
        /// </summary>
        private HttpRemoteServerOption m_oPrevOptions;

        // Members for dealing with static files
        private StringDictionary m_oContentTypes;
        /// <summary>
        /// Optional; when set, page binding content is passed through it before sending. Static
        /// resources are sent as raw bytes and never pass through it.
        /// </summary>
        private ContentTokenHandler m_oContentTokenHandler;
        /// <summary>
        /// Keyed by exact request AbsolutePath with the default case-sensitive comparer, so
        /// "/Status" and "/status" are different bindings.
        /// </summary>
        private Dictionary<string, PageBindingContent> m_oPageBindings;

        // Members for dealing with remote containers
        private Dictionary<string, ICommandReceiver> m_oCommandReceivers;

        // Members for dealing with messaging
        private bool m_ProcessMessages;
        /// <summary>
        /// Only used when m_ProcessMessages is false; empty means answer with 204 instead of a JSON
        /// body.
        /// </summary>
        private string m_sProcessMessagesDisabledMessage;


        // Accessors for the HttpServer

        private HttpConnection.HttpServer m_oHttpServer
        {
            // The setter is synchronized and moves the ClientRequest subscription, so assigning a
            // new server detaches the old one and the constructor's assignment is what wires
            // request handling.
            get { return _m_oHttpServer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A delegate built from the same instance method compares equal to the one added
                // earlier, so the -= below removes the existing subscription.
                HttpConnection.HttpServer.ClientRequestEventHandler GotEvent = m_oHttpServer_ClientRequest;
                if (_m_oHttpServer != null) {
                    // Ex - Switching servers
                    _m_oHttpServer.ClientRequest -= GotEvent;
                }
                _m_oHttpServer = value;
                if (_m_oHttpServer != null) {
                    // Ex - New server
                    _m_oHttpServer.ClientRequest += GotEvent;
                }
            }
        }


        // Events for the HttpServer

        public delegate void CommandReceivedEventHandler(HttpRemoteServer sender, EventArgsCommandReceived Command);
        /// <summary>
        /// Accessors are synchronized so concurrent add and remove calls do not lose each other's
        /// combined delegate.
        /// </summary>
        public event CommandReceivedEventHandler CommandReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CommandReceivedEvent = (CommandReceivedEventHandler)System.Delegate.Combine(CommandReceivedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CommandReceivedEvent = (CommandReceivedEventHandler)System.Delegate.Remove(CommandReceivedEvent, value);
            }
        }
        /// <summary>
        /// Raised from RaiseRemoteCommand for every command that has no matching registered
        /// receiver, including commands whose JSON could not be read as a field command.
        /// </summary>
        private CommandReceivedEventHandler CommandReceivedEvent;


        // This event passes raw requests before any routing by the HttpRemoteServer is done. Authorization has already
        // been checked; static files, and command and page bindings are all still in the future within the operation
        // of this class. This event is useful for advanced users who need their own processing prior to standard
        // routing outside of this class.
        public delegate void RequestReceivedEventHandler(HttpServerContext Context, ref bool Handled);
        /// <summary>
        /// Handlers receive Handled by reference; setting it to true ends routing, so the handler
        /// is then responsible for sending the response, because nothing further in this class
        /// will.
        /// </summary>
        public event RequestReceivedEventHandler RequestReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RequestReceivedEvent = (RequestReceivedEventHandler)System.Delegate.Combine(RequestReceivedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RequestReceivedEvent = (RequestReceivedEventHandler)System.Delegate.Remove(RequestReceivedEvent, value);
            }
        }
        /// <summary>
        /// Backing delegate read once into a local in ProcessRequest before invoking.
        /// </summary>
        private RequestReceivedEventHandler RequestReceivedEvent;


        /// <summary>
        /// An internal options container. Direct manipulation of this object is recommended over manually setting each
        /// individual independent property. Use this option object to convert securely before and after changes, or make
        /// changes right to the objects inside of it.
        /// </summary>
        /// <returns>An HttpRemoteServerOption object</returns>
        public HttpRemoteServerOption Options
        {
            // Returns the same object that was assigned, not a copy, so edits made through it take
            // effect on the listener only when Options is assigned again.
            get { return m_oOptions; }
            // Assigning triggers LoadOptions immediately, which may stop, start or rebind the
            // listener and may write back to Running and PortAutoPreferred on the assigned object.
            set { m_oOptions = value; LoadOptions(); }
        }


        /// <summary>
        /// Investigates the current options and enacts relevant changes to the currently listening port, so matching
        /// with the options.
        /// </summary>
        private void LoadOptions()
        {

            // With null options nothing changes: a running listener keeps running and the snapshot
            // is untouched, while RequestAuthorized rejects every request.
            if (m_oOptions == null) return;

            // We need to restart the listening server if the port option changed, or the server is turned on and off.
            // This also needs done if the auto port option or the preferred auto port option changed.
            if (!((m_oOptions.Running.Value == m_Running) & (m_oOptions.Port.Value == m_oPrevOptions.Port.Value) &&
                ((m_oOptions.PortAuto.Value == m_oPrevOptions.PortAuto.Value) &
                   (m_oOptions.PortAutoPreferred.Value == m_oPrevOptions.PortAutoPreferred.Value))))
            {

                // Port changed, needs restarted at this point before the new point is attempted
                if (m_Running)
                {
                    // We need to stop first the previous port
                    m_oHttpServer.StopServer();
                    // Clearing the endpoint here matters because the start attempt below signals
                    // failure by leaving m_oEndPoint null.
                    m_oEndPoint = null;
                    // If the new options have Running false, the method stops here with the
                    // listener down and nothing restarted.
                    m_Running = false;
                }

                // Example: Running true, PortAuto true, PortAutoPreferred 80 and port 80 busy; the
                // try on 80 fails, the try on 0 lets the system pick a free port such as 51234,
                // and 51234 is written into PortAutoPreferred so the next start tries it first.
                if (m_oOptions.Running.Value)
                {
                    // We must be running now

                    // If the options is to auto bind, we try the preferred port first. It's not against the rules to use the
                    // same detected port later - because being used by us, the server remains up and we already handle
                    // authentication, even to foreign stations.
                    if (m_oOptions.PortAuto.Value)
                    {
                        // Auto bind

                        // Force a try for our preferred golden port at this point
                        if (!TryStartServer(m_oOptions.PortAutoPreferred.Value))
                        {
                            // Got a bind failure on the auto saved port, try to get a new one
                            if (TryStartServer(0))
                            {
                                // Success! We need to save the returned port to the options object
                                if (m_oEndPoint != null) m_oOptions.PortAutoPreferred.Value = m_oEndPoint.Port;
                            }
                        }

                    }
                    // Otherwise we start a server on the user's port
                    else
                    {
                        // Manual port
                        TryStartServer(m_oOptions.Port.Value);
                    }

                    // If we got a failure setting up the server, we cannot run, so we need to set our option to false
                    if (m_oEndPoint == null)
                    {
                        // Failed to start
                        m_oOptions.Running.Value = false;
                    }
                    else
                    {
                        // Successfully started
                        m_Running = true;
                    }

                }

            }

            // Now save the current interpretation as the new previous data
            m_oPrevOptions.Copy(m_oOptions);

        }


        /// <summary>
        /// Attempts to start the server based on options and it's passed preferred port to bind to.
        /// </summary>
        /// <param name="TryPort">Port number to try to bind to in desperation.</param>
        /// <returns></returns>
        bool TryStartServer(int TryPort)
        {
            // IPAddress.Any listens on all local interfaces, and port 0 asks the system to choose
            // a free port.
            var TheEndPoint = new IPEndPoint(IPAddress.Any, TryPort);
            // The endpoint is passed by reference and the result is the endpoint actually bound,
            // or null when Start fails; the result replaces m_oEndPoint even on failure.
            m_oEndPoint = m_oHttpServer.Start(ref TheEndPoint);
            // The return value and m_oEndPoint always agree, which LoadOptions relies on when it
            // checks m_oEndPoint after a failed first attempt.
            return m_oEndPoint != null;
        }


        /// <summary>
        /// If the server is running, this returns the endpoint used by the underlying HTTP server.
        /// </summary>
        public IPEndPoint LocalEndPoint { get { return m_oEndPoint; } }


        // Accessors for static document serving stuff

        /// <summary>
        /// Reports the mime type for a specific extension of a file loaded from disk. An empty http request
        /// will be presented for extensions that cannot be matched. Setting an extension of Nothing or "" is
        /// ignored. One must explicitly know the mime type of each extension one has.
        /// </summary>
        /// <param name="Extension">The file extension using a leading period. Ex: ".htm"</param>
        /// <value cref="">Mime type using a leading slash. Ex: "txt/html".</value>
        /// <returns>Mime type using a leading slash, Ex: "txt/html". Types unprogrammed will result in Nothing or "" being presented.</returns>
        /// <remarks></remarks>
        [IndexerName("ContentType")]
        public string this[string Extension]
        {
            // Lookups go through a StringDictionary, whose keys are case-insensitive, so ".HTM"
            // finds the ".htm" entry; an unregistered extension yields null, while a null or empty
            // extension yields "".
            get
            {
                if (((Extension != null)) && (string.CompareOrdinal(Extension, "") != 0))
                {
                    return this.m_oContentTypes[Extension];
                }
                return "";
            }
            // Setting a null or empty extension does nothing, so the table can never gain an entry
            // under an empty key.
            set
            {
                if (((Extension != null)) && (string.CompareOrdinal(Extension, "") != 0))
                {
                    this.m_oContentTypes[Extension] = value;
                }
            }
        }


        /// <summary>
        /// Controlls the message that must be defined on thr WWW-Authenticate header for HTTP basic authentication.
        /// Typically blank.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string BasicAuthRealm
        {
            // Forwarded directly to the underlying HttpServer; this class keeps no copy of the
            // realm.
            get { return m_oHttpServer.Realm; }
            set { m_oHttpServer.Realm = value; }
        }


        /// <summary>
        /// Returns a document content object. It corresponds to the path, i.e. the path "/4D" returns
        /// the document requested at the absolute url "http://localhost:port/4D", typically.
        /// </summary>
        /// <param name="AbsoluteUrl"></param>
        /// <returns></returns>
        public PageBindingContent get_PageBinding(string AbsoluteUrl)
        {
            // Returns null when nothing is bound to the path; a null path makes the dictionary
            // lookup throw.
            PageBindingContent TheContent = null;

            if (m_oPageBindings.TryGetValue(AbsoluteUrl, out TheContent))
            {
                return TheContent;
            }

            return null;
        }

        /// <summary>
        /// Assigning null unbinds the path, and assigning a new page to a bound path replaces the
        /// old one.
        /// </summary>
        public void set_PageBinding(string AbsoluteUrl, PageBindingContent value)
        {
            if (value == null)
            {
                m_oPageBindings.Remove(AbsoluteUrl);
            }
            else
            {
                m_oPageBindings[AbsoluteUrl] = value;
            }
        }


        /// <summary>
        /// Provides a content token handler to be attached to all loaded documents.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public ContentTokenHandler ContentTokenHandler
        {
            // Read on every page binding request, so a change applies to the next request without
            // rebinding pages.
            get { return m_oContentTokenHandler; }
            set { m_oContentTokenHandler = value; }
        }


        /// <summary>
        /// Adds a searchable ICommandReceiverNamed interface field to the remote container list.
        /// </summary>
        /// <param name="TheRemoteField"></param>
        public void AddNamedCommandReceiver(ref ICommandReceiverNamed TheRemoteField)
        {
            // Registers under the receiver's FieldName; a second receiver with the same name
            // replaces the first.
            set_CommandReceiver(TheRemoteField.FieldName, TheRemoteField);
        }


        /// <summary>
        /// Field names match exactly and case-sensitively against the "Field" value of incoming
        /// commands.
        /// </summary>
        public ICommandReceiver get_CommandReceiver(string Field)
        {
            ICommandReceiver TheRemoteField = null;

            // Guards the dictionary, which throws on a null key; a missing name also gives null,
            // which routes the command to the CommandReceived event.
            if (Field == null) return null;

            if (m_oCommandReceivers.TryGetValue(Field, out TheRemoteField))
            {
                return TheRemoteField;
            }

            return null;
        }

        /// <summary>
        /// A null Field makes the dictionary indexer throw; an existing name is overwritten.
        /// </summary>
        public void set_CommandReceiver(string Field, ICommandReceiver value)
        {
            m_oCommandReceivers[Field] = value;
        }


        /// <summary>
        /// Denotes if the API command (JSON) messaging system is to be active. This property returns or changes
        /// the mode of the system between processing commands for API field containers, and responding with a
        /// general message.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public bool ProcessMessages
        {
            // When false, message requests are still parsed as JSON before the disabled response
            // is chosen, so malformed bodies still get 400.
            get { return m_ProcessMessages; }
            set { m_ProcessMessages = value; }
        }


        /// <summary>
        /// Defines the general JSON message that is presented as the only response to an API message when
        /// the ProcessMessages property is false. A value of Nothing or "" to set will result in a http 
        /// NoContent (204) response.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string ProcessMessagesDisabledMessage
        {
            get { return m_sProcessMessagesDisabledMessage; }
            set { m_sProcessMessagesDisabledMessage = value; }
        }



        // Constructor

        public HttpRemoteServer()
        {
            // Assigned through the property so the ClientRequest handler is attached; the listener
            // does not start until Options is assigned with Running true.
            m_oHttpServer = new HttpConnection.HttpServer();
            m_Running = false;
            m_oEndPoint = null;


            // m_oOptions stays null until Options is assigned, so every request is rejected as
            // unauthorized before then.
            m_oPrevOptions = new HttpRemoteServerOption();

            m_oContentTypes = new StringDictionary();
            m_oPageBindings = new Dictionary<string, PageBindingContent>();

            m_oCommandReceivers = new Dictionary<string, ICommandReceiver>();

            m_ProcessMessages = true;
            m_sProcessMessagesDisabledMessage = "";


            // Runs after m_oContentTypes is created, since the indexer writes into it.
            AddDefaultContentTypes();
        }



        // Implementation specific members

        private string URL_PATH_STATIC = "/static/";
        /// <summary>
        /// Both prefixes include the trailing slash, so a path of exactly "/static" or "/message"
        /// does not match and falls through to 404.
        /// </summary>
        private string URL_PATH_MESSAGE = "/message/";



        // Internal HTTP routing and authorization mechanisms

        /// <summary>
        /// Sets the default content mime types in use by this server.
        /// </summary>
        /// <remarks></remarks>
        private void AddDefaultContentTypes()
        {
            // Registered through the indexer, so a host can override any of these or add more with
            // this[".ext"] = type after construction.
            this[".html"] = "text/html";
            this[".shtml"] = "text/html";
            this[".htm"] = "text/html";
            this[".gif"] = "image/gif";
            this[".jpg"] = "image/jpeg";
            this[".jpeg"] = "image/jpeg";
            this[".png"] = "image/png";
            this[".css"] = "text/css";
            this[".txt"] = "text/plain";
            this[".js"] = "application/javascript";
            this[".json"] = "application/json";
        }


        /// <summary>
        /// Order matters: a page binding on a path under "/static/" or "/message/" wins over those
        /// handlers, and the RequestReceived hook can take any authorized request before all of
        /// them.
        /// </summary>
        private void m_oHttpServer_ClientRequest(ref HttpServerContext Context)
        {
            // Runs before any routing, so even the RequestReceived hook never sees a request that
            // fails the credential check.
            if (RequestAuthorized(ref Context) == false)
            {
                // Nope!
                Context.Response.StatusCode = HttpStatusCode.Unauthorized;
                Context.Response.Body = "Unauthorized";
                Context.Response.Send();
                return;
            }

            // Request raw
            if (ProcessRequest(ref Context)) return;

            // Page bindings
            if (ProcessRequestPageBinding(ref Context)) return;

            // Static
            if (ProcessRequestStatic(ref Context)) return;

            // Open API
            if (ProcessRequestMessage(ref Context)) return;

            // NOT FOUND
            Context.Response.StatusCode = HttpStatusCode.NotFound;
            // Reached when a static resource is missing as well as for unknown paths, because
            // ProcessRequestStatic returns false in that case.
            Context.Response.Send();
        }

        /// <summary>
        /// Consumes the current request and determines if it meets the credintial requirements set by the Username and Password options.
        /// </summary>
        /// <param name="Context">The input context being evaluated.</param>
        /// <returns></returns>
        private bool RequestAuthorized(ref HttpServerContext Context)
        {

            // Compare
            if (m_oOptions == null) return false;
            // Example: with Username "admin" and Password empty, any request carrying user "admin"
            // passes whatever its password; with both empty every request passes.
            if ((!string.IsNullOrEmpty(m_oOptions.Username.Value))
                && ((Context.Request.Username ?? "") != m_oOptions.Username.Value))
            {
                // Username fails not blank, and not correct
                return false;
            }

            // A missing request password is treated as "", so a blank configured password and a
            // missing one never conflict.
            if ((!string.IsNullOrEmpty(m_oOptions.Password.Value))
                && ((Context.Request.Password ?? "") != m_oOptions.Password.Value))
            {
                // Password fails (put username blank, password whatever), as in not blank And not correct
                return false;
            }

            // Username and password both pass, and this is authorized

            return true;

        }

        /// <summary>
        /// Returns true only when a RequestReceived handler set Handled; with no handlers it is
        /// always false.
        /// </summary>
        private bool ProcessRequest(ref HttpServerContext Context)
        {

            bool SendResponse = false;

            // Copied into a local so a concurrent remove cannot null the field between the null
            // check and the call.
            RequestReceivedEventHandler TheEvent = RequestReceivedEvent;

            if (TheEvent != null)
            {
                TheEvent(Context, ref SendResponse);
            }

            return SendResponse;

        }

        /// <summary>
        /// Matches only the exact AbsolutePath; query strings are not part of it, so "/page?x=1"
        /// uses the binding for "/page".
        /// </summary>
        private bool ProcessRequestPageBinding(ref HttpServerContext Context)
        {

            PageBindingContent ThePage = null;
            var ThePath = Context.Request.Url.AbsolutePath;

            if (!m_oPageBindings.TryGetValue(ThePath, out ThePage)) return false;

            // Send the page

            var Response = Context.Response;
            // Content is read on each request, so a binding whose Content changes serves the
            // current value without rebinding.
            var PageContent = ThePage.Content;

            // Tokens
            if (m_oContentTokenHandler != null) PageContent = m_oContentTokenHandler.ProcessContent(PageContent);

            Response.Body = PageContent;

            // An unregistered extension gives null and an empty one gives "", and in both cases no
            // Content-Type header is set.
            string ContentType = this[ThePage.ContentExtension];
            SetResponseContentType(ref Response, ref ContentType);

            this[ThePage.ContentExtension] = ContentType;

            Response.StatusCode = HttpStatusCode.OK;

            // The result of Send becomes this method's result, so a failed send makes the request
            // fall through to the static and message handlers.
            return Response.Send();

        }

        /// <summary>
        /// Serves resources embedded in the executing assembly rather than files on disk, so only
        /// content compiled in under the "Static" prefix is reachable.
        /// </summary>
        private bool ProcessRequestStatic(ref HttpServerContext Context)
        {

            var ExtensionJustExt = "";
            var DocumentPath = Context.Request.Url.AbsolutePath;

            // Reject if it doesn't even match the file system
            if (!DocumentPath.StartsWith(URL_PATH_STATIC)) return false;

            // Clean the path of unnecessary implementational information
            DocumentPath = DocumentPath.Remove(0, URL_PATH_STATIC.Length);


            // Open the raw file now
            try
            {
                // Example: "/static/css/site.css" becomes "css/site.css" and is looked up as the
                // resource name "Static\css\site.css".
                var DocumentStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Static\\" + DocumentPath.Replace("/", "\\"));

                if (DocumentStream == null)
                {
                    // File didn't exist, so we need to stop
                    return false;
                }

                // The size works out to exactly the stream length, e.g. 1024 bytes for a 1024-byte
                // resource; a length too large for Int32 throws and is caught below as a miss.
                var DocumentData = new byte[System.Convert.ToInt32(DocumentStream.Length - 1) + 1];
                DocumentStream.Read(DocumentData, 0, System.Convert.ToInt32(DocumentStream.Length));
                Context.Response.BodyBytes = DocumentData;

            }
            catch (Exception)
            {
                // Nope!
                return false;
            }


            // Determine the type of the file
            try
            {

                // If the extension cannot be taken from the path it stays "", and the response
                // goes out without a Content-Type header.
                ExtensionJustExt = Path.GetExtension(DocumentPath);

            }
            catch (Exception)
            { }


            // Find the content type
            string ContentType = this[ExtensionJustExt];

            // Set and send!
            var Response = Context.Response;
            SetResponseContentType(ref Response, ref ContentType);

            Context.Response.StatusCode = HttpStatusCode.OK;

            // The status and body were set above; the result of Send is returned so the router
            // knows whether the request was handled.
            return Context.Response.Send();

        }

        /// <summary>
        /// The path after "/message/" is not used to pick a receiver; routing comes only from the
        /// "Field" value inside each command of the JSON body.
        /// </summary>
        private bool ProcessRequestMessage(ref HttpServerContext Context)
        {

            // Parse JSON Request
            HttpRemoteMessage InputMessage = null;
            string DocumentPath = Context.Request.Url.AbsolutePath;

            // Reject if it doesn't match the message path
            if (!DocumentPath.StartsWith(URL_PATH_MESSAGE)) return false;

            // Clean the path of unnecessary implementational information
            DocumentPath = DocumentPath.Remove(0, URL_PATH_MESSAGE.Length);

            var InputBody = Context.Request.Body;

            try
            {

                // A body that deserializes to null is not an error here; RaiseRemoteMessage then
                // returns no responses and the client gets an empty Responses array.
                InputMessage = (HttpRemoteMessage)JsonConvert.DeserializeObject(InputBody, typeof(HttpRemoteMessage));

            }
            catch (Exception)
            {
                Context.Response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                Context.Response.Body = "Invalid JSON message object.";
                return Context.Response.Send();
            }


            // Respond with Response JSON
            if (!m_ProcessMessages)
            {
                // Example: with ProcessMessages false and the message "busy", every well-formed
                // message gets 200 with only GeneralMessage set to "busy".
                if (!string.IsNullOrEmpty(m_sProcessMessagesDisabledMessage))
                {

                    var ResponseMessage = new HttpRemoteMessageResponse();
                    ResponseMessage.GeneralMessage = m_sProcessMessagesDisabledMessage;
                    return SendJsonResponse(Context.Response, ResponseMessage);

                }
                else
                {
                    Context.Response.StatusCode = HttpStatusCode.NoContent;
                    return Context.Response.Send();
                }
            }


            // Runs every command even if some fail, because errors are gathered and only checked
            // after all receivers have been called.
            var Result = RaiseRemoteMessage(InputMessage);

            // Any error from any command turns the whole reply into 400 with the joined error
            // text, and the responses of successful commands are not sent.
            if (!string.IsNullOrEmpty(Result.ErrorMessage))
            {
                Context.Response.StatusCode = HttpStatusCode.BadRequest;
                Context.Response.Body = Result.ErrorMessage;
                return Context.Response.Send();
            }

            var ResultMessage = new HttpRemoteMessageResponse();
            // Response order matches command order, one entry per command, including entries from
            // the CommandReceived event.
            ResultMessage.Responses = Result.Responses.ToArray();
            return SendJsonResponse(Context.Response, ResultMessage);

        }


        /// <summary>
        /// Sets its own status and body, so any body set earlier on the response is replaced.
        /// </summary>
        private bool SendJsonResponse(HttpServerResponse Response, object ResponseData)
        {

            string OutputBody = null;
            var Headers = Response.Headers;

            // Encode response message into a string
            try
            {

                OutputBody = JsonConvert.SerializeObject(ResponseData);

            }
            catch (Exception)
            {

                // Serialization failure is reported as 500 with a plain text body rather than
                // JSON.
                Response.StatusCode = HttpStatusCode.InternalServerError;
                Response.Body = "Unable to serialize JSON.";
                return Response.Send();

            }

            Headers["content-type"] = "application/json";

            Response.StatusCode = HttpStatusCode.OK;
            Response.Body = OutputBody;
            return Response.Send();

        }


        /// <summary>
        /// Collects the outcome of one message: per-command responses plus a combined error text
        /// that stays null when every command succeeds.
        /// </summary>
        private class RaiseRemoteMessageResult
        {

            public string ErrorMessage;
            public List<object> Responses;

            public RaiseRemoteMessageResult()
            {
                // Created up front so callers can add to it and call ToArray without null checks,
                // even for an empty message.
                Responses = new List<object>();
            }

        }

        /// <summary>
        /// Each command is handed on as a string, so a receiver or event handler gets JSON text
        /// rather than an object it has to cast.
        /// </summary>
        private RaiseRemoteMessageResult RaiseRemoteMessage(HttpRemoteMessage Message)
        {

            var Errors = new List<string>();
            var Result = new RaiseRemoteMessageResult();

            // Util to process commands
            if (Message == null || Message.Commands == null) return Result;

            foreach (var TheCommand in Message.Commands)
            {
                // Turns the command element into its string form, which RaiseRemoteCommand then
                // parses again as a field command.
                var TheCommandString = TheCommand.ToString();
                var Receiver = RaiseRemoteCommand(ref TheCommandString);

                if (!string.IsNullOrEmpty(Receiver.ErrorMessage))
                {
                    Errors.Add(Receiver.ErrorMessage);
                }

                Result.Responses.Add(Receiver.Response);
            }

            if (Errors.Count > 0)
            {
                // Example: errors "bad value" and "no field" become "bad value  no field", joined
                // with two spaces.
                Result.ErrorMessage = Strings.Join(Errors.ToArray(), "  ");
            }

            return Result;

        }

        /// <summary>
        /// Returns the event argument object itself so the caller can read Response and
        /// ErrorMessage from either path, receiver or event, the same way.
        /// </summary>
        private EventArgsCommand RaiseRemoteCommand(ref string TheCommand)
        {

            // Convert to Desrialized Command for Field
            HttpRemoteCommandField TheMessage = null;
            string TheFieldName = "";

            ICommandReceiver TheField = null;

            var OutputCommandField = new HttpRemoteCommandFieldResponse();

            try
            {
                // Parse failures are swallowed on purpose so that text which is not a field
                // command still reaches the CommandReceived event.
                TheMessage = (HttpRemoteCommandField)JsonConvert.DeserializeObject(TheCommand, typeof(HttpRemoteCommandField));
            }
            catch (Exception)
            {
            }

            if (TheMessage != null)
            {
                TheFieldName = TheMessage.Field;
                TheField = get_CommandReceiver(TheFieldName);
            }

            // Covers three cases: unparsable text, a command with no or null field name, and a
            // field name with no registered receiver.
            if (TheField == null)
            {

                // None

                var TheCommandReceived = new EventArgsCommandReceived(TheCommand);

                CommandReceivedEventHandler TheEvent = CommandReceivedEvent;
                if (TheEvent != null)
                {
                    TheEvent(this, TheCommandReceived);
                }

                // With no handlers attached, the command's Response is whatever
                // EventArgsCommandReceived starts with, and it is still added to the reply.
                return TheCommandReceived;

            }


            // Process the command for the desired field

            string CommandString;
            // A missing or null "Command" value is passed to the receiver as null rather than the
            // text "null".
            if (TheMessage.Command == null)
            {
                CommandString = null;
            }
            else
            {
                CommandString = TheMessage.Command.ToString();
            }
            var TheProcessCommand = new EventArgsProcessCommand(CommandString);

            // Runs synchronously on the request's thread; the receiver reports back by setting
            // Response, or ErrorMessage to fail the whole message.
            TheField.ProcessCommand(TheProcessCommand);

            OutputCommandField.Field = TheFieldName;
            OutputCommandField.Response = TheProcessCommand.Response;
            // Wraps the receiver's answer together with the field name, so each JSON response
            // entry names the field it came from.
            TheProcessCommand.Response = OutputCommandField;

            return TheProcessCommand;

        }





        // Private Communication Utillities

        private void SetResponseContentType(ref HttpServerResponse Response, ref string NewContentType)
        {

            // Null or empty leaves any existing Content-Type header as it is, which is how unknown
            // extensions are sent without one.
            if (string.IsNullOrEmpty(NewContentType)) return;

            Response.Headers.Set("Content-Type", NewContentType);

        }



    }


    /// <summary>
    /// Ties one server to the options object it should run with, plus a program name for the host's
    /// use, and notifies the host when those options should be saved.
    /// </summary>
    public class HttpRemoteServerManager
    {

        private HttpRemoteServer m_oServer;
        private HttpRemoteServerOption m_oOptions;
        private string m_sProgramName;

        public delegate void SaveOptionsEventHandler(HttpRemoteServerManager sender);
        public event SaveOptionsEventHandler SaveOptions
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                SaveOptionsEvent = (SaveOptionsEventHandler)System.Delegate.Combine(SaveOptionsEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                SaveOptionsEvent = (SaveOptionsEventHandler)System.Delegate.Remove(SaveOptionsEvent, value);
            }
        }
        private SaveOptionsEventHandler SaveOptionsEvent;

        /// <summary>
        /// Stores the references only; the server is not reconfigured until MakeServerUseOptions is
        /// called.
        /// </summary>
        public HttpRemoteServerManager(HttpRemoteServer TheServer, HttpRemoteServerOption TheOptions, string TheProgramName)
        {
            m_oServer = TheServer;
            m_oOptions = TheOptions;
            m_sProgramName = TheProgramName;
        }

        /// <summary>
        /// Provides the HttpRemoteServer.
        /// </summary>
        public HttpRemoteServer Server { get { return m_oServer; } }

        /// <summary>
        /// Provides the HttpRemoteServerOptions setup for the server. It is recommended that you use this object rather than
        /// manually editing each option on the server. If this recommendation is followed, the server's manager has a few
        /// convienient helper methods you can take advantage of.
        /// </summary>
        public HttpRemoteServerOption Options { get { return m_oOptions; } }

        /// <summary>
        /// Provides the program name, as passed to it in the constructor.
        /// </summary>
        public string ProgramName { get { return m_sProgramName; } }

        /// <summary>
        /// MakeServerUseOptions forces each and every value in the HttpRemoteServerOptions to carry over to the server.
        /// It will be a good idea to wait until you use the software for a while before calling this method so that
        /// your users can adjust the options of the final interpretation of an interface. This will make or break
        /// some program's user experiences over this library.
        /// </summary>
        public void MakeServerUseOptions()
        {
            // Assignment runs the server's LoadOptions, which can start, stop or rebind the
            // listener and write back Running and PortAutoPreferred on this same options object.
            m_oServer.Options = m_oOptions;
            // Raised after applying, so saved values include an auto-chosen port or a Running flag
            // reset by a failed bind.
            RaiseSaveOptions();
        }

        internal void RaiseSaveOptions()
        {
            var TheEvent = SaveOptionsEvent;
            if (TheEvent != null)
            {
                // Invoked on the caller's thread; with no subscribers nothing is saved.
                TheEvent.Invoke(this);
            }
        }

    }


    /// <summary>
    /// Holds the settings that LoadOptions and RequestAuthorized read; each value sits in its own
    /// option object and is read and written through its Value.
    /// </summary>
    public class HttpRemoteServerOption : GALRARIX.OptionsModular.BaseOptionObject
    {

        /// <summary>
        /// Running is true when the HTTP server should be up. If the server fails to bind, the option is set back to
        /// false. The previous value is stored as well, thus when one changes this option, the server reacts at an
        /// appropriate time.
        /// Default value is false. This means the server must be turned on by command.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.BooleanOption Running;

        /// <summary>
        /// Manual TCP port for the HTTP server to bind to and listen. The server does not react to changes of this option
        /// until the options are loaded again.
        /// Default value is 80.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.IntegerOption Port;

        /// <summary>
        /// True to automatically bind the HTTP server to a port out of desperation. This option or it's value change does not
        /// alter the current server any. To enact these options immediately should they change, call methods for relevant
        /// options that are able to resolve these issues. False to bind to the manual port as set in the port option, also
        /// without making changes.
        /// Default value is true.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.BooleanOption PortAuto;

        /// <summary>
        /// This option is changed dynamically so that in the even the auto contraption binds to an automatic port, that port
        /// will be remembered and always part of the utillity, until a previous port has failed, forgotten, and moved on.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.IntegerOption PortAutoPreferred;

        /// <summary>
        /// The username required for administrative access. Blank accepts any username.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.StringOption Username;

        /// <summary>
        /// The password required for administrative access. This is basically required for distribution since not doing so creates
        /// an open access system that can be exploited.
        /// 
        /// The password is stored encrypted in the options file.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public GALRARIX.OptionsModular.StringOption Password;


        /// <summary>
        /// Defaults leave the server off, auto binding on and port 80 preferred, with empty
        /// credentials that accept every request until a username or password is set.
        /// </summary>
        public HttpRemoteServerOption()
        {
            Running = new GALRARIX.OptionsModular.BooleanOption(false);
            Port = new GALRARIX.OptionsModular.IntegerOption(80);
            PortAuto = new GALRARIX.OptionsModular.BooleanOption(true);
            PortAutoPreferred = new GALRARIX.OptionsModular.IntegerOption(80);
            Username = new GALRARIX.OptionsModular.StringOption("");
            Password = new GALRARIX.OptionsModular.StringOption("");
            // Only the password is marked for encrypted storage; the username and port settings
            // are stored as plain values.
            Password.StoreEncrypted = true;
        }
        
    }


}
