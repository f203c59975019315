// Stand-in for Windows Media Player's type library (WMPLib): the loaded file, with its length in seconds.
namespace WMPLib
{
	public interface IWMPMedia
	{
		double duration { get; }
	}
}
