// Stand-in for Windows Media Player's type library (WMPLib): the player's list of errors.
namespace WMPLib
{
	public interface IWMPError
	{
		int errorCount { get; }
		IWMPErrorItem this[int dwIndex] { get; }
	}
}
