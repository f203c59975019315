/*
 * Supplies, on each call, the text that stands in for a token.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// The content that replaces a token in a served page
    /// </summary>
    public interface ITokenContent
    {
        string GetContent();
    }
}
