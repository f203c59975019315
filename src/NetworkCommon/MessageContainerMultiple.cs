namespace GALRARIX.NetworkCommon
{
	// One delimited message container for each item (for example, each connection).
	internal class MessageContainerMultiple<MultipleItem> : MessageContainerSizeMultiple<MultipleItem>
	{
		public MessageContainerMultiple(string MessageDelimiter) : base(MessageDelimiter)
		{
		}
	}
}
