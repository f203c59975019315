// Stand-in for the Windows Media Player ActiveX wrapper (AxWMPLib): the arguments of PlayStateChange.
namespace AxWMPLib
{
	public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

	public class _WMPOCXEvents_PlayStateChangeEvent
	{
		public int newState;

		public _WMPOCXEvents_PlayStateChangeEvent(int newState)
		{
			this.newState = newState;
		}
	}
}
