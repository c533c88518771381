/*
 * Reads, writes and builds the six values of a raster world file: two pixel sizes, two rotation
 * terms and the centre of the upper-left pixel. It converts between those values and a
 * GeoRectangle extent for a given image size. Each conversion shifts by half a pixel because the
 * stored origin is a pixel centre. The rotation terms are loaded and saved but not used in extent
 * calculations.
 */
using Obvetor.Geo.Common.Helpers;
using System;
using System.IO;

namespace Obvetor.Geo.Common
{
	/// <summary>
	/// http://en.wikipedia.org/wiki/World_file
	/// </summary>
	public class WorldFileEx
	{
		private double horizontalResolution;
		private double rotationRow;
		private double rotationColumn;
		private double verticalResolution;
		private double upperLeftX;
		private double upperLeftY;

		public WorldFileEx()
		{ }

		public WorldFileEx(string filePath)
		{
			var lines = File.ReadAllLines(filePath);
			LoadFromLines(lines);
		}

		/// <summary>
		/// Example: an extent of X 0..100 and Y 0..50 with a 200x100 image gives resolutions 0.5
		/// and -0.5 and an origin of (0.25, 49.75); the rotation terms stay 0.
		/// </summary>
		public WorldFileEx(GeoRectangle worldExtent, double imageWidth, double imageHeight)
		{
			this.horizontalResolution = worldExtent.Width / imageWidth;
			this.verticalResolution = -worldExtent.Height / imageHeight;
			this.upperLeftX = worldExtent.XMin + horizontalResolution / 2;    // MIN X CENTER DEL PIXEL!
			this.upperLeftY = worldExtent.YMax - Math.Abs(verticalResolution / 2);    // MAX Y CENTER DEL PIXEL!
		}

		public WorldFileEx(double horizontalResolution,
									 double rotationRow,
									 double rotationColumn,
									 double verticalResolution,
									 double upperLeftX,
									 double upperLeftY)
		{
			this.horizontalResolution = horizontalResolution;
			this.rotationRow = rotationRow;
			this.rotationColumn = rotationColumn;
			this.verticalResolution = verticalResolution;
			this.upperLeftX = upperLeftX;
			this.upperLeftY = upperLeftY;
		}

		public void Save(string filePath)
		{
			// The write order matches the order LoadFromLines reads, so Save and load round-trip.
			var lines = new[] {
				ConvertHelper.ToString(horizontalResolution),
				ConvertHelper.ToString(rotationRow),
				ConvertHelper.ToString(rotationColumn),
				ConvertHelper.ToString(verticalResolution),
				ConvertHelper.ToString(upperLeftX),
				ConvertHelper.ToString(upperLeftY),
			};

			File.WriteAllLines(filePath, lines);
		}

		public void LoadFromText(string worldFileText)
		{
			// Only the \n is split on; a trailing \r is removed later by Trim. Only entries left
			// empty by consecutive \n are dropped.
			var lines = worldFileText.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			LoadFromLines(lines);
		}

		public void LoadFromLines(string[] lines)
		{
			// Fewer than six lines throws IndexOutOfRangeException; any extra lines are ignored.
			horizontalResolution = ConvertHelper.ToDouble(lines[0].Trim());
			rotationRow = ConvertHelper.ToDouble(lines[1].Trim());
			rotationColumn = ConvertHelper.ToDouble(lines[2].Trim());
			verticalResolution = ConvertHelper.ToDouble(lines[3].Trim());
			upperLeftX = ConvertHelper.ToDouble(lines[4].Trim());
			upperLeftY = ConvertHelper.ToDouble(lines[5].Trim());
		}

		/// <summary>
		/// This reverses the extent constructor: origin (0.25, 49.75), resolution 0.5 and a 200x100
		/// image give X 0..100 and Y 0..50.
		/// </summary>
		public GeoRectangle GetWorldExtent(double imageWidth, double imageHeight)
		{
			double width = horizontalResolution * imageWidth;
			double height = Math.Abs(verticalResolution) * imageHeight;
			double xMin = upperLeftX - horizontalResolution / 2;    // MIN X CENTER DEL PIXEL!
			double yMax = upperLeftY + Math.Abs(verticalResolution / 2);    // MAX Y CENTER DEL PIXEL!

			return new GeoRectangle(xMin, xMin + width, yMax - height, yMax);
		}

		public static string GetWorldFilePath(string imagePath)
		{
			var extension = Path.GetExtension(imagePath);
			// Takes the characters at positions 1 and 3 of the extension and adds 'w': .tif gives
			// .tfw, .jpg gives .jgw and .jpeg gives .jew. An extension shorter than four
			// characters, counting the dot, throws.
			extension = "." + extension[1] + extension[3] + "w";
			return Path.ChangeExtension(imagePath, extension);
		}

		public double HorizontalResolution { get { return horizontalResolution; } }

		public double RotationRow { get { return rotationRow; } }

		public double RotationColumn { get { return rotationColumn; } }

		public double VerticalResolution { get { return verticalResolution; } }

		public double UpperLeftX { get { return upperLeftX; } }

		public double UpperLeftY { get { return upperLeftY; } }
	}

}
