/*
 * Keeps a registry of invokable methods keyed by bare method name and runs them through one path
 * that first offers each call to ActionTriggered subscribers, who may cancel it. Methods enter the
 * registry by delegate or by scanning an object for methods carrying NetworkActionAttribute.
 * SendAction and SendActionForCaller build an ActionPayload whose arguments are stored as encoded
 * strings plus their assembly-qualified type names; payloads arriving through
 * INetworkActionTarget.TriggerAction are converted back and take the same path. A passthrough flag
 * set during invocation makes a call from inside the running action return false instead of
 * running it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using GALRARIX.ScoreboardConnection;

namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// Sends actions over the network.
    /// </summary>
    class NetworkActionSender : INetworkActionTarget, GALRARIX.Scoreboard.IScoreboardItem
    {
        /// <summary>
        /// Construct without adding an action.
        /// </summary>
        /// <param name="TheScoreboardItemContainer"></param>
        /// <param name="TheName"></param>
        public NetworkActionSender(GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
        {
            m_sName = TheName;
            // Name is assigned first, so it is already set when the container receives this item;
            // a null container simply skips registration.
            if (TheScoreboardItemContainer != null) TheScoreboardItemContainer.AddScoreboardItem(this);
        }

        public NetworkActionSender(GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName, object ObjectWithActionsToRegister)
            : this(TheScoreboardItemContainer, TheName)
        {
            // Runs after the chained constructor, so a duplicate marked method name throws from
            // this constructor after the item is already in the container.
            RegisterObjectActions(ObjectWithActionsToRegister);
        }

        /// <summary>
        /// Action for clients to trigger on the server. Client should trigger this action with the proper action payload.
        /// </summary>
        /// <param name="Payload"></param>
        void INetworkActionTarget.TriggerAction(object Payload)
        {
            ActionPayload MyActionPayload = null;
            try
            {
                // A payload that cannot be converted is dropped without notice, but an
                // unregistered action name still throws from TriggerActionWithPayload, since only
                // the conversion is caught.
                MyActionPayload = ScoreboardNetworkConnection.ConvertPayloadToType<ActionPayload>(Name, Payload);
            }
            catch (Exception ex)
            {
                return;
            }
            
            TriggerActionWithPayload(MyActionPayload);
        }

        event INetworkActionTarget.ActionTriggeredEventHandler INetworkActionTarget.ActionTriggered
        {
            add
            {
                // Explicit accessors keep the delegate in a private field so
                // TriggerActionWithPayload can raise it with a ref cancel flag.
                ActionTriggeredEvent = (INetworkActionTarget.ActionTriggeredEventHandler)Delegate.Combine(ActionTriggeredEvent, value);
            }
            remove
            {
                ActionTriggeredEvent = (INetworkActionTarget.ActionTriggeredEventHandler)Delegate.Remove(ActionTriggeredEvent, value);
            }
        }
        private INetworkActionTarget.ActionTriggeredEventHandler ActionTriggeredEvent;

        public string Name
        {
            get { return m_sName; }
        }
        private string m_sName = "";

        /// <summary>
        /// Represents the arguments to a method.
        /// </summary>
        private class ActionPayloadArgument
        {
            /// <summary>
            /// Parameter-less constructor for serialization.
            /// </summary>
            public ActionPayloadArgument()
            { }

            /// <summary>
            /// Stores the runtime type name so the receiving side can rebuild the matching encoder;
            /// a null argument throws here because GetType is called on it.
            /// </summary>
            public ActionPayloadArgument(object TheObject)
            {
                ArgumentType = TheObject.GetType().AssemblyQualifiedName;
                ArgumentData = Encoder.MessageToString(TheObject);
            }

            public string ArgumentData;
            public string ArgumentType;

            /// <summary>
            /// Built lazily from ArgumentType because an instance made by the parameterless
            /// constructor has only the two public fields; Type.GetType with true throws if the
            /// type name cannot be resolved.
            /// </summary>
            private MessageEncoder Encoder
            {
                get
                {
                    if (m_oEncoder == null)
                    {
                        Type ArgumentMessageType = Type.GetType(ArgumentType, true);
                        m_oEncoder = new MessageEncoder(ArgumentMessageType);
                    }
                    return m_oEncoder;
                }
            }
            private MessageEncoder m_oEncoder = null;

            public object GetArgumentObject()
            {
                return Encoder.StringToMessage(ArgumentData);
            }
        }

        /// <summary>
        /// Represents a method to invoke on the server.
        /// </summary>
        private class ActionPayload
        {
            public string ActionName;
            public ActionPayloadArgument[] Arguments;

            /// <summary>
            /// Parameter-less constructor for serialization.
            /// </summary>
            public ActionPayload()
            { }

            /// <summary>
            /// Arguments are wrapped in call order, which GetArgumentObjects preserves so positions
            /// still match the method's parameters.
            /// </summary>
            public ActionPayload(string TheActionName, object[] TheArguments)
            {
                List<ActionPayloadArgument> Arguments = new List<ActionPayloadArgument>();
                foreach (object ArgumentObject in TheArguments)
                {
                    ActionPayloadArgument Argument = new ActionPayloadArgument(ArgumentObject);
                    Arguments.Add(Argument);
                }

                ActionName = TheActionName;
                this.Arguments = Arguments.ToArray();
            }

            /// <summary>
            /// The decoded array goes straight to MethodInfo.Invoke, so its count and element types
            /// must match the registered method's parameters.
            /// </summary>
            public object[] GetArgumentObjects()
            {
                List<object> Arguments = new List<object>();
                foreach (ActionPayloadArgument TheArgument in this.Arguments)
                {
                    Arguments.Add(TheArgument.GetArgumentObject());
                }

                return Arguments.ToArray();
            }
        }

        /// <summary>
        /// Represents a method that can be invoked.
        /// </summary>
        private class ActionInfo
        {
            private MethodInfo m_oMethod;
            private object m_oMethodTarget;

            public ActionInfo(Delegate TheDelegate)
            {
                this.m_oMethod = TheDelegate.Method;
                // For a static method the delegate's Target is null, which Invoke accepts for
                // static methods.
                this.m_oMethodTarget = TheDelegate.Target;
            }

            public ActionInfo(MethodInfo TheMethod, object TheMethodTarget)
            {
                this.m_oMethod = TheMethod;
                this.m_oMethodTarget = TheMethodTarget;
            }

            public void Invoke(string TheActionName, object[] TheArguments)
            {
                try
                {
                    m_oMethod.Invoke(m_oMethodTarget, TheArguments);
                }
                catch (Exception ex)
                {
                    // Any failure, including an exception thrown by the action itself, is rethrown
                    // with the action name and the original as inner exception.
                    throw new Exception("Unable to call action with method name \"" + TheActionName + "\"", ex);
                }
            }
        }

        /// <summary>
        /// Keys are bare method names, so overloads, or same-named methods on two registered
        /// objects, collide.
        /// </summary>
        private Dictionary<string, ActionInfo> m_oActions = new Dictionary<string,ActionInfo>();

        public void RegisterAction(Delegate TheActionDelegate)
        {
            string ActionName = TheActionDelegate.Method.Name;
            RegisterActionInfo(ActionName, new ActionInfo(TheActionDelegate));
        }

        public void RegisterObjectActions(object TheObject)
        {
            // Only instance methods are requested, so static methods are never picked up by the
            // scan.
            MethodInfo[] AllMethods = TheObject.GetType().GetMethods(
                BindingFlags.Public |
                BindingFlags.Instance |
                BindingFlags.NonPublic
            );
            foreach (MethodInfo Method in AllMethods)
            {
                // Passing true also finds the attribute on an override of a marked base method.
                object[] Attributes = Method.GetCustomAttributes(typeof(NetworkActionAttribute), true);
                if (Attributes.Length > 0)
                {
                    RegisterMethod(Method, TheObject);
                }
            }
        }

        private void RegisterMethod(MethodInfo TheMethod, object TheMethodTarget)
        {
            string ActionName = TheMethod.Name;
            RegisterActionInfo(ActionName, new ActionInfo(TheMethod, TheMethodTarget));
        }

        private void RegisterActionInfo(string TheActionName, ActionInfo TheActionInfo)
        {
            // Duplicates throw instead of replacing; registering two objects that each mark a
            // method named Reset fails on the second.
            if (m_oActions.ContainsKey(TheActionName))
            {
                throw new Exception("Action for method name \"" + TheActionName + "\" already registered");
            }
            m_oActions[TheActionName] = TheActionInfo;
        }

        public bool SendAction(Delegate TheActionDelegate, params object[] TheArguments)
        {
            // The lookup uses only the delegate's method name, so whichever method was registered
            // under that name runs, whatever the delegate's target.
            return TriggerActionWithPayload(new ActionPayload(
                TheActionName: TheActionDelegate.Method.Name, 
                TheArguments : TheArguments
                )
            );
        }

        public bool SendActionForCaller(params object[] TheArguments)
        {
            // Frame 1 is the method calling SendActionForCaller; for example, a marked
            // SetScore(int) calling SendActionForCaller(value) produces an action named SetScore
            // with that value.
            StackFrame Frame = new StackFrame(1); // method that called us
            MethodBase Method = Frame.GetMethod();

            return TriggerActionWithPayload(new ActionPayload(        
                TheActionName : Method.Name, 
                TheArguments : TheArguments));
        }

        /// <summary>
        /// True only while Info.Invoke runs; when SetScore from the example above runs as the
        /// action and calls SendActionForCaller again, that call returns false so SetScore can go
        /// on with its own local work.
        /// </summary>
        private bool m_NextCallPassthrough = false;

        private bool TriggerActionWithPayload(ActionPayload ThePayload)
        {
            ActionInfo Info = null;
            // Sending for a name that was never registered throws before any subscriber is
            // notified.
            if (!m_oActions.TryGetValue(ThePayload.ActionName, out Info))
            {
                throw new Exception("Unable to trigger action for method name \"" + ThePayload.ActionName + "\" because it is not registered");
            }

            bool CancelActionCall = false;

            if (ActionTriggeredEvent != null)
            {
                // Every subscriber shares the same ref flag in invocation order, so the value left
                // by the last one decides.
                ActionTriggeredEvent(this, ThePayload, ref CancelActionCall);
            }

            // A cancelled call reports true, the same as a completed one.
            if (CancelActionCall) return true;

            // The event has already fired by this point, so a re-entrant call still notifies
            // subscribers before returning false.
            if (this.m_NextCallPassthrough)
            {
                return false;
            }

            m_NextCallPassthrough = true;
            try
            {
                Info.Invoke(ThePayload.ActionName, ThePayload.GetArgumentObjects());
            }
            finally
            {
                // Cleared even if the action throws; otherwise every later call would return false
                // without running.
                m_NextCallPassthrough = false;
            }

            return true;
        }
    }
}
