/*
 * Renders previews of map styles, pens and brushes into a read-only picture editor. Each public
 * Draw method gets a canvas from BeginDrawing, which binds the bitmap, clears it to white and
 * overlays an optional grid with axis markers. The method then draws its sample inside the
 * margin-inset rectangle from GetDrawingRectangle and finishes the canvas. The grid helpers
 * compute node offsets so that a grid line passes through the image centre, and they build zig-zag
 * point lists that one polyline call can draw.
 */
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles {
  public class StylePreviewEdit : PictureEdit {

    #region Private Fields
    private bool gridVisible = true;
    private Size gridSize = new Size(15, 15);
    private int axisMarkerSize = 6;
    #endregion

    /// <summary>
    /// The control is display-only: it has no context menu, cannot be edited or focused, and shows
    /// the placeholder text whenever Image is null.
    /// </summary>
    public StylePreviewEdit() : base() {
      Properties.ShowMenu = false;
      Properties.ReadOnly = true;
      Properties.AllowFocused = false;
      Properties.NullText = "[brak podglądu]";
      Margin = new Padding(10);
    }

    #region Properties
    /// <summary>
    /// The grid settings below are read only during the next BeginDrawing, so changing them does
    /// not redraw the current preview.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    public bool GridVisible {
      get { return gridVisible; }
      set { gridVisible = value; }
    }

    public Size GridSize {
      get { return gridSize; }
      set { gridSize = value; }
    }

    public int AxisMarkerSize {
      get { return axisMarkerSize; }
      set { axisMarkerSize = value; }
    }
    #endregion

    public void DrawStylePreview(Style style) {
      GeoCanvas geoCanvas = BeginDrawing();

      Rectangle drawingRect = GetDrawingRectangle();
      // The sample area is placed from the image midpoint and sized to the margin-inset rectangle.
      DrawingRectangleF stylePreviewRect = new DrawingRectangleF((float)(Image.Width / 2), (float)(Image.Height / 2), (float)drawingRect.Width, (float)drawingRect.Height);

      // Text styles are given the shared sample text as their column name so that DrawSample has
      // something to print.
      if(style is TextStyleEx) {
        (style as TextStyleEx).TextColumnName = TextStyleWrp.DEFAULT_SAMPLE_TEXT;
      }

      style.DrawSample(geoCanvas, stylePreviewRect);
      
      EndDrawing(geoCanvas);
    }

    public void DrawPenPreview(GeoPen pen) {
      GeoCanvas geoCanvas = BeginDrawing();

      Rectangle drawingRect = GetDrawingRectangle();
      // A horizontal line at the image's vertical middle, spanning the drawing rectangle's left to
      // right edges.
      ScreenPointF[] lineCoords = new ScreenPointF[] { new ScreenPointF(drawingRect.Left, (float)(Image.Height/2)),
                                                       new ScreenPointF(drawingRect.Right, (float)(Image.Height/2)) };
      
      geoCanvas.DrawLine(lineCoords, pen, DrawingLevel.LevelFour, 0, 0);

      EndDrawing(geoCanvas);
    }

    public void DrawBrushPreview(GeoBrush brush) {
      GeoCanvas geoCanvas = BeginDrawing();

      Rectangle drawingRect = GetDrawingRectangle();
      ScreenPointF[] areaCoords = new ScreenPointF[] { new ScreenPointF(drawingRect.Left, drawingRect.Top),
                                                       new ScreenPointF(drawingRect.Right, drawingRect.Top),
                                                       new ScreenPointF(drawingRect.Right, drawingRect.Bottom),
                                                       new ScreenPointF(drawingRect.Left, drawingRect.Bottom),
                                                        };

      // The brush fills the whole drawing rectangle and is outlined with a default GeoPen, with
      // the pen drawn first.
      geoCanvas.DrawArea(new ScreenPointF[][] { areaCoords }, new GeoPen(), brush, DrawingLevel.LevelFour, 0, 0, PenBrushDrawingOrder.PenFirst);
      geoCanvas.EndDrawing();
    }

    public Rectangle GetDrawingRectangle() {
      // For example, a 200×100 control with the default 10-pixel margin gives (10, 10, 180, 80).
      return new Rectangle(Margin.Left, Margin.Top, Width - Margin.Horizontal, Height - Margin.Vertical);
    }

    protected GeoCanvas BeginDrawing() {
      // A bitmap is created only when none exists, so an existing Image is reused at its current
      // size.
      if(Image == null) {
        Image = new Bitmap(Width, Height);
      }

      GdiPlusGeoCanvas geoCanvas = new GdiPlusGeoCanvas();

      // The empty extent and meter unit matter little here, because the previews draw in screen
      // coordinates.
      geoCanvas.BeginDrawing(Image, new RectangleShape(), GeographyUnit.Meter);
      geoCanvas.Clear(new GeoSolidBrush(GeoColor.StandardColors.White));

      if(gridVisible) {
        DrawGrid(Image, gridSize.Width, gridSize.Height);
      }

      return geoCanvas;
    }

    protected void EndDrawing(GeoCanvas geoCanvas) {
      geoCanvas.EndDrawing();
    }

    private void DrawGrid(Image image, int xGridSize, int yGridSize) {
      int[] xGridNodes = GenerateGridNodes(image.Width, xGridSize);
      int[] yGridNodes = GenerateGridNodes(image.Height, yGridSize);

      Point[] horzGridPoints = GenerateGridPoints(image.Height, xGridNodes, false);
      Point[] vertGridPoints = GenerateGridPoints(image.Width, yGridNodes, true);

      // Each marker is centred on the midpoint of an image edge, so only its inward half falls
      // inside the bitmap.
      Point[] westAxisMarker = GenerateAxisMarkerPoints(0, image.Height/2, axisMarkerSize);
      Point[] eastAxisMarker = GenerateAxisMarkerPoints(image.Width, image.Height/2, axisMarkerSize);
      Point[] northAxisMarker = GenerateAxisMarkerPoints(image.Width/2, 0, axisMarkerSize);
      Point[] southAxisMarker = GenerateAxisMarkerPoints(image.Width/2, image.Height, axisMarkerSize);
      
      Graphics graphics = Graphics.FromImage(image);

      // Each array is drawn as one polyline. The zig-zag order makes the joins between grid lines
      // run along the image border.
      graphics.DrawLines(new Pen(Color.LightGray), vertGridPoints);
      graphics.DrawLines(new Pen(Color.LightGray), horzGridPoints);
      graphics.FillPolygon(new SolidBrush(Color.Gray), westAxisMarker);
      graphics.FillPolygon(new SolidBrush(Color.Gray), eastAxisMarker);
      graphics.FillPolygon(new SolidBrush(Color.Gray), northAxisMarker);
      graphics.FillPolygon(new SolidBrush(Color.Gray), southAxisMarker);
      graphics.Dispose();
    }

    private int[] GenerateGridNodes(int imageDimension, int gridSize) {
      int[] gridNodes = new int[imageDimension / gridSize];
      // The offset aligns one node with the image centre. For a dimension of 100 and a grid of 15,
      // this gives 100/15 = 6 nodes, offset 50 % 15 = 5, and nodes 5, 20, 35, 50, 65, 80. gridSize
      // must be positive.
      int offset = (imageDimension / 2) % gridSize;
      for(int i = 0; i < gridNodes.Length; i++) {
        gridNodes[i] = (i * gridSize) + offset;
      }
      return gridNodes;
    }

    private Point[] GenerateGridPoints(int imageDimension, int[] gridNodes, bool isHorzDimension) {
      bool zag = false;
      Point[] gridPoints = new Point[gridNodes.Length * 2];
      for(int nodeIndex = 0; nodeIndex < gridNodes.Length; nodeIndex++) {

        int fromIndex, toIndex;
        // The direction alternates on each node. With nodes 5 and 20, height H and the flag false,
        // the points are (5,0), (5,H), (20,H), (20,0).
        if(!zag) {
          fromIndex = nodeIndex * 2;
          toIndex = fromIndex + 1;
        } else {
          toIndex = nodeIndex * 2;
          fromIndex = toIndex + 1;
        }

        if(isHorzDimension) {
          gridPoints[fromIndex] = new Point(0, gridNodes[nodeIndex]);
          gridPoints[toIndex] = new Point(imageDimension, gridNodes[nodeIndex]);
        } else {
          gridPoints[fromIndex] = new Point(gridNodes[nodeIndex], 0);
          gridPoints[toIndex] = new Point(gridNodes[nodeIndex], imageDimension);
        }

        zag = !zag;
      }
      return gridPoints;
    }

    private Point[] GenerateAxisMarkerPoints(int xOrigin, int yOrigin, int markerSize) {
      // The four points form a diamond with a half-width of markerSize around the origin.
      return new Point[] { new Point(xOrigin - markerSize, yOrigin),
                           new Point(xOrigin, yOrigin - markerSize),
                           new Point(xOrigin + markerSize, yOrigin),
                           new Point(xOrigin, yOrigin + markerSize),
      };
    }
  }
}
