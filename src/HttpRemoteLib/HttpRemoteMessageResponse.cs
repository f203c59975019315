/*
 * Holds the untyped responses for a message, plus one free-text message for the whole batch.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// The response to a message, holding a set of command responses
    /// </summary>
    internal class HttpRemoteMessageResponse
    {
        public object[] Responses;
        public string GeneralMessage;
    }
}
