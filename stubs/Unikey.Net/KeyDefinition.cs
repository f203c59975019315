// Stand-in for the vendor's UniKey USB dongle library (Unikey.Net.dll): its key definitions, as src uses them.
namespace Unikey.Net.Definition
{
	public static class KeyDefinition
	{
		// Whether the protocol locks the key around each call; UnikeyAppApis clears it while it rewrites the soft ID.
		public static byte FLAG_LOCK = 1;
	}
}
