/*
 * Allows one running instance per name by means of a named pipe. The first process to create the
 * pipe server counts as the first instance and listens on a background thread. A later process
 * connects as a client, sends its command-line arguments as XML and stops. The listener reads each
 * message until the client closes its end, turns it back into an argument list and posts it
 * through the AsyncOperation captured at construction, so StartUpNextInstance handlers run in the
 * constructing thread's synchronization context. After every message the server pipe is created
 * again so the next instance can connect.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace GALRARIX.Common
{
    internal class SingleInstanceCheck
    {
        /// <summary>
        /// Backing delegate for StartUpNextInstance; it is copied into a local before the call so
        /// that a concurrent remove cannot clear it between the null check and the invocation.
        /// </summary>
        private SingleInstanceCheck.StartUpNextInstanceEventHandler StartUpNextInstanceEvent;
        private NamedPipeServerStream m_ServerPipe;
        private bool m_IsFirstInstance;
        /// <summary>
        /// Holds the constructing thread's synchronization context; Listen posts to it from the
        /// background thread.
        /// </summary>
        private AsyncOperation m_sync;
        private string m_Name;

        public event SingleInstanceCheck.StartUpNextInstanceEventHandler StartUpNextInstance {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                SingleInstanceCheck.StartUpNextInstanceEventHandler instanceEventHandler = StartUpNextInstanceEvent;
                SingleInstanceCheck.StartUpNextInstanceEventHandler comparand;
                do {
                    comparand = instanceEventHandler;
                    // Retries until no other thread replaced the delegate between the read and the
                    // write, so concurrent subscriptions are not lost.
                    instanceEventHandler = Interlocked.CompareExchange<SingleInstanceCheck.StartUpNextInstanceEventHandler>(ref StartUpNextInstanceEvent, (SingleInstanceCheck.StartUpNextInstanceEventHandler) Delegate.Combine(comparand, value), comparand);
                }
                while (instanceEventHandler != comparand);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                SingleInstanceCheck.StartUpNextInstanceEventHandler instanceEventHandler = StartUpNextInstanceEvent;
                SingleInstanceCheck.StartUpNextInstanceEventHandler comparand;
                do {
                    comparand = instanceEventHandler;
                    instanceEventHandler = Interlocked.CompareExchange<SingleInstanceCheck.StartUpNextInstanceEventHandler>(ref StartUpNextInstanceEvent, (SingleInstanceCheck.StartUpNextInstanceEventHandler) Delegate.Remove(comparand, value), comparand);
                }
                while (instanceEventHandler != comparand);
            }
        }

        public SingleInstanceCheck()
          : this(Assembly.GetEntryAssembly())
        {
        }

        public SingleInstanceCheck(Assembly TheAssembly)
          : this(SingleInstanceCheck.GetAppIDName(TheAssembly))
        {
        }

        /// <summary>
        /// An empty name, such as the one GetAppIDName returns on failure, skips all pipe work and
        /// leaves IsFirstInstance true, so the application runs as if it were alone. Setup
        /// exceptions are swallowed.
        /// </summary>
        public SingleInstanceCheck(string Name)
        {

            m_IsFirstInstance = true;
            this.m_Name = Name;
            if (Operators.CompareString(this.m_Name, "", false) == 0)
                return;
            try
            {
                m_sync = AsyncOperationManager.CreateOperation(null);
                CreateServer();
                if (IsFirstInstance)
                    return;
                // A later instance only forwards its arguments; the caller decides from
                // IsFirstInstance whether to exit.
                this.Notify(this.GetArgsAsXML());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public bool IsFirstInstance
        {
            get
            {
                return this.m_IsFirstInstance;
            }
        }

        private void CreateServer()
        {
            if (this.m_ServerPipe == null && this.InitServer())
            {
                SingleInstanceCheck.ListenerDelegate listenerDelegate = new SingleInstanceCheck.ListenerDelegate(this.Listen);
                listenerDelegate.BeginInvoke(null, null);
            }
            // Being first means owning the pipe. Because the server allows a single pipe instance,
            // creating it fails in a second process while the name is held, so the pipe stays
            // null.
            this.m_IsFirstInstance = this.m_ServerPipe != null;
        }

        private bool InitServer()
        {
            try
            {
                if (this.m_ServerPipe != null)
                    this.m_ServerPipe.Dispose();
                // Only the current Windows user gets read/write access, so processes running as
                // other users cannot connect.
                PipeSecurity pipeSecurity = new PipeSecurity();
                SecurityIdentifier securityIdentifier;
                using (WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent())
                    securityIdentifier = currentIdentity.User;
                PipeAccessRule rule = new PipeAccessRule(securityIdentifier, PipeAccessRights.ReadWrite, AccessControlType.Allow);
                pipeSecurity.AddAccessRule(rule);
                this.m_ServerPipe = new NamedPipeServerStream(this.m_Name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, pipeSecurity);
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                this.m_ServerPipe = null;
                ProjectData.ClearProjectError();
            }
            return false;
        }

        private void Listen()
        {
            try
            {
                do
                {
                    // Blocks the background thread until a client connects.
                    this.m_ServerPipe.WaitForConnection();
                    StreamReader streamReader1 = new StreamReader(this.m_ServerPipe);
                    try
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        // ReadLine returns null only after the client closes its end, so the
                        // message is all lines joined without their line breaks.
                        while (true)
                        {
                            string str = streamReader1.ReadLine();
                            if (str != null)
                                stringBuilder.Append(str);
                            else
                                break;
                        }
                        this.m_sync.Post(new SendOrPostCallback(this.OnStartUpNextInstanceCallback), this.GetArgsFromXML(stringBuilder.ToString()));
                    }
                    finally
                    {
                        // Disposing the reader also closes the pipe, so InitServer must build a
                        // new one before the loop continues. If that fails, or any read or parse
                        // throws, the listener ends and later instances are no longer heard.
                        if (streamReader1 != null)
                            ((IDisposable) streamReader1).Dispose();
                    }
                }
                while (this.InitServer());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void Notify(string message)
        {
            // The client waits at most 1000 ms to connect; on a timeout or any error the arguments
            // are dropped without notice.
            using (NamedPipeClientStream pipeClientStream1 = new NamedPipeClientStream(this.m_Name))
            {
                try
                {
                    pipeClientStream1.Connect(1000);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                    return;
                }
                try
                {
                    using (StreamWriter streamWriter1 = new StreamWriter(pipeClientStream1))
                    {
                        // Disposing the writer at the end of the using block closes the client
                        // side, which ends the server's read loop.
                        streamWriter1.AutoFlush = true;
                        streamWriter1.WriteLine(message);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Runs in the context captured in m_sync, and args is the collection built by
        /// GetArgsFromXML.
        /// </summary>
        private void OnStartUpNextInstanceCallback(object args)
        {
            StartupEventArgs startupEventArgs = new StartupEventArgs((ReadOnlyCollection<string>) args);
            SingleInstanceCheck.StartUpNextInstanceEventHandler instanceEvent = this.StartUpNextInstanceEvent;
            if (instanceEvent == null)
                return;
            instanceEvent(this, startupEventArgs);
        }

        /// <summary>
        /// Reads only the direct item children of the root. For example,
        /// "&lt;items&gt;&lt;item&gt;a&lt;/item&gt;&lt;item&gt;b c&lt;/item&gt;&lt;/items&gt;"
        /// yields ["a", "b c"].
        /// </summary>
        private ReadOnlyCollection<string> GetArgsFromXML(string xmlString)
        {
            XNamespace @namespace = XNamespace.Get("");
            XName name = @namespace.GetName("item");
            XElement xelement = XElement.Parse(xmlString);
            IEnumerable<string> strings = xelement.Elements(name).Select<XElement, string>(item => item.Value).ToArray<string>();
            return new ReadOnlyCollection<string>(strings.ToArray<string>());
        }

        private string GetArgsAsXML()
        {
            XNamespace @namespace = XNamespace.Get("");
            XName itemName = @namespace.GetName("item");
            XName name = @namespace.GetName("items");
            IEnumerable<XElement> xelements = Environment.GetCommandLineArgs().Select<string, XElement>(item => new XElement(itemName, item));
            XElement xelement = new XElement(name);
            // Skip(1) drops the first command-line entry, the program path. For example, "app.exe
            // /open x.txt" becomes <items><item>/open</item><item>x.txt</item></items>, and
            // XElement escapes markup characters in the values.
            xelement.Add(xelements.Skip<XElement>(1));
            return xelement.ToString();
        }

        /// <summary>
        /// Uses the assembly's type-library GUID as the pipe name, so every copy of the same
        /// assembly shares one pipe. It returns an empty string on failure, which turns the check
        /// off.
        /// </summary>
        private static string GetAppIDName(Assembly assemb)
        {
            try
            {
                return Marshal.GetTypeLibGuidForAssembly(assemb).ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string str = "";
                ProjectData.ClearProjectError();
                return str;
            }
        }

        /// <summary>
        /// Lets Listen run on a thread-pool thread through BeginInvoke.
        /// </summary>
        private delegate void ListenerDelegate();

        public delegate void StartUpNextInstanceEventHandler(object sender, Microsoft.VisualBasic.ApplicationServices.StartupEventArgs ev);
    }
}
