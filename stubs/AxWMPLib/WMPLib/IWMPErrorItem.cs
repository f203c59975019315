// Stand-in for Windows Media Player's type library (WMPLib): one error of the player.
namespace WMPLib
{
	public interface IWMPErrorItem
	{
		string errorDescription { get; }
		int errorCode { get; }
	}
}
