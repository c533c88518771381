namespace Obvetor.Geo.Common
{
  /// <summary>
  /// Handles a message (kind and text) that a long operation reports to the user.
  /// </summary>
  public delegate void GeoMessageEventHandler(object sender, GeoMessageEventArgs args);
}
