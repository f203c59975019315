using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// A text value that others can read and watch.
    /// </summary>
    public interface IStringSource : ISourceGeneric<string>
    {
    }
}
