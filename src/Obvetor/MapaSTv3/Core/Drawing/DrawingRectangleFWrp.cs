/*
 * Wraps a ThinkGeo DrawingRectangleF so it can be saved to and restored from an XElement, and
 * exposes its centre and size as read-only floats. Writing adds the type, the assembly and four
 * number elements as children. Reading pulls the four numbers back and replaces the wrapped
 * rectangle through a private setter, which calls a virtual change hook only when the value
 * differs. Equality, hashing and the == and != operators all defer to the inner rectangle, so two
 * wrappers holding equal rectangles compare equal. Instances come from the public default
 * constructor or from FromDrawingRectangleF, and the explicit cast hands the inner rectangle back.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;
using System.IO;
using Obvetor.Geo.Common.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    /// <summary>
    /// XML-serialisable wrapper around a DrawingRectangleF, stored by centre and size.
    /// </summary>
    public class DrawingRectangleFWrp : IXmlSerializable
    {
        #region Fields

        private DrawingRectangleF drawingRectangleCore;

        #endregion

        #region Constructors

        public DrawingRectangleFWrp()
            : this(new DrawingRectangleF())
        {
        }

        /// <summary>
        /// Internal, so code outside the assembly wraps an existing rectangle through
        /// FromDrawingRectangleF instead.
        /// </summary>
        internal DrawingRectangleFWrp(DrawingRectangleF drawingRectangle)
        {
            this.DrawingRectangleCore = drawingRectangle;
        }

        #endregion

        #region Properties

        protected DrawingRectangleF DrawingRectangleCore
        {
            get { return drawingRectangleCore; }
            private set
            {
                // OnDrawingRectangleCoreChanged fires only when the new value differs, including
                // the call made from the constructor.
                if (this.drawingRectangleCore != value)
                {
                    this.drawingRectangleCore = value;
                    // Because the constructor assigns through this setter, a derived override of
                    // the hook can run before the derived constructor body has run.
                    OnDrawingRectangleCoreChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// These read the field on every call, so after ReadXml they report the newly read
        /// rectangle.
        /// </summary>
        public float CenterX { get { return drawingRectangleCore.CenterX; } }
        public float CenterY { get { return drawingRectangleCore.CenterY; } }
        public float Width { get { return drawingRectangleCore.Width; } }
        public float Height { get { return drawingRectangleCore.Height; } }

        #endregion

        #region Methods

        public override bool Equals(object obj)
        {
            // Another wrapper is unwrapped so that its inner rectangle is compared.
            DrawingRectangleFWrp other = obj as DrawingRectangleFWrp;
            // Any other argument, including a bare DrawingRectangleF, goes unchanged to the inner
            // rectangle's Equals.
            if (!ReferenceEquals(other, null)) obj = other.drawingRectangleCore;
            return drawingRectangleCore.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashing the inner rectangle keeps wrappers that Equals treats as equal in the same
            // hash bucket.
            return drawingRectangleCore.GetHashCode();
        }

        #endregion

        #region IXmlWritable Methods

        public void WriteXml(XElement xmlElement)
        {
            // Children are appended to whatever the element already holds, so writing twice into
            // one element leaves duplicates, and ReadXml then uses the first element of each name.
            this.WriteXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            // The type name and assembly file name are written for the reader, which does not use
            // them to build the rectangle.
            xmlElement.Add(new XElement("coreType", drawingRectangleCore.GetType()));
            // Assembly.Location is a full path, and GetFileName keeps only the file name and drops
            // the directories.
            String dllName = Path.GetFileName(drawingRectangleCore.GetType().Assembly.Location);
            xmlElement.Add(new XElement("coreAssembly", dllName));

            // Values go through ConvertHelper both ways, so writing and reading share one number
            // format.
            xmlElement.Add(new XElement("centerX", ConvertHelper.ToString(this.CenterX)));
            xmlElement.Add(new XElement("centerY", ConvertHelper.ToString(this.CenterY)));
            xmlElement.Add(new XElement("width", ConvertHelper.ToString(this.Width)));
            xmlElement.Add(new XElement("height", ConvertHelper.ToString(this.Height)));
        }

        #endregion

        #region IXmlReadable Methods

        public void ReadXml(XElement xmlElement)
        {
            this.ReadXmlCore(xmlElement);
        }

        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            //Wyciągamy Obiekt / Biblioteka
            xmlElement.Element("coreType").Value.ToString();

            var dllName = xmlElement.Element("coreAssembly").Value.ToString();
            Path.Combine(GeoFramework.ApplicationInfo.StartupPath, dllName);

            // A missing element throws a NullReferenceException, and bad text fails in
            // ConvertHelper.
            Single centerX = ConvertHelper.ToSingle(xmlElement.Element("centerX").Value);
            Single centerY = ConvertHelper.ToSingle(xmlElement.Element("centerY").Value);
            Single width = ConvertHelper.ToSingle(xmlElement.Element("width").Value);
            Single height = ConvertHelper.ToSingle(xmlElement.Element("height").Value);

            // Arguments follow the order centre X, centre Y, width, height. For 10, 20, 4 and 2
            // the rectangle is centred at (10, 20) and spans 8 to 12 horizontally and 19 to 21
            // vertically.
            this.DrawingRectangleCore = new DrawingRectangleF(centerX, centerY, width, height);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Does nothing here, and derived classes override it to react when the wrapped rectangle
        /// is replaced.
        /// </summary>
        protected virtual void OnDrawingRectangleCoreChanged(EventArgs args)
        {
        }

        public static DrawingRectangleFWrp FromDrawingRectangleF(DrawingRectangleF drawingRect)
        {
            return new DrawingRectangleFWrp(drawingRect);
        }

        #endregion

        #region Instance Operators

        public static explicit operator DrawingRectangleF(DrawingRectangleFWrp drawingRect)
        {
            // The argument must not be null, because a null wrapper throws NullReferenceException
            // here.
            return drawingRect.drawingRectangleCore;
        }

        /// <summary>
        /// Both operators compare the inner rectangles; a null operand equals only null.
        /// </summary>
        public static bool operator !=(DrawingRectangleFWrp rectangleF1, DrawingRectangleFWrp rectangleF2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(rectangleF1 == rectangleF2);
        }

        public static bool operator ==(DrawingRectangleFWrp rectangleF1, DrawingRectangleFWrp rectangleF2)
        {
            // ReferenceEquals is used because == on the operands would call this operator again.
            if (ReferenceEquals(rectangleF1, null) || ReferenceEquals(rectangleF2, null)) return ReferenceEquals(rectangleF1, rectangleF2);
            return rectangleF1.drawingRectangleCore == rectangleF2.drawingRectangleCore;
        }

        #endregion
    }
}
