/*
 * Declares the event handler delegate that receives tile event arguments.
 */
using Obvetor.Geo.Common.Cache;

namespace Obvetor.Geo.Common
{
  public delegate void GeoTileEventHandler(object sender, GeoTileEventArgs args);
}
