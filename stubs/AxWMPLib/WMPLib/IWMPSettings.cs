// Stand-in for Windows Media Player's type library (WMPLib): the player settings that src sets and reads.
namespace WMPLib
{
	public interface IWMPSettings
	{
		bool autoStart { get; set; }
		bool enableErrorDialogs { get; set; }
		int volume { get; set; }
		bool mute { get; set; }
		bool getMode(string bstrMode);
		void setMode(string bstrMode, bool varfMode);
	}
}
