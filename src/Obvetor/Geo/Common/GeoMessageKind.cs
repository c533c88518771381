namespace Obvetor.Geo.Common
{
  /// <summary>
  /// The kind of a message shown to the user. The first four have an icon on the map's message
  /// layer, which indexes its icons by this value.
  /// </summary>
  public enum GeoMessageKind
  {
    Hint = 0,
    Information = 1,
    Warning = 2,
    Error = 3,
    /// <summary>
    /// Tells the user what the current tool expects, e.g. to point at the map.
    /// </summary>
    AppOperation,
    Progress,
    Subscription,
    UserError,
    SystemError
  }
}
