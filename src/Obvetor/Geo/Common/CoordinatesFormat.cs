namespace Obvetor.Geo.Common
{
  /// <summary>
  /// Format wyświetlania współrzędnych
  /// </summary>
  public enum CoordinatesFormat
  {
    /// <summary>
    /// Domyślny
    /// </summary>
    [EnumItem("Domyślny")]
    Default,
    /// <summary>
    /// Dziesiętny (np. 56.20502, 18.54629)
    /// </summary>
    [EnumItem("Dziesiętny")]
    DecimalDegree,
    /// <summary>
    /// Stopnie minuty sekundy (np. 56°20’29"N, 18°32’46"E)
    /// </summary>
    [EnumItem("Stopnie, minuty, sekundy")]
    DegreesMinutesSeconds,
  }

  /// <summary>
  /// Kolejność współrzędnych
  /// </summary>
  public enum CoordinatesOrder
  {
    /// <summary>
    /// Default leaves the order to the code that uses this setting.
    /// </summary>
    [EnumItem("Domyślny")]
    Default,
    [EnumItem("Długość pierwsza")]
    LongitudeFirst,
    /// <summary>
    /// LatitudeFirst matches the order shown in the format examples above.
    /// </summary>
    [EnumItem("Szerokość pierwsza")]
    LatitudeFirst
  }
}
