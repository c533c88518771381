using System;

namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// Page margins. Two margins are equal when their four sides are; the presets are Normal, Narrow,
  /// Moderate and Wide, and Custom holds the margins the user set last.
  /// </summary>
  public class GeoMargins
  {
    public static readonly GeoMargins Custom = new GeoMargins(10.0, 10.0, 10.0, 10.0);
    public static readonly GeoMargins Normal = new GeoMargins(25.4, 25.4, 25.4, 25.4);
    public static readonly GeoMargins Narrow = new GeoMargins(12.7, 12.7, 12.7, 12.7);
    public static readonly GeoMargins Moderate = new GeoMargins(25.4, 25.4, 19.05, 19.05);
    public static readonly GeoMargins Wide = new GeoMargins(25.4, 25.4, 50.8, 50.8);

    /// <summary>
    /// The sides in millimetres.
    /// </summary>
    public GeoMargins(Double top, Double bottom, Double left, Double right)
    {
      Top = GeoPageLength.FromMillimeter(top);
      Bottom = GeoPageLength.FromMillimeter(bottom);
      Left = GeoPageLength.FromMillimeter(left);
      Right = GeoPageLength.FromMillimeter(right);
    }

    public GeoPageLength Top { get; set; }
    public GeoPageLength Bottom { get; set; }
    public GeoPageLength Left { get; set; }
    public GeoPageLength Right { get; set; }

    public override bool Equals(object obj)
    {
      var other = obj as GeoMargins;
      return other != null && other.Top.Millimeter == Top.Millimeter && other.Bottom.Millimeter == Bottom.Millimeter
        && other.Left.Millimeter == Left.Millimeter && other.Right.Millimeter == Right.Millimeter;
    }

    public override int GetHashCode()
    {
      return Top.Millimeter.GetHashCode() ^ Bottom.Millimeter.GetHashCode() ^ Left.Millimeter.GetHashCode() ^ Right.Millimeter.GetHashCode();
    }
  }
}
