/*
 * Wraps an object that implements an INetworkScoreboard interface found by name rather than by
 * type, and exposes it as this side's INetworkScoreboard. The constructor locates that interface
 * once and hooks its Closed event. Every later member call is forwarded by reflection through
 * InvokeOnPassthroughObject against that stored interface type. Because the class derives from
 * MarshalByRefObject, callers in another application domain reach it by reference.
 */
namespace GALRARIX.NetworkScoreboardCommon
{
  internal class NetworkScoreboardProxy : System.MarshalByRefObject, INetworkScoreboard
  {
    private object m_oPassthroughObject;
    private System.Type m_oInterfaceType;
    public NetworkScoreboardProxy(object ThePassthroughObject)
    {
      m_oPassthroughObject = ThePassthroughObject;
      // Matching on the full name finds a same-named interface even when it comes from a different
      // loaded assembly. If none is found, this is null and the next line throws.
      m_oInterfaceType = m_oPassthroughObject.GetType().GetInterface(typeof(INetworkScoreboard).FullName);
      System.Type oClosedType = m_oInterfaceType.GetNestedType("ClosedEventHandler");
      // HandleClosed must match the nested ClosedEventHandler signature, or CreateDelegate throws.
      System.Delegate oClosedDelegate = System.Delegate.CreateDelegate(oClosedType, this, this.GetType().GetMethod("HandleClosed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
      m_oInterfaceType.GetEvent("Closed").AddEventHandler(m_oPassthroughObject, oClosedDelegate);
    }
    private object InvokeOnPassthroughObject(string MemberName, System.Reflection.BindingFlags InvokeAttributes, object[] Arguments)
    {
      return m_oInterfaceType.InvokeMember(MemberName, InvokeAttributes, null, m_oPassthroughObject, Arguments);
    }
    public bool Launch()
    {
      return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(InvokeOnPassthroughObject("Launch", System.Reflection.BindingFlags.InvokeMethod, new object[0]));
    }
    public void NetworkScoreboardMessageListReceived(string TheNetworkScoreboardMessageList, object TheReceiver)
    {
      InvokeOnPassthroughObject("NetworkScoreboardMessageListReceived", System.Reflection.BindingFlags.InvokeMethod, new object[] { TheNetworkScoreboardMessageList, TheReceiver });
    }
    public string ProgramName
    {
      get
      {
        return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(InvokeOnPassthroughObject("ProgramName", System.Reflection.BindingFlags.GetProperty, new object[0]));
      }
    }
    public void Shutdown()
    {
      InvokeOnPassthroughObject("Shutdown", System.Reflection.BindingFlags.InvokeMethod, new object[0]);
    }
    public void StartupReceiver(INetworkScoreboard.SendNetworkScoreboardMessageListDelegate TheSendNetworkScoreboardMessageListCallback)
    {
      System.Type oSendNetworkScoreboardMessageListType = m_oInterfaceType.GetNestedType("SendNetworkScoreboardMessageListDelegate");
      // The caller's delegate is rebuilt from its target and method as the wrapped interface's own
      // nested delegate type, because the wrapped object expects that type and not this side's.
      System.Delegate oSendNetworkScoreboardMessageListDelegate = System.Delegate.CreateDelegate(oSendNetworkScoreboardMessageListType, TheSendNetworkScoreboardMessageListCallback.Target, TheSendNetworkScoreboardMessageListCallback.Method);
      InvokeOnPassthroughObject("StartupReceiver", System.Reflection.BindingFlags.InvokeMethod, new object[] { oSendNetworkScoreboardMessageListDelegate });
    }
    public System.Threading.SynchronizationContext SyncContext
    {
      get
      {
        return (System.Threading.SynchronizationContext)InvokeOnPassthroughObject("SyncContext", System.Reflection.BindingFlags.GetProperty, new object[0]);
      }
    }
    public event INetworkScoreboard.ClosedEventHandler Closed;
    /// <summary>
    /// Re-raises the wrapped object's Closed with this proxy as sender, so listeners never see the
    /// wrapped object.
    /// </summary>
    private void HandleClosed(object sender)
    {
      INetworkScoreboard.ClosedEventHandler handler = Closed;
      if (handler != null)
      {
        handler(this);
      }
    }
  }
}
