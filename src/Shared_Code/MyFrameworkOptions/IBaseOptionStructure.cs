/*
 * An option item that also hands out its child items for saving and loading.
 */
namespace GALRARIX.OptionsModular
{
    public interface IBaseOptionStructure : IBaseOptionItem
    {
        IBaseOptionItem[] GetOptionsValues();
    }
}
