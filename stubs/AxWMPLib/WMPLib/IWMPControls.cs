// Stand-in for Windows Media Player's type library (WMPLib): play, pause, stop and the position in seconds.
namespace WMPLib
{
	public interface IWMPControls
	{
		double currentPosition { get; set; }
		void play();
		void pause();
		void stop();
	}
}
