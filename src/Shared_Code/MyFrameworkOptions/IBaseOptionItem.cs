/*
 * Common contract for saving, loading and resetting one option item.
 */
namespace GALRARIX.OptionsModular
{
    public interface IBaseOptionItem
    {
        object Serialize();
        void Deserialize(object TheValue);
        void SetValueToDefault();
    }
}
