namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// Orientacja strony w druku
  /// </summary>
  /// <remarks>
  /// Nie można przeprowadzić idiomatycznie zastąpić tego typu typem PageOrientation dostarczanym przez .NET, bo ma on wartość Default o indeksie 0
  /// </remarks>
  public enum GeoPageOrientation
  {
    /// <summary>
    /// Starts at 1 so zero never maps to a valid orientation, unlike PageOrientation.
    /// </summary>
    Vertical = 1,
    Horizontal = 2
  }
}
