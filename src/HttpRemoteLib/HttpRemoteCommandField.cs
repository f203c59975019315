/*
 * Pairs a field name with an untyped command object for that field.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command addressed to a named field
    /// </summary>
    internal class HttpRemoteCommandField
    {
        public string Field;
        public object Command;
    }
}
