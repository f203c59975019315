// Stand-in for Windows Media Player's type library (WMPLib): the current playlist, which src only clears.
namespace WMPLib
{
	public interface IWMPPlaylist
	{
		void clear();
	}
}
