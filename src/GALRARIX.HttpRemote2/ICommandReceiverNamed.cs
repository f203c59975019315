/*
 * Extends ICommandReceiver with a read-only FieldName, so a receiver carries its own registration
 * key.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command receiver that knows the name of the field it is registered under
    /// </summary>
    public interface ICommandReceiverNamed : ICommandReceiver
    {
        string FieldName { get; }
    }
}
