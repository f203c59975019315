/*
 * Supplies one shared constant: a default port value of 8080.
 */
namespace GALRARIX.NetworkScoreboardCommon
{
  internal static class General
  {
    public const int PORT_DEFAULT = 8080;
  }
}
