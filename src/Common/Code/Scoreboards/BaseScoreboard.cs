/*
 * Starts, runs and shuts down a Windows Forms scoreboard for any concrete subclass. MainCore
 * creates the subclass and captures its synchronization context. It stops early if another copy is
 * already running, then runs standalone setup and Launch, and pumps messages until
 * Application.ExitThread ends the loop. Closing always goes through DoCloseScoreboardProcess:
 * ClosingScoreboard may veto, and otherwise CloseScoreboard calls ForceClose and then ExitThread.
 * Subclasses choose how the single-instance check identifies the program. The class also offers
 * helpers for type conversion and for a recursive walk of referenced assemblies.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using GALRARIX.Common;

namespace GALRARIX.Scoreboard
{
    /// <summary>
    /// Subclasses must have a public parameterless constructor, because MainCore builds them with
    /// Activator.CreateInstance, and they must implement Launch, ProgramName and ForceClose.
    /// </summary>
    public abstract class BaseScoreboard
    {
        #region "Variables"


        // FORM ELEMENTS
        private System.Drawing.Icon m_oIcon;
        // THREADING VARS
        private SynchronizationContext m_oSyncContext;
        #endregion "Variables"


        #region "Scoreboard Host Routines"

        /// <summary>
        /// Main entry point for a scoreboard. This creates a scoreboard of the given type, 
        /// launches it, and waits for it to exit.
        /// </summary>
        protected static void MainCore<ScoreboardType>() where ScoreboardType : BaseScoreboard
        {
            // Called before the scoreboard is constructed, so controls created by the constructor
            // or by Launch pick up visual styles.
            Application.EnableVisualStyles();

            // A scoreboard type without a public parameterless constructor throws here, before any
            // check or startup runs.
            ScoreboardType oScorebaord = (ScoreboardType)Activator.CreateInstance(typeof(ScoreboardType));
            // RecordSyncContext keeps only the first non-null context.
            // SynchronizationContext.Current may still be null until a form or control exists, so
            // the call is repeated after startup and again after Launch.
            oScorebaord.RecordSyncContext();

            // check if we can continue running (can only run a single instance)
            if (!oScorebaord.CheckSingleInstanceCanContinue())
            {
                // A later instance returns here without running StartupStandalone or Launch, so
                // the process exits without showing a scoreboard.
                return;
            }

            // Runs only for an instance that passed the single-instance check, and always before
            // Launch.
            oScorebaord.StartupStandalone();

            oScorebaord.RecordSyncContext();

            // launch the scoreboard
            if (oScorebaord.Launch())
            {
                // By now Launch has had the chance to create forms, so this is the last point at
                // which a missing context can still be captured before the message loop starts.
                oScorebaord.RecordSyncContext();
                try
                {
                    // Runs with no main form, so the loop ends only when CloseScoreboard calls
                    // Application.ExitThread. If Launch returned false the loop never starts and
                    // MainCore simply returns.
                    Application.Run();
                }
                catch (ThreadAbortException)
                {
                    // Someone called Abort on our thread, which is only used when we are closing.
                    if(!oScorebaord.DoCloseScoreboardProcess())
                    {
                        // recover if close fails
                        Thread.ResetAbort();
                        // ClosingScoreboard vetoed the close, so the abort is cancelled and the
                        // message loop is entered again to keep the scoreboard running.
                        Application.Run();
                    }
                }
            }
        }

        /// <summary>
        /// Launch the scoreboard. Returns true if the scoreboard started.
        /// </summary>
        public abstract bool Launch();

        /// <summary>
        /// The name of the program, used as the caption of messages
        /// </summary>
        public abstract string ProgramName { get; }

        #endregion "Scoreboard Host Routines"

        #region "Constructor"
        /// <summary>
        /// Called from MainCore after EnableVisualStyles, so it is among the first code to touch
        /// Windows Forms settings.
        /// </summary>
        public BaseScoreboard()
            : base()
        {
            try
            {
                // This throws if a window has already been created in the application. Such a
                // failure is swallowed, so constructing a scoreboard later in a process still
                // succeeds.
                Application.SetCompatibleTextRenderingDefault(false);
            }
            catch (Exception exceptiona)
            {
                // Records the exception in the Visual Basic Err state and clears it immediately,
                // so the failure leaves no trace.
                ProjectData.SetProjectError(exceptiona);
                ProjectData.ClearProjectError();
            }
        }
        #endregion "Constructor"

        #region "Single Instance Control"

        /// <summary>
        /// Setting this property moves the StartUpNextInstance subscription from the old check
        /// object to the new one, so at most one check object feeds this scoreboard at a time.
        /// </summary>
        private GALRARIX.Common.SingleInstanceCheck m_oSingleInstanceCheck
        {
            get { return _m_oSingleInstanceCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate is built on every set. Removal still works because delegates
                // with the same target and method compare equal.
                GALRARIX.Common.SingleInstanceCheck.StartUpNextInstanceEventHandler handler = new GALRARIX.Common.SingleInstanceCheck.StartUpNextInstanceEventHandler(m_oSingleInstanceCheck_StartUpNextInstance);
                if (_m_oSingleInstanceCheck != null)
                {
                    _m_oSingleInstanceCheck.StartUpNextInstance -= handler;
                }
                _m_oSingleInstanceCheck = value;
                if (_m_oSingleInstanceCheck != null)
                {
                    _m_oSingleInstanceCheck.StartUpNextInstance += handler;
                }
            }
        }
        private GALRARIX.Common.SingleInstanceCheck _m_oSingleInstanceCheck;

        /// <summary>
        /// Same signature as the check object's event, so the Visual Basic startup arguments pass
        /// through unchanged.
        /// </summary>
        protected delegate void StartUpNextInstanceEventHandler(object sender, Microsoft.VisualBasic.ApplicationServices.StartupEventArgs ev);

        /// <summary>
        /// Subclasses subscribe here to react when a later copy of the program starts while this
        /// one is running.
        /// </summary>
        protected event StartUpNextInstanceEventHandler StartUpNextInstance
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                StartUpNextInstanceEvent = (StartUpNextInstanceEventHandler)System.Delegate.Combine(StartUpNextInstanceEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                StartUpNextInstanceEvent = (StartUpNextInstanceEventHandler)System.Delegate.Remove(StartUpNextInstanceEvent, value);
            }
        }
        /// <summary>
        /// Backing delegate for StartUpNextInstance. It is null while nothing is subscribed.
        /// </summary>
        private StartUpNextInstanceEventHandler StartUpNextInstanceEvent;

        /// <summary>
        /// Check if a second instance of a Single Instance application is running.
        /// If it is, show a message that it is already running and return false to stop the scorebaord.
        /// </summary>
        private bool CheckSingleInstanceCanContinue()
        {
            if (IsSingleInstanceApplication)
            {
                // The check object is kept in the field, which wires the next-instance relay, so
                // the first instance keeps receiving notices from later launches.
                this.m_oSingleInstanceCheck = GetSingleInstanceCheckObject();
                if (m_oSingleInstanceCheck.IsFirstInstance)
                {
                    // first instance -> allow startup
                    return true;
                }
                // An empty or null message suppresses the message box, but the method still
                // returns false and startup still stops.
                string strSecondInstanceMesage = this.SingleInstanceCheckSecondInstanceMessage;
                if (!string.IsNullOrEmpty(strSecondInstanceMesage))
                {
                    Interaction.MsgBox(strSecondInstanceMesage, MsgBoxStyle.OkOnly, this.ProgramName);
                }
                return false;
                
            }
            return true;
        }
        /// <summary>
        /// Chooses the identity in this order: an explicit name, then an override assembly, then
        /// the assembly that declares the concrete scoreboard type.
        /// </summary>
        private GALRARIX.Common.SingleInstanceCheck GetSingleInstanceCheckObject()
        {
            string strSingleInstanceName = this.SingleInstanceCheckName;
            if (!string.IsNullOrEmpty(strSingleInstanceName))
            {
                return new GALRARIX.Common.SingleInstanceCheck(strSingleInstanceName);
            }
            Assembly oAssembly = this.SingleInstanceCheckAssembly;
            if (!(oAssembly == null))
            {
                return new GALRARIX.Common.SingleInstanceCheck(oAssembly);
            }
            return new GALRARIX.Common.SingleInstanceCheck(this.GetType().Assembly);

        }

        /// <summary>
        /// Re-raises the check object's notice with this scoreboard as sender, so subscribers never
        /// see the check object.
        /// </summary>
        private void m_oSingleInstanceCheck_StartUpNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupEventArgs ev)
        {
            // The local copy keeps the invocation from seeing null if the last handler is removed
            // between the check and the call.
            StartUpNextInstanceEventHandler handler = this.StartUpNextInstanceEvent;
            if (handler != null)
            {
                handler(this, ev);
            }
        }



        /// <summary>
        /// Returns true if this scoreboard should check for a second instance
        /// </summary>
        protected virtual bool IsSingleInstanceApplication
        {
            // Override to return false to let several copies run side by side. The check object is
            // then never created.
            get { return true; }
        }

        /// <summary>
        /// Return the Single Instance Name, used to identify an application as already running.
        /// The default routine continues checking until finding another way to identify.
        /// </summary>
        protected virtual string SingleInstanceCheckName
        {
            get { return null; }
        }

        /// <summary>
        /// Return the Assembly containing the Assembly Name, used to identify an application as already running.
        /// The default routine continues checking until finding another way to identify.
        /// </summary>
        protected virtual System.Reflection.Assembly SingleInstanceCheckAssembly
        {
            get { return null; }
        }
        /// <summary>
        /// Return the message to display if this appliation is already running
        /// </summary>
        protected virtual string SingleInstanceCheckSecondInstanceMessage
        {
            // Shown to the user by CheckSingleInstanceCanContinue before a later copy stops.
            get { return "Another instance of this application is already running on this computer.  You can only run one instance of this application at a time."; }
        }
        #endregion "Single Instance Control"



        #region "Standalone"
        /// <summary>
        /// A set of routines to run on a standalone scoreboard
        /// </summary>
        /// <remarks></remarks>
        public virtual void StartupStandalone()
        {

        }
        #endregion "Standalone"

        #region "Common Routines"

        /// <summary>
        /// Returns a forms Icon
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get
            {
                return m_oIcon;
            }
        }

        /// <summary>
        /// Sets a form's Icon
        /// </summary>
        protected void SetIcon(System.Drawing.Icon TheIcon)
        {
            m_oIcon = TheIcon;
        }
        #endregion "Common Routines"

        #region "Closing"

        /// <summary>
        /// Overload that always asks the user to confirm before closing.
        /// </summary>
        public void FormClosing(ref bool Cancel)
        {
            FormClosing(ref Cancel, true);
        }
        public void FormClosing(ref bool Cancel, bool ConfirmClose)
        {
            if (ConfirmClose)
            {
                // DefaultButton2 makes No the default, so pressing Enter keeps the scoreboard
                // open.
                if (Interaction.MsgBox("Would you like to close the scoreboard?", MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, this.ProgramName) == MsgBoxResult.Yes)
                {
                    DoCloseScoreboardProcess();
                }
            }
            else
            {
                DoCloseScoreboardProcess();
            }
            // Cancel is always set, so the form's own close is always cancelled. Shutdown happens
            // only through DoCloseScoreboardProcess, which exits the message loop.
            Cancel = true;
        }

        /// <summary>
        /// Returns false when ClosingScoreboard vetoes, and MainCore uses that result to decide
        /// whether to resume the message loop.
        /// </summary>
        protected bool DoCloseScoreboardProcess()
        {
            if (!ClosingScoreboard())
            {
                return false;
            }
            CloseScoreboard();
            return true;
        }

        /// <summary>
        /// Override to veto closing. Returning false leaves every form and the message loop
        /// untouched.
        /// </summary>
        protected virtual bool ClosingScoreboard()
        {
            return true;
        }
        /// <summary>
        /// Kill all of the scoreboard threads and close everything out
        /// </summary>
        protected virtual void CloseScoreboard()
        {
            // Forms are closed first, and only then does the loop started by Application.Run in
            // MainCore end.
            ForceClose();
            Application.ExitThread();
        }

        /// <summary>
        /// Force closed the scoreboard be closing its forms
        /// and closing the sync context the forms must sync through.
        /// </summary>
        protected abstract void ForceClose();


        /// <summary>
        /// Convert a generic object containing data to a specfic type of object.
        /// Examples would be from one web service defintion to a different web service defintion.
        /// </summary>
        protected bool ConvertObjectToType<TheType>(object TheObject, ref TheType TheResult)
        {
            // On failure TheResult keeps the value it had on entry, so callers must check the
            // return value before using it.
            try
            {
                // Uses Visual Basic conversion rules, so values such as numeric strings can be
                // converted as well as direct casts.
                TheResult = Conversions.ToGenericParameter<TheType>(TheObject);
            }
            catch (Exception)
            {
                Interaction.MsgBox("Error converting data to type \"" + typeof(TheType).Name + "\".", MsgBoxStyle.OkOnly, this.ProgramName);
                return false;
            }
            return true;
        }

        #endregion "Closing"

        #region "Threading"

        /// <summary>
        /// The first non-null context wins; later calls cannot replace it once it is set.
        /// </summary>
        protected internal void RecordSyncContext()
        {
            if (m_oSyncContext != null)
            {
                return;
            }
            this.m_oSyncContext = SynchronizationContext.Current;
        }

        protected SynchronizationContext SyncContext
        {
            get { return m_oSyncContext; }
        }
        #endregion "Threading"

        #region "Assembly Routines"

        /// <summary>
        /// Get a list of assemblies that are referenced by this object
        /// </summary>
        protected List<Assembly> GetReferencedAssembliesAndSelf()
        {
            // The scoreboard's own assembly comes first, followed by everything it references
            // directly or indirectly.
            List<Assembly> oList = new List<Assembly>();
            oList.Add(this.GetType().Assembly);
            oList.AddRange(this.GetReferencedAssemblies());
            return oList;
        }

        /// <summary>
        /// Get a list of assemblies that are referenced by this object
        /// </summary>
        protected List<Assembly> GetReferencedAssemblies()
        {
            return GetReferencedAssemblies(this.GetType().Assembly);
        }
        /// <summary>
        /// Get a list of assemblies that are referenced by the given assembly
        /// </summary>
        protected List<Assembly> GetReferencedAssemblies(Assembly SourceAssembly)
        {
            // create a list of unique assemblies.  Each assembly will appear only once.
            Dictionary<string, bool> oCheckedAssemblyNames = new Dictionary<string, bool>();

            // eliminate the initial assembly as already checked.
            oCheckedAssemblyNames.Add(SourceAssembly.FullName, true);

            // get all of the referenced assemblies
            return GetReferencedAssemblies(SourceAssembly, oCheckedAssemblyNames);
        }

        /// <summary>
        /// Get a list of assemblies that are referenced by the source assembly.  Use a recursive search which keeps track of which
        /// assemblies have been checked, and which have not.
        /// </summary>
        private List<Assembly> GetReferencedAssemblies(Assembly SourceAssembly, Dictionary<string, bool> CheckedAssemblies)
        {
            // Depth-first walk that shares CheckedAssemblies across every level. For example, if A
            // references B and C and B references C, the result for A is B and then C, with C
            // listed once.
            List<Assembly> oReferencedAssemblies = new List<Assembly>();

            // get each assembly referenced from here
            AssemblyName[] oReferencedAssemblyNames = SourceAssembly.GetReferencedAssemblies();

            foreach (AssemblyName oReferencedAssemblyName in oReferencedAssemblyNames)
            {
                // if we haven't checked it yet
                if(!(CheckedAssemblies.ContainsKey(oReferencedAssemblyName.FullName)))
                {
                    // The name is marked as checked before the load and the recursion, so
                    // reference cycles stop instead of recursing forever.
                    CheckedAssemblies.Add(oReferencedAssemblyName.FullName, true);
                    Assembly oReferencedAssembly = Assembly.Load(oReferencedAssemblyName);
                    if (oReferencedAssembly != null)
                    {
                        // add this assembly
                        oReferencedAssemblies.Add(oReferencedAssembly);

                        // recurse to find assemblies referenced by this assembly
                        oReferencedAssemblies.AddRange(GetReferencedAssemblies(oReferencedAssembly, CheckedAssemblies));
                    }
                }
            }
            // The source assembly itself is never in this list, because the caller marked it as
            // checked before the walk began.
            return oReferencedAssemblies;
        }

        #endregion "Assembly Routines"

    }
}
