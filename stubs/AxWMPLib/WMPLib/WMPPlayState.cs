// Stand-in for Windows Media Player's type library (WMPLib): its play states, with their real values.
namespace WMPLib
{
	/// <summary>
	/// The real WMPLib enum also has wmppsLast = 12, which this one leaves out.
	/// </summary>
	public enum WMPPlayState
	{
		wmppsUndefined = 0,
		wmppsStopped = 1,
		wmppsPaused = 2,
		wmppsPlaying = 3,
		wmppsScanForward = 4,
		wmppsScanReverse = 5,
		wmppsBuffering = 6,
		wmppsWaiting = 7,
		wmppsMediaEnded = 8,
		wmppsTransitioning = 9,
		wmppsReady = 10,
		wmppsReconnecting = 11
	}
}
