/*
 * Marker interface with no members.
 */
namespace GALRARIX.Options
{
    internal interface IKeyUser
    {
    }
}
