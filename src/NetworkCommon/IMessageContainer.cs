namespace GALRARIX.NetworkCommon
{
	// A container that collects received data and returns the messages it completes.
	internal interface IMessageContainer
	{
		delegate void MessagesReceivedEventHandler(object sender, string[] Messages);

		event MessagesReceivedEventHandler MessagesReceived;

		string[] AddData(string NewData);
	}
}
