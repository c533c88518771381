// Stand-in for the parts of the map library that the map core's sources and printing call:
// the projection a feature source is given, feature ids a source leaves out, the event raised
// after a committed transaction, rectangle intersection, a feature copy with or without its
// columns, and the printer canvas (it draws on a page-sized bitmap and sends that to the
// PrintDocument it is handed; no printer driver is rebuilt).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>Turns shapes from one coordinate system into another (the base of the projections).</summary>
    [Serializable]
    public abstract class Projection
    {
    }

    public class CommittedTransactionEventArgs : EventArgs
    {
        public CommittedTransactionEventArgs(TransactionBuffer transactionBuffer, TransactionResult transactionResult)
        {
            TransactionBuffer = transactionBuffer;
            TransactionResult = transactionResult;
        }

        public TransactionBuffer TransactionBuffer { get; private set; }
        public TransactionResult TransactionResult { get; private set; }
    }

    public abstract partial class FeatureSource
    {
        private readonly Collection<string> featureIdsToExclude = new Collection<string>();

        /// <summary>The projection the source's features are given in (held; applied by its owner).</summary>
        public Projection Projection { get; set; }

        /// <summary>Ids of features that the source's queries leave out.</summary>
        public Collection<string> FeatureIdsToExclude { get { return featureIdsToExclude; } }

        /// <summary>Raised after CommitTransaction has applied the edits.</summary>
        public event EventHandler<CommittedTransactionEventArgs> CommittedTransaction;

        protected virtual void OnCommittedTransaction(CommittedTransactionEventArgs e)
        {
            CommittedTransaction?.Invoke(this, e);
        }
    }

    public partial class Feature
    {
        /// <summary>A deep copy, with all its column values or none.</summary>
        public Feature CloneDeep(ReturningColumnsType returningColumnsType)
        {
            return returningColumnsType == ReturningColumnsType.AllColumns ? CloneDeep() : CloneWithColumns(new string[0]);
        }
    }

    public partial class RectangleShape
    {
        /// <summary>The rectangle that both rectangles cover; an empty one (0 x 0) where they do not meet.</summary>
        public RectangleShape GetIntersection(RectangleShape targetShape)
        {
            double minX = Math.Max(MinX, targetShape.MinX);
            double maxX = Math.Min(MaxX, targetShape.MaxX);
            double minY = Math.Max(MinY, targetShape.MinY);
            double maxY = Math.Min(MaxY, targetShape.MaxY);
            if (minX > maxX || minY > maxY)
                return new RectangleShape();
            return new RectangleShape(minX, maxY, maxX, minY);
        }
    }

    /// <summary>
    /// The canvas that prints: it draws on a bitmap the size of DrawingArea and, at EndDrawing,
    /// prints that bitmap into DrawingArea through the PrintDocument that BeginDrawing was given.
    /// </summary>
    public class PrinterGeoCanvas : GdiPlusGeoCanvas
    {
        private PrintDocument printDocument;
        private Bitmap pageImage;

        public Rectangle DrawingArea { get; set; }

        protected override void BeginDrawingCore(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit)
        {
            printDocument = nativeImage as PrintDocument;
            if (printDocument == null)
            {
                base.BeginDrawingCore(nativeImage, worldExtent, drawingMapUnit);
                return;
            }
            pageImage = new Bitmap(Math.Max(DrawingArea.Width, 1), Math.Max(DrawingArea.Height, 1));
            base.BeginDrawingCore(pageImage, worldExtent, drawingMapUnit);
        }

        protected override void EndDrawingCore()
        {
            base.EndDrawingCore();
            if (printDocument == null || pageImage == null) return;
            Bitmap image = pageImage;
            PrintPageEventHandler printPage = (sender, e) => e.Graphics.DrawImage(image, DrawingArea);
            printDocument.PrintPage += printPage;
            try
            {
                printDocument.Print();
            }
            finally
            {
                printDocument.PrintPage -= printPage;
                image.Dispose();
                pageImage = null;
            }
        }
    }
}
