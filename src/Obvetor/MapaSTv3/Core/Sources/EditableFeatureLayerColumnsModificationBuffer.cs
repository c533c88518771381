/*
 * Tracks column additions and removals on an editable feature layer so they can be committed to
 * its features or rolled back. The constructor attaches handlers to the layer's Columns list.
 * After BeginModifications, added and inserted columns go into AddBuffer, and removed or cleared
 * ones go into DeleteBuffer. CommitModifications then adds or removes the matching value in every
 * feature and raises Modifying and Modified. RollbackModifications undoes the column list changes
 * and the feature values without raising either event. Both empty the buffers and leave
 * modification mode.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class EditableFeatureLayerColumnsModificationBuffer : IModifiable
    {
        private readonly EditableFeatureLayerWrp editableFeatureLayer;
        private bool isInModificationMode;
        private bool suppressColumnsEvents;
        private readonly List<FeatureSourceColumn> addBuffer = new List<FeatureSourceColumn>();
        private readonly List<FeatureSourceColumn> deleteBuffer = new List<FeatureSourceColumn>();

        public EditableFeatureLayerColumnsModificationBuffer(EditableFeatureLayerWrp editableFeatureLayer)
        {
            this.editableFeatureLayer = editableFeatureLayer;

            this.editableFeatureLayer.Columns.ListChanging += Columns_ListChanging;
            this.editableFeatureLayer.Columns.ListChanged += Columns_ListChanged;
        }

        #region IModifiable Members

        public event EventHandler Modifying;
        public event EventHandler Modified;

        #endregion

        /// <summary>
        /// True from BeginModifications until the next commit or rollback; column changes are
        /// buffered only during that span.
        /// </summary>
        public bool IsInModificationMode
        {
            get { return isInModificationMode; }
        }

        /// <summary>
        /// Inverse of the suppression flag: setting IsActive to false makes both column handlers
        /// return at once, so changes are neither buffered nor checked.
        /// </summary>
        public bool IsActive
        {
            get { return !suppressColumnsEvents; }
            set { suppressColumnsEvents = !value; }
        }
        public bool HasModifiedColumns
        {
            get { return addBuffer.Any() || deleteBuffer.Any(); }
        }
        public List<FeatureSourceColumn> AddBuffer { get { return addBuffer; } }
        public List<FeatureSourceColumn> DeleteBuffer { get { return deleteBuffer; } }

        public void BeginModifications()
        {
            isInModificationMode = true;
        }
        /// <summary>
        /// Example: with AREA in AddBuffer, each feature that lacks an AREA value gets one set to
        /// an empty string, and each column in DeleteBuffer has its value removed from every
        /// feature that has it. Additions run before deletions, so a column both added and removed
        /// in one session ends up absent.
        /// </summary>
        public void CommitModifications()
        {
            OnModifying(System.EventArgs.Empty);

            // update featureSource
            foreach (var addedColumn in addBuffer)
            {
                foreach (var feature in editableFeatureLayer.FeatureSource.GetAllFeatures())
                {
                    if (!feature.ColumnValues.ContainsKey(addedColumn.ColumnName))
                    {
                        feature.ColumnValues.Add(addedColumn.ColumnName, string.Empty);
                    }
                }
            }
            foreach (var deletedColumn in deleteBuffer)
            {
                foreach (var feature in editableFeatureLayer.FeatureSource.GetAllFeatures())
                {
                    if (feature.ColumnValues.ContainsKey(deletedColumn.ColumnName))
                    {
                        feature.ColumnValues.Remove(deletedColumn.ColumnName);
                    }
                }
            }

            addBuffer.Clear();
            deleteBuffer.Clear();

            isInModificationMode = false;

            OnModified(System.EventArgs.Empty);
        }
        public void RollbackModifications()
        {
            // Suppression keeps the Columns edits below from being buffered again or moving the
            // display column.
            suppressColumnsEvents = true;

            // update columns
            foreach (var addedColumn in addBuffer)
            {
                editableFeatureLayer.Columns.Remove(addedColumn);

                // update featureSource
                foreach (var feature in editableFeatureLayer.FeatureSource.GetAllFeatures())
                {
                    if (feature.ColumnValues.ContainsKey(addedColumn.ColumnName))
                    {
                        feature.ColumnValues.Remove(addedColumn.ColumnName);
                    }
                }
            }
            foreach (var deletedColumn in deleteBuffer)
            {
                editableFeatureLayer.Columns.Add(deletedColumn);

                // update featureSource
                foreach (var feature in editableFeatureLayer.FeatureSource.GetAllFeatures())
                {
                    if (!feature.ColumnValues.ContainsKey(deletedColumn.ColumnName))
                    {
                        // Until commit, the feature values of deleted columns are left as they
                        // were, so they survive. Only features lacking the key get an empty
                        // string.
                        feature.ColumnValues.Add(deletedColumn.ColumnName, string.Empty);
                    }
                }
            }

            suppressColumnsEvents = false;

            addBuffer.Clear();
            deleteBuffer.Clear();

            isInModificationMode = false;
        }

        #region event-invoking methods

        protected virtual void OnModifying(System.EventArgs args)
        {
            if (Modifying != null)
            {
                Modifying.Invoke(this, args);
            }
        }
        protected virtual void OnModified(System.EventArgs args)
        {
            if (Modified != null)
            {
                Modified.Invoke(this, args);
            }
        }
        #endregion

        #region event handlers

        private void Columns_ListChanging(object sender, GeoListChangingEventArgs<FeatureSourceColumn> args)
        {
            if (suppressColumnsEvents)
            {
                return;
            }

            switch (args.Action)
            {
                case GeoListAction.Add:
                case GeoListAction.Insert:
                case GeoListAction.Clear:

                    break;
                case GeoListAction.Remove:

                    // Removals of any column named ID are reported back through CancelledItems;
                    // the other actions pass unchanged.
                    var cancelledItems = args.Items.Where(item => item.ColumnName == "ID");
                    args.CancelledItems.AddRange(cancelledItems);

                    break;
            }
        }
        private void Columns_ListChanged(object sender, GeoListChangedEventArgs<FeatureSourceColumn> args)
        {
            if (suppressColumnsEvents)
            {
                return;
            }

            switch (args.Action)
            {
                case GeoListAction.Add:

                    // Outside modification mode, adds and inserts are not recorded, so commit and
                    // rollback leave them alone.
                    if (isInModificationMode)
                    {
                        addBuffer.AddRange(args.Items);
                    }

                    break;

                case GeoListAction.Insert:

                    if (isInModificationMode)
                    {
                        addBuffer.AddRange(args.Items);
                    }

                    break;

                case GeoListAction.Remove:

                    if (isInModificationMode)
                    {
                        deleteBuffer.AddRange(args.Items);
                    }
                    // If the removed columns include the display column, the first remaining
                    // column becomes the display column.
                    if (args.Items.Any(item => item.ColumnName == editableFeatureLayer.FeatureSource.DisplayColumn))
                    {
                        editableFeatureLayer.FeatureSource.DisplayColumn = editableFeatureLayer.Columns.First().ColumnName;
                    }

                    break;

                case GeoListAction.Clear:

                    if (isInModificationMode)
                    {
                        deleteBuffer.AddRange(args.Items);
                    }

                    // After a clear no column is left, so the display column is reset to an empty
                    // string.
                    editableFeatureLayer.FeatureSource.DisplayColumn = string.Empty;

                    break;
            }
        }

        #endregion
    }
}
