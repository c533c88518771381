/*
 * Declares two generic event handler delegates, each taking a sender and typed list arguments.
 */
namespace Obvetor.Geo.Common.Collections
{
  public delegate void GeoListChangingEventHandler<ItemType>(object sender, GeoListChangingEventArgs<ItemType> args);

  public delegate void GeoListChangedEventHandler<ItemType>(object sender, GeoListChangedEventArgs<ItemType> args);
}
