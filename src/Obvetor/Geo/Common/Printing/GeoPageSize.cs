using System;

namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// A named paper size.
  /// </summary>
  public class GeoPageSize
  {
    private readonly String name;
    private readonly GeoPageLength width;
    private readonly GeoPageLength height;

    public GeoPageSize(String name, GeoPageLength width, GeoPageLength height)
    {
      this.name = name;
      this.width = width;
      this.height = height;
    }

    public String Name
    {
      get { return name; }
    }

    public GeoPageLength Width
    {
      get { return width; }
    }

    public GeoPageLength Height
    {
      get { return height; }
    }

    /// <summary>
    /// Width and height in hundredths of an inch, as System.Drawing.Printing.PaperSize gives them.
    /// </summary>
    public static GeoPageSize FromDisplay(String name, Int32 width, Int32 height)
    {
      return new GeoPageSize(name, GeoPageLength.FromDisplay(width), GeoPageLength.FromDisplay(height));
    }
  }
}
