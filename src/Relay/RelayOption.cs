/*
 * Holds one relay's connection settings; the host starts empty, so sending skips with
 * MissingIpAddress until it is set.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.RelayControl
{
	internal class RelayOption : BaseOptionObject
	{
		public RelayOption() : base()
		{
		}

		public StringOption IpAddress = new StringOption("");
		public IntegerOption Port = new IntegerOption(80);
		public StringOption Username = new StringOption("");
		public StringOption Password = new StringOption("") { StoreEncrypted = true };
	}
}
