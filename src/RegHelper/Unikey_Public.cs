/*
 * Holds two public integer constants for the Registration code.
 */
namespace GALRARIX.Registration
{
	internal static class UnikeyPublic {
		// unikey definitions
		public const int UNIKEY_P1 = 4029;
		public const int UNIKEY_P2 = 35433;
	}
}
