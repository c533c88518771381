/*
 * Shows a window-sized crop of a raster layer at its native resolution, lets the user drag it to
 * pan and click to pick a pixel color. Assigning a layer or resizing runs Preset, which derives
 * world units per pixel, resets the origin to the layer's upper-left corner and sets pan limits,
 * then RefreshPreview fetches the image for the current origin. During a drag only the cached
 * bitmap is shifted on screen. On release, the pixel offset becomes a world offset, the origin is
 * clamped and a new image is fetched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
	public class RasterLayerPreviewControl : UserControl
	{
		// MEMBERS VARIABLE
		private RasterLayerWrp _rasterLayer;

		// BBOX
		private RectangleShape _layerBoundingBox = null;

		// LOCAL BUFFER
		private Bitmap _image;
		private Color _selectedColor;

		// RESOLUTION
		private double _layerHorzResolution;
		/// <summary>
		/// World units per image pixel on each axis, set by Preset from the bounding box and the
		/// raster's pixel size.
		/// </summary>
		private double _layerVertResolution;

		// LOCAL MOVING
		private Point _imageOffset = Point.Empty;
		/// <summary>
		/// Non-null only between mouse down and mouse up, which is how a drag is recognised.
		/// </summary>
		private Point? _mousePoint;

		// ORIGIN
		private PointShape _layerOrigin;
		private PointShape _layerOriginMin;
		/// <summary>
		/// Largest origin that still keeps the whole control inside the layer at the right and
		/// bottom edges.
		/// </summary>
		private PointShape _layerOriginMax;

		// EVENTS
		public event EventHandler SelectedColorChanged;

		// PROPIEDADES {[RasterLayer],[SelectedColor]}
		public RasterLayerWrp RasterLayer
		{
			get { return _rasterLayer; }
			set
			{
				if (!ReferenceEquals(_rasterLayer, value))
				{
					_rasterLayer = value;
					// Preset reads the layer at once, so the new value must not be null.
					Preset();
				}
			}
		}

		public Color SelectedColor
		{
			get { return _selectedColor; }
		}

		protected virtual void OnSelectedColorChanged(EventArgs args)
		{
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, args);
		}

		// CONSTRUCTOR
		public RasterLayerPreviewControl()
		{
			InitializeComponent();
			DoubleBuffered = true;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (_image != null)
			{
				// Drawing the cached bitmap at an offset lets a drag move the picture without
				// fetching new pixels.
				e.Graphics.DrawImageUnscaled(_image, _imageOffset);
			}
			else
			{
				string text = "[No raster layer preview]";
				SizeF textSize = e.Graphics.MeasureString(text, Font);
				float x = (Width - textSize.Width) / 2f;
				float y = (Height - textSize.Height) / 2f;
				e.Graphics.DrawString(text, Font, Brushes.Black, x, y);
			}
		}

		// Mouse Down
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_mousePoint = e.Location;
		}

		// Mouse Move
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_mousePoint != null)
			{
				// The offset is measured from the press point, so it is the total drag distance
				// rather than a per-move step.
				_imageOffset = new Point(e.Location.X - _mousePoint.Value.X,
					e.Location.Y - _mousePoint.Value.Y);
				Refresh();
			}
		}

		// Mouse Up
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_mousePoint == null) return;
			_imageOffset = new Point(e.Location.X - _mousePoint.Value.X, e.Location.Y - _mousePoint.Value.Y);
			// For example, a 10 px drag right at 2 units per pixel gives an xOffset of 20, so the
			// origin X drops by 20 and the view moves left in the map.
			double xOffset = _imageOffset.X * _layerHorzResolution;
			double yOffset = _imageOffset.Y * _layerVertResolution;
			_mousePoint = null;
			_imageOffset = Point.Empty;
			if (_layerOrigin == null)
			{
				Refresh();
				return;
			}

			// Layer Origin
			double newX = _layerOrigin.X - xOffset;
			// Y is added because screen Y grows downward while map Y grows upward.
			double newY = _layerOrigin.Y + yOffset;
			if (newX < _layerOriginMin.X)
				_layerOrigin.X = _layerOriginMin.X;
			else if (newX > _layerOriginMax.X)
				_layerOrigin.X = _layerOriginMax.X;
			else
				_layerOrigin.X = newX;

			// The comparisons are reversed from X because the minimum origin is the top edge,
			// which has the larger Y.
			if (newY > _layerOriginMin.Y)
				_layerOrigin.Y = _layerOriginMin.Y;
			else if (newY < _layerOriginMax.Y)
				_layerOrigin.Y = _layerOriginMax.Y;
			else
				_layerOrigin.Y = newY;

			// Refresh Preview
			RefreshPreview();
		}

		// CLICK
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (_image != null && e.Location.X < _image.Width && e.Location.Y < _image.Height)
			{
				_selectedColor = _image.GetPixel(e.Location.X, e.Location.Y);
				OnSelectedColorChanged(EventArgs.Empty);
			}
		}

		// RESIZE
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Pan limits and the fetched image size depend on Width and Height, and this also
			// returns the view to the upper-left corner.
			if (_rasterLayer != null)
				Preset();
		}

		// PRESET
		private void Preset()
		{
			_layerBoundingBox = _rasterLayer.GetBoundingBox();
			// For example, a bounding box 1000 units wide over a 500 px image gives 2 units per
			// pixel.
			_layerHorzResolution = _layerBoundingBox.Width / _rasterLayer.RasterSource.GetImageWidth();
			_layerVertResolution = _layerBoundingBox.Height / _rasterLayer.RasterSource.GetImageHeight();
			_layerOrigin = _layerBoundingBox.UpperLeftPoint;
			_layerOriginMin = _layerBoundingBox.UpperLeftPoint.CloneDeep() as PointShape;
			// For example, a right edge at X 1000, a width of 330 px and 2 units per pixel give a
			// maximum origin X of 340.
			double layerOriginMaxX = _layerBoundingBox.LowerRightPoint.X - Width * _layerHorzResolution;
			double layerOriginMaxY = _layerBoundingBox.LowerRightPoint.Y + Height * _layerVertResolution;
			_layerOriginMax = new PointShape(layerOriginMaxX, layerOriginMaxY);
			RefreshPreview();
		}

		// REFRESH PREVIEW
		private void RefreshPreview()
		{
			double worldWidth = Width * _layerHorzResolution;
			double worldHeight = Height * _layerVertResolution;
			double upperLeftX = _layerOrigin.X;
			double lowerRightX = _layerOrigin.X + worldWidth;
			double upperLeftY = _layerOrigin.Y - worldHeight;
			double lowerRightY = _layerOrigin.Y;
			// The box runs from the origin across worldWidth and down worldHeight, with the origin
			// Y as its top edge.
			RectangleShape boundingBox = new RectangleShape(upperLeftX, lowerRightY, lowerRightX, upperLeftY);
			GeoImage image = _rasterLayer.RasterSource.GetImage(boundingBox, Width, Height);
			if (_image != null)
				_image.Dispose();
			_image = image.ToGeoBitmap().Image;
			Refresh();
		}

		// DISPOSE
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RasterLayerPreviewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RasterLayerPreviewControl";
			this.Size = new System.Drawing.Size(330, 253);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
