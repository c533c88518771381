/*
 * Keeps a raster image as PNG-encoded bytes together with its pixel size and an optional file
 * path, so instances can be held without keeping GDI+ bitmaps alive. Bytes arrive from a Bitmap
 * passed to the constructor or the Image setter, from Open reading Path, or from FromBytes and
 * FromString. Every read of Image decodes a new Bitmap that the caller must dispose. Split cuts
 * the decoded image into a grid of tile instances, and Combine draws such a grid back into one
 * image at half scale. Close and Dispose drop the bytes but keep path and size, so Open can reload
 * a closed instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common
{
    public class GeoBitmap : ICloneableDeep<GeoBitmap>, IDisposable
    {
        #region Private Fields ---------------------------------------------------------

        /// <summary>
        /// Source file, and the target for SaveToFile(ImageFormat); it is set by the path
        /// constructor or the Path property and read by Open and IsFileExist.
        /// </summary>
        private string path;
        /// <summary>
        /// PNG encoding of the image, or null while not open; IsOpen, ByteSize and Image all key
        /// off it.
        /// </summary>
        private byte[] imageBytes;
        /// <summary>
        /// Pixel size recorded when bytes are stored, or given directly. Close does not clear it,
        /// so PeekSize still answers after the bytes are dropped.
        /// </summary>
        private Size size;
        private bool isDisposed;

        #endregion


        #region Constructors/Destructor ------------------------------------------------

        /// <summary>
        /// With dispose true the caller hands over ownership, and the bitmap is disposed once it is
        /// encoded. With a null image the instance stays empty: not open, and with an empty size.
        /// </summary>
        public GeoBitmap(Bitmap image, bool dispose)
        {
            if (image != null)
            {
                size = image.Size;
                imageBytes = BitmapToArray(image);

                if (dispose)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Only records the path; nothing is read and size stays empty until Open is called.
        /// </summary>
        public GeoBitmap(string path)
        {
            this.path = path;
        }

        public GeoBitmap(int width, int height)
            : this(new Size(width, height))
        {
        }

        /// <summary>
        /// Records a size without image data, as Split does for tiles of an image that is not open.
        /// </summary>
        public GeoBitmap(Size size)
        {
            this.size = size;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        public String Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Each get decodes the stored bytes into a new Bitmap owned by the caller, or returns null
        /// when not open. The set re-encodes the given bitmap to PNG and takes its size, while null
        /// clears both.
        /// </summary>
        public Bitmap Image
        {
            get
            {
                if (imageBytes != null)
                {
                    using (var stream = new MemoryStream(imageBytes))
                    using (var decoded = new Bitmap(stream))
                    {
                        // GDI+ needs the source stream alive for the life of a bitmap read from
                        // it, so the decoded image is copied into a Bitmap that does not depend on
                        // the stream before both are disposed.
                        var bitmap = new Bitmap(decoded);
                        stream.Close();
                        return bitmap;
                    }
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    size = value.Size;
                    imageBytes = BitmapToArray(value);
                }
                else
                {
                    size = new Size();
                    imageBytes = null;
                }
            }
        }

        /// <summary>
        /// Setting this only changes the recorded size; the stored image is neither resized nor
        /// re-encoded.
        /// </summary>
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        public Boolean IsOpen
        {
            get { return imageBytes != null; }
        }

        public Boolean IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Length in bytes of the PNG encoding, or 0 when not open.
        /// </summary>
        public Int32 ByteSize
        {
            get { return imageBytes != null ? imageBytes.Length : 0; }
        }

        #endregion


        #region Static Methods ---------------------------------------------------------

        /// <summary>
        /// Maps the five listed formats to extensions; any other format, such as Emf or Icon, falls
        /// back to ".bmp".
        /// </summary>
        public static string GetFileExtension(ImageFormat imageFormat)
        {
            if (imageFormat == ImageFormat.Bmp)
            {
                return ".bmp";
            }
            else if (imageFormat == ImageFormat.Gif)
            {
                return ".gif";
            }
            else if (imageFormat == ImageFormat.Jpeg)
            {
                return ".jpg";
            }
            else if (imageFormat == ImageFormat.Png)
            {
                return ".png";
            }
            else if (imageFormat == ImageFormat.Tiff)
            {
                return ".tif";
            }

            return ".bmp";
        }

        /// <summary>
        /// Every cell must be open, since each one is decoded and drawn. The result's width is the
        /// sum of half the widths of the first row's cells, and its height is the sum of half the
        /// heights of the first column's cells; a 1-pixel side stays 1. For a 2x2 grid of 256x256
        /// tiles, each tile is drawn at 128x128 and the result is 256x256.
        /// </summary>
        public static GeoBitmap Combine(GeoBitmap[,] bitmapArray)
        {
            int rowsCount = bitmapArray.GetUpperBound(0) + 1;
            int colsCount = bitmapArray.GetUpperBound(1) + 1;

            int width = 0;
            int height = 0;

            for (int col = 0; col < colsCount; col++)
            {
                var size = bitmapArray[0, col].size;
                width += size.Width == 1 ? 1 : size.Width / 2;
            }

            for (int row = 0; row < rowsCount; row++)
            {
                var size = bitmapArray[row, 0].size;
                height += size.Height == 1 ? 1 : size.Height / 2;
            }

            Bitmap combinedImage = new Bitmap(width, height);

            using (var graphics = Graphics.FromImage(combinedImage))
            {
                int xOffset = 0;
                int yOffset = 0;

                for (int row = 0; row < rowsCount; row++)
                {
                    int currentHeight = 0;

                    for (int col = 0; col < colsCount; col++)
                    {
                        // Image returns a new decoded Bitmap on each call, so the using disposes
                        // it after drawing.
                        using (var image = bitmapArray[row, col].Image)
                        {
                            graphics.DrawImage(image, xOffset, yOffset,
                                image.Width == 1 ? 1 : image.Width / 2,
                                image.Height == 1 ? 1 : image.Height / 2);

                            // The next column starts half this cell's width to the right, and the
                            // row's height step is taken from its last cell.
                            xOffset += image.Width / 2;
                            currentHeight = image.Height;
                        }
                    }

                    // Each new row restarts at the left edge and moves down by half the height of
                    // the previous row's last cell.
                    xOffset = 0;
                    yOffset += currentHeight / 2;
                }
            }

            // The constructor encodes the combined bitmap and then disposes it, so the result
            // holds only bytes.
            return new GeoBitmap(combinedImage, true);
        }

        #endregion


        #region Public Methods ---------------------------------------------------------

        /// <summary>
        /// Determines whether file exists at <see cref="Path"/>.
        /// </summary>
        public Boolean IsFileExist()
        {
            return !String.IsNullOrEmpty(path) && File.Exists(path);
        }

        /// <summary>
        /// Does nothing when already open. Otherwise Path must name a readable image. The temporary
        /// Bitmap is disposed right after encoding, which releases the file that GDI+ keeps locked
        /// while a Bitmap built from a path is alive.
        /// </summary>
        public void Open()
        {
            if (imageBytes == null)
            {
                using (Bitmap temp = new Bitmap(path))
                {
                    size = temp.Size;
                    imageBytes = BitmapToArray(temp);
                }
            }
        }

        /// <summary>
        /// Drops only the bytes; path and size stay, so Open can reload from Path.
        /// </summary>
        public void Close()
        {
            if (imageBytes != null)
            {
                imageBytes = null;
            }
        }

        /// <summary>
        /// Returns the recorded size without decoding anything. For an instance built from a path,
        /// this stays empty until Open has run.
        /// </summary>
        public Size PeekSize()
        {
            Size? peekSize = size;
            return peekSize.Value;
        }

        /// <summary>
        /// Tiles are laid out row by row from the top-left, and the last row and column are clipped
        /// to what remains. For a 1000x600 image and 256x256 tiles there are 3 rows and 4 columns;
        /// the last column is 232 wide and the last row 88 high. When not open, the recorded size
        /// drives the grid, and each tile gets a size but no image.
        /// </summary>
        public GeoBitmapArray Split(Size tileSize)
        {
            using (Bitmap bitmap = Image)
            {
                int imageHeight = (bitmap != null) ? bitmap.Height : size.Height;
                int imageWidth = (bitmap != null) ? bitmap.Width : size.Width;

                int rowsCount = (int)Math.Ceiling((Double)imageHeight / tileSize.Height);
                int colsCount = (int)Math.Ceiling((Double)imageWidth / tileSize.Width);

                GeoBitmapArray bitmapArray = new GeoBitmapArray(rowsCount, colsCount);

                for (int row = 0; row < rowsCount; row++)
                {
                    int offsetY = row * tileSize.Height;
                    int heightRemaining = imageHeight - offsetY;
                    int tileHeight = Math.Min(tileSize.Height, heightRemaining);

                    for (int col = 0; col < colsCount; col++)
                    {
                        int offsetX = col * tileSize.Width;
                        int widthRemaining = imageWidth - offsetX;
                        int tileWidth = Math.Min(tileSize.Width, widthRemaining);

                        bitmapArray[row, col] = new GeoBitmap(new Size(tileWidth, tileHeight));
                        if (bitmap != null)
                        {
                            // Each tile is drawn into its own bitmap and stored through the Image
                            // setter, which encodes it, so the temporary bitmap can be disposed
                            // here.
                            using (Bitmap tileBitmap = new Bitmap(tileWidth, tileHeight))
                            {
                                using (Graphics graphics = Graphics.FromImage(tileBitmap))
                                {
                                    var sourceRectangle = new Rectangle(offsetX, offsetY, tileWidth, tileHeight);
                                    var targetRectangle = new Rectangle(0, 0, tileWidth, tileHeight);

                                    graphics.DrawImage(bitmap, targetRectangle,
                                        sourceRectangle, GraphicsUnit.Pixel);
                                }
                                bitmapArray[row, col].Image = tileBitmap;
                            }
                        }
                    }
                }

                return bitmapArray;
            }
        }

        /// <summary>
        /// Needs the instance open and Path set. The decoded image is written in the given format
        /// and then disposed.
        /// </summary>
        public void SaveToFile(ImageFormat imageFormat)
        {
            using (Bitmap image = Image)
            {
                image.Save(path, imageFormat);
            }
        }

        public void SaveToFile(String path, ImageFormat imageFormat)
        {
            using (Bitmap image = Image)
            {
                image.Save(path, imageFormat);
            }
        }

        /// <summary>
        /// The stream is rewound to position 0 so the caller can read it from the start; the caller
        /// owns it and must dispose it.
        /// </summary>
        public MemoryStream ToMemoryStream(ImageFormat imageFormat)
        {
            using (Bitmap image = Image)
            {
                MemoryStream stream = new MemoryStream();
                image.Save(stream, imageFormat);
                stream.Seek(0, SeekOrigin.Begin);
                return stream;
            }
        }

        /// <summary>
        /// Returns a copy of the stored PNG bytes, so changing the result leaves this instance
        /// untouched. When not open, Clone is called on null and throws NullReferenceException.
        /// </summary>
        public Byte[] ToBytes(ImageFormat imageFormat)
        {
            return (Byte[])imageBytes.Clone();
        }

        /// <summary>
        /// Writes the stored bytes as uppercase hex after "0x", with the dashes from
        /// BitConverter.ToString removed; bytes 0x1F and 0xA0 give "0x1FA0".
        /// </summary>
        public string ToString(ImageFormat imageFormat)
        {
            var value = BitConverter.ToString(imageBytes).Replace("-", String.Empty);
            return String.Concat("0x", value);
        }

        /// <summary>
        /// A bitmap read from a stream needs that stream alive, so the constructor encodes it to
        /// PNG and disposes it before the stream closes.
        /// </summary>
        public static GeoBitmap FromBytes(Byte[] byteArray)
        {
            using (var stream = new MemoryStream(byteArray))
            {
                var bitmap = new Bitmap(stream);
                var geoBitmap = new GeoBitmap(bitmap, true);
                stream.Close();
                return geoBitmap;
            }
        }

        /// <summary>
        /// The text is turned into bytes by ConvertHelper.ToByteArray, and those bytes are decoded
        /// as an image through FromBytes.
        /// </summary>
        public static GeoBitmap FromString(string text)
        {
            var byteArray = ConvertHelper.ToByteArray(text);
            return GeoBitmap.FromBytes(byteArray);
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation --------------------------------

        /// <summary>
        /// MemberwiseClone copies path, size and the disposed flag. The byte array is cloned so the
        /// two instances never share one buffer.
        /// </summary>
        public virtual GeoBitmap CloneDeep()
        {
            var clonedBitmap = MemberwiseClone() as GeoBitmap;

            if (imageBytes != null)
            {
                clonedBitmap.imageBytes = imageBytes.Clone() as byte[];
            }

            return clonedBitmap;
        }

        #endregion
        
        #region IDisposable Implementation ---------------------------------------------
        
        /// <summary>
        /// isDisposed is set in finally, so a later Dispose call does not retry a DisposeCore that
        /// failed.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                try
                {
                    DisposeCore();
                }
                finally
                {
                    isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Releases the image bytes through Close; an override that adds cleanup should still call
        /// this.
        /// </summary>
        protected virtual void DisposeCore()
        {
            Close();
        }

        #endregion

        #region Private Implementation -------------------------------------------------
        
        /// <summary>
        /// Every stored image passes through here, so PNG, a lossless format, is the single
        /// internal encoding whatever the source format was.
        /// </summary>
        private byte[] BitmapToArray(Bitmap image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Seek(0, SeekOrigin.Begin);

                byte[] buffer = stream.ToArray();
                stream.Close();

                return buffer;
            }
        }

        #endregion
    }
}
