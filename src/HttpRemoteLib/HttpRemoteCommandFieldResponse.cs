/*
 * Pairs a field name with the untyped response object produced for it.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// The response to a command addressed to a named field
    /// </summary>
    internal class HttpRemoteCommandFieldResponse
    {
        public string Field;
        public object Response;
    }
}
