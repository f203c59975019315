/*
 * Wraps an array of untyped command objects sent together.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A message holding a set of commands
    /// </summary>
    internal class HttpRemoteMessage
    {
        public object[] Commands;
    }
}
