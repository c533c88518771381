/*
 * Base for printing backends. It holds page settings, printer settings, a geography unit and a
 * caller-filled list of printable sources. Subclasses implement Print and may override Preview,
 * which does nothing by default. PrintCore fits the world extent to the print size, fills the
 * whole canvas with the page colour, then asks each source in list order to open if needed and
 * draw. All sources share one candidates list. With commitPerLayer, drawing is ended and restarted
 * after each printed source. OnPrintingFinished lets subclasses raise PrintingFinished.
 */
using System;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Printing
{
  public abstract class PrintingProvider : IPrintingProvider
  {   
    private IPageConfig pageSettings;
    private IPrinterConfig printerSettings;
    private GeographyUnitEx geographyUnit;
    /// <summary>
    /// Exposed directly through PrintingSources, so callers fill it, and its order is the drawing
    /// order in PrintCore.
    /// </summary>
    private List<IPrintable> printingSources = new List<IPrintable>();

    public event EventHandler PrintingFinished;

    public PrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, GeographyUnitEx geographyUnit)
    {
      this.pageSettings = pageSettings;
      this.printerSettings = printerSettings;
      this.geographyUnit = geographyUnit;
    }

    //---------------------------------------------------------------------------

    public IPageConfig PageSettings
    {
      get { return pageSettings; }
      set { pageSettings = value; }
    }

    //---------------------------------------------------------------------------

    public IPrinterConfig PrinterSettings
    {
      get { return printerSettings; }
      set { printerSettings = value; }
    }

    //---------------------------------------------------------------------------

    public List<IPrintable> PrintingSources
    {
      get { return printingSources; }
    }

    //---------------------------------------------------------------------------

    public GeographyUnitEx GeographyUnit
    {
      get { return geographyUnit; }
      set { geographyUnit = value; }
    }

    //-------------------------------------------------------------------------------

    public abstract void Print(RectangleShape worldExtent);

    //---------------------------------------------------------------------------

    public virtual void Preview(RectangleShape worldExtent) 
    {
    }

    //---------------------------------------------------------------------------

    protected virtual void PrintCore(RectangleShape worldExtent, GeoCanvas canvas, object printDocument, System.Drawing.Size printSize, bool commitPerLayer)
    {
      // Set before BeginDrawing so the whole session uses high quality.
      canvas.DrawingQuality = DrawingQuality.HighQuality;

      // A single list is passed to every source, so each one receives the candidates left by the
      // sources before it.
      List<SimpleCandidate> candidates = new List<SimpleCandidate>();

      // Adjusts the world extent to the width-to-height ratio of printSize so the map is not
      // stretched on the page.
      RectangleShape extent = ExtentHelper.GetDrawingExtent(worldExtent, printSize.Width, printSize.Height);

      canvas.BeginDrawing(printDocument, extent, (GeographyUnit)this.GeographyUnit);

      // Copies the page colour channel by channel, alpha included, into the library's colour type.
      GeoColor pageColor = GeoColor.FromArgb(pageSettings.PageColor.A, pageSettings.PageColor.R, pageSettings.PageColor.G, pageSettings.PageColor.B);

      // Rectangle covering the whole canvas in screen coordinates, drawn at the low level as the
      // page background before any source.
      ScreenPointF[] pointsEx = 
      {
        new ScreenPointF(0, 0), 
        new ScreenPointF(canvas.Width, 0), 
        new ScreenPointF(canvas.Width, canvas.Height), 
        new ScreenPointF(0, canvas.Height), 
      };

      canvas.DrawArea(new List<ScreenPointF[]> { pointsEx }, new GeoPen(pageColor), new GeoSolidBrush(pageColor), DrawingLevel.LowLevel, 0, 0, PenBrushDrawingOrder.PenFirst);

      foreach (IPrintable printingSource in PrintingSources)
      {
        // Closed sources are opened here and are not closed again by this method.
        if (!printingSource.IsOpen)
          printingSource.Open();

        // Sources that report they are not printable are skipped, though they may already have
        // been opened above.
        if (printingSource.IsPrintable)
        {
          printingSource.Print(canvas, candidates);

          if (commitPerLayer)
          {
            // Ending and restarting commits what has been drawn so far before the next source
            // draws.
            canvas.EndDrawing();
            canvas.BeginDrawing(printDocument, extent, (GeographyUnit)this.GeographyUnit);
          }
        }
      }

      // Closes the last session, which also covers the case where no source printed.
      canvas.EndDrawing();
    }

    protected virtual void OnPrintingFinished(EventArgs args)
    {
        if (PrintingFinished != null)
            PrintingFinished(this, args);
    }
  }
}
