/*
 * Internal flag set whose only member, STREAM_TIMEOUT_READ, is zero.
 */
namespace ConstructionDataManager.GeoComWrapper
{
  internal enum RAPISTREAMFLAG
  {
    STREAM_TIMEOUT_READ = 0
  }
}
