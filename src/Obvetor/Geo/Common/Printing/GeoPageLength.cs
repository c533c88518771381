using System;
using Obvetor.Geo.Common.Drawing;

namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// A length on a printed page, read in millimetres or in display units (hundredths of an inch).
  /// </summary>
  public struct GeoPageLength
  {
    private const Double MILLIMETERS_PER_INCH = 25.4;

    private readonly Double millimeter;

    private GeoPageLength(Double millimeter)
    {
      this.millimeter = millimeter;
    }

    public Double Millimeter
    {
      get { return millimeter; }
    }

    /// <summary>
    /// Hundredths of an inch, the unit of System.Drawing.Printing.
    /// </summary>
    public Double Display
    {
      get { return millimeter / MILLIMETERS_PER_INCH * 100.0; }
    }

    /// <summary>
    /// Points, 1/72 of an inch.
    /// </summary>
    public Double Point
    {
      get { return millimeter / MILLIMETERS_PER_INCH * 72.0; }
    }

    /// <summary>
    /// The length in the given unit; Display for an undefined one.
    /// </summary>
    public Double ToUnit(GeoGraphicsUnit unit)
    {
      switch (unit)
      {
        case GeoGraphicsUnit.Point:
          return Point;
        case GeoGraphicsUnit.Document:
          return millimeter / MILLIMETERS_PER_INCH * 300.0;
        case GeoGraphicsUnit.Inch:
          return millimeter / MILLIMETERS_PER_INCH;
        case GeoGraphicsUnit.Millimeter:
          return millimeter;
        default:
          return Display;
      }
    }

    public static GeoPageLength FromMillimeter(Double millimeter)
    {
      return new GeoPageLength(millimeter);
    }

    public static GeoPageLength FromDisplay(Double display)
    {
      return new GeoPageLength(display / 100.0 * MILLIMETERS_PER_INCH);
    }
  }
}
