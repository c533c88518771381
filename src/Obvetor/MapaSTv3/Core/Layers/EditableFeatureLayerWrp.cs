/*
 * Gives a layer whose column set can be edited at run time and saved to and loaded from XML. The
 * constructor starts the layer with one string ID column and no shapes, then swaps in an
 * EditableFeatureSourceWrp around the inner in-memory source. It also sets up a columns
 * modification buffer. The buffer's Modified event is forwarded to the layer's own OnModified, so
 * column edits mark the whole layer as modified. XML output appends a "columns" element and then a
 * "features" element after the base content, and reading rebuilds them in that same order.
 */
using System;
using System.Xml.Linq;

using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Sources;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    /// <summary>
    /// In-memory layer whose FeatureSource property hands out the editable wrapper rather than the
    /// base source type.
    /// </summary>
    public class EditableFeatureLayerWrp : InMemoryFeatureLayerWrp
    {
        #region constants

        /// <summary>
        /// Name of the single column the constructor creates, a string column of length 40.
        /// </summary>
        public const string ID_COLUMN_NAME = "ID";

        #endregion constants

        #region fields

        private EditableFeatureLayerColumnsModificationBuffer columnsModificationBuffer = null;

        #endregion fields

        /// <summary>
        /// The base receives exactly one column (ID, "string", 40) and an empty shape array, so a
        /// new layer has no features.
        /// </summary>
        public EditableFeatureLayerWrp()
            : base(new FeatureSourceColumn[] { new FeatureSourceColumn(ID_COLUMN_NAME, "string", 40) },
                new BaseShape[] { })
        {
            // Ustawiam domyślne źródło danych na takie które uwzględnia zmiany w kolumnach
            base.FeatureSource = new EditableFeatureSourceWrp(((InMemoryFeatureLayer)base.LayerCore).FeatureSource as InMemoryFeatureSource, this);

            // The buffer is handed this layer so it can work on the layer's columns; its Modified
            // event is routed through ColumnsModificationBuffer_Modified.
            columnsModificationBuffer = new EditableFeatureLayerColumnsModificationBuffer(this);
            columnsModificationBuffer.Modified += new EventHandler(ColumnsModificationBuffer_Modified);
        }

        #region properties

        /// <summary>
        /// Hides the base property with the editable type; the getter uses "as", so it yields null
        /// if the base source is not an EditableFeatureSourceWrp.
        /// </summary>
        public new EditableFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as EditableFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        /// <summary>
        /// Enables adding, removing and rename operations on the feature columns and tracking those operation in the buffer.
        /// </summary>
        public EditableFeatureLayerColumnsModificationBuffer ColumnsModificationBuffer
        {
            get { return this.columnsModificationBuffer; }
        }

        #endregion properties

        /// <summary>
        /// Writes one "column" element per entry in Columns and one "feature" element per feature
        /// returned by GetAllFeatures, each filled by XmlSerializationHelperEx.
        /// </summary>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            var xColumns = new XElement("columns");
            foreach (var item in this.Columns)
            {
                var xColumn = new XElement("column");
                XmlSerializationHelperEx.WriteXml(xColumn, item);
                xColumns.Add(xColumn);
            }
            xmlElement.Add(xColumns);
            
            var xFeatures = new XElement("features");
            foreach (var item in this.FeatureSource.GetAllFeatures())
            {
                var xFeature = new XElement("feature");
                XmlSerializationHelperEx.WriteXml(xFeature, item);
                xFeatures.Add(xFeature);
            }
            xmlElement.Add(xFeatures);
        }

        /// <summary>
        /// Expects both "columns" and "features" child elements, since neither lookup is checked
        /// before use. Existing columns and features are cleared, so the XML fully replaces the
        /// layer's content rather than adding to it.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            // The layer is opened first because its columns and feature source are changed
            // directly below.
            if (!IsOpen)
                Open();

            // Setup columns
            columnsModificationBuffer.IsActive = false;
            // The buffer is switched off while the column list is cleared and rebuilt, so this
            // restore is not tracked as a column edit; it is switched back on afterwards.
            var xColumns = xmlElement.Element("columns");
            this.Columns.Clear();
            foreach (var item in xColumns.Elements("column"))
            {
                FeatureSourceColumn column;
                XmlSerializationHelperEx.ReadXml(item, out column);
                this.Columns.Add(column);
            }
            columnsModificationBuffer.IsActive = true;

            // Setup features
            this.FeatureSource.ClearFeatures();
            // Features are loaded only after the columns are in place, and existing features are
            // removed first, so reading twice does not duplicate them.
            var xFeatues = xmlElement.Element("features");
            foreach (var item in xFeatues.Elements("feature"))
            {
                Feature feature;
                XmlSerializationHelperEx.ReadXml(item, out feature);
                this.FeatureSource.AddFeature(feature);
            }
        }

        #region event handlers

        /// <summary>
        /// Passes the same EventArgs on, so layer-level Modified listeners also learn of column
        /// changes.
        /// </summary>
        private void ColumnsModificationBuffer_Modified(Object sender, EventArgs e)
        {
            OnModified(e);
        }
        #endregion event handlers
    }
}
