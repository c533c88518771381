/*
 * Wraps a ThinkGeo FeatureSource together with a FeatureBuffer built on the same source, the layer
 * that owns it, and a display column used for search and labels. Reads of whole features go to the
 * buffer while it is enabled and to the source otherwise. Spatial queries and counts always go
 * straight to the source. Each write requires the source to be open and runs in a source
 * transaction inside an overridable *Core method. The buffer is then updated and FeaturesModified
 * is raised. Projection and display-column changes are bracketed by Modifying and Modified. Open
 * must precede writes; Close empties the buffer, and Dispose closes the source and drops both
 * references.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Search;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class FeatureSourceWrp : ISearchable, IModifiable, IDisposable
    {
        private FeatureSource featureSourceCore;
        private FeatureLayerWrp featureLayer;
        /// <summary>
        /// Built once in the constructor over the same source, so the buffer and the source
        /// describe one set of features.
        /// </summary>
        private FeatureBuffer featureBuffer;
        private string displayColumn;
        private bool isDisposed;

        /// <summary>
        /// Exposed through SyncRoot so that callers can lock on one object while working with this
        /// source.
        /// </summary>
        private object syncRoot = new object();

        #region Public overridable methods

        /// <summary>
        /// CheckIsOpen goes through this property, so an override changes which write calls are
        /// allowed.
        /// </summary>
        public virtual bool IsOpen
        {
            get { return featureSourceCore.IsOpen; }
        }

        #endregion

        public FeatureSourceWrp(FeatureSource featureSource, FeatureLayerWrp featureLayer)
        {
            this.featureSourceCore = featureSource;
            this.featureLayer = featureLayer;
            this.featureBuffer = new FeatureBuffer(featureSource);
        }

        public event EventHandler<FeaturesModifiedEventArgs> FeaturesModified;

        public event EventHandler Modifying;

        public event EventHandler Modified;

        public FeatureLayerWrp FeatureLayer
        {
            get { return featureLayer; }
        }

        public ThinkGeo.MapSuite.Core.Projection Projection
        {
            get { return featureSourceCore.Projection; }
            // Reassigning the current projection raises no events. A real change is announced by
            // Modifying before the assignment and Modified after it.
            set
            {
                if (featureSourceCore.Projection != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    featureSourceCore.Projection = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public string DisplayColumn
        {
            get { return this.displayColumn; }
            // On a real change, every TextStyleWrp in every custom zoom level of the owning layer
            // is reset to label by this single column. Any other text columns those styles held
            // are lost. The checks on the layer, its zoom level set and its custom zoom levels let
            // a source with no layer still store the value; zoom levels without custom styles are
            // skipped.
            set
            {
                if (displayColumn != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.displayColumn = value;

                    if (this.featureLayer != null && this.featureLayer.ZoomLevelSet != null && this.featureLayer.ZoomLevelSet.CustomZoomLevels != null)
                    {
                        foreach (var zoomLevel in this.featureLayer.ZoomLevelSet.CustomZoomLevels.Where(z => z.CustomStyles != null))
                            foreach (var textStyle in zoomLevel.CustomStyles.OfType<TextStyleWrp>())
                            {
                                textStyle.TextColumnsNames.Clear();
                                textStyle.TextColumnsNames.Add(displayColumn);
                            }
                    }

                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// While this is true, GetAllFeatures, GetAllVisibleFeatures, GetFeatureById and
        /// GetFeaturesByIds answer from the buffer instead of querying the source.
        /// </summary>
        public bool FeatureBufferEnabled
        {
            get { return featureBuffer.Enabled; }
            set { featureBuffer.Enabled = value; }
        }

        protected FeatureSource FeatureSourceCore
        {
            get { return this.featureSourceCore; }
        }

        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        /// <summary>
        /// This is the underlying source's own collection, not a copy. GetAllVisibleFeatures
        /// filters by it, so edits made through this property change what that method returns.
        /// </summary>
        public Collection<string> FeatureIdsToExclude 
        { get { return this.FeatureSourceCore.FeatureIdsToExclude; } }

        /// <summary>
        /// Gives callers the wrapped ThinkGeo source. After Dispose, DisposeCore has set that
        /// reference to null.
        /// </summary>
        public static explicit operator FeatureSource(FeatureSourceWrp featureSource)
        {
            return featureSource.featureSourceCore;
        }

        /// <summary>
        /// The source is opened before the OpenCore hook runs, so overrides can already query it.
        /// </summary>
        public void Open()
        {
            featureSourceCore.Open();
            this.OpenCore();
        }

        protected virtual void OpenCore()
        {
        }

        /// <summary>
        /// This runs in the reverse order of Open. The hook, which by default empties the buffer,
        /// runs while the source is still open, and only then is the source closed.
        /// </summary>
        public void Close()
        {
            this.CloseCore();
            featureSourceCore.Close();
        }

        /// <summary>
        /// An override that does not call the base keeps the buffered features after Close.
        /// </summary>
        protected virtual void CloseCore()
        {
            featureBuffer.Clear();
        }

        protected void CheckIsOpen()
        {
            if (!this.IsOpen)
                throw new InvalidOperationException("Źródło warstwy nie zostało otwarte.");
        }

        public Collection<FeatureSourceColumn> GetColumns()
        {
            return featureSourceCore.GetColumns();
        }

        public bool HasColumn(string columnName)
        {
            // Both sides are lowercased, so "Name" matches a source column "NAME".
            return this.GetColumns().Any(item => item.ColumnName.ToLower() == columnName.ToLower());
        }

        protected bool HasColumns(params string[] columnsNames)
        {
            // The requested names are lowercased and deduplicated first. For example, ("Id", "ID",
            // "name") becomes {"id", "name"}. The result is true when the number of source columns
            // whose lowercased name is in that set equals the set's size, here 2.
            var distinctColumnsNames = columnsNames.Select(item => item.ToLower()).Distinct().ToArray();
            return this.GetColumns().Where(item => distinctColumnsNames.Contains(item.ColumnName.ToLower())).Count() == distinctColumnsNames.Count();
        }

        public List<string> GetColumnValues(string columnName)
        {
            // Returns one value per feature, in the order GetAllFeatures yields them. The name is
            // used as the exact dictionary key.
            return this.GetAllFeatures().Select(item => item.ColumnValues[columnName]).ToList();
        }

        // ---------- Spatial queries ----------

        public List<Feature> GetFeaturesNearestTo(BaseShape targetShape, GeographyUnitEx geographyUnit, int numberOfItemsToFind, ReturningColumnsType returningColumnsType)
        {
            // The Ex enums are cast to ThinkGeo's enums by their underlying numeric values, so the
            // two enums must keep matching values.
            return this.FeatureSourceCore.GetFeaturesNearestTo(targetShape, (GeographyUnit)geographyUnit, numberOfItemsToFind, returningColumnsType).ToList();
        }

        public List<Feature> GetFeaturesWithinDistanceOf(BaseShape targetShape, GeographyUnitEx geographyUnit, DistanceUnitEx distanceUnit, double distance, ReturningColumnsType returningColumnsType)
        {
            return this.FeatureSourceCore.GetFeaturesWithinDistanceOf(targetShape, (GeographyUnit)geographyUnit, (DistanceUnit)distanceUnit, distance, returningColumnsType).ToList();
        }

        public List<Feature> GetFeaturesAffectedByShape(BaseShape targetShape, SpatialMode spatialMode)
        {
            // Crossing combines the Crosses results with the Overlaps results. Within, and any
            // other mode, uses a Within query.
            switch (spatialMode)
            {
                case SpatialMode.Intersecting:
                    return this.SpatialQuery(targetShape, QueryType.Intersects).ToList();
                case SpatialMode.Crossing:
                    var crossingFeatures = this.SpatialQuery(targetShape, QueryType.Crosses);
                    var overlappingFeatures = this.SpatialQuery(targetShape, QueryType.Overlaps);
                    return crossingFeatures.Concat(overlappingFeatures).ToList();
                case SpatialMode.Within:
                default:
                    return this.SpatialQuery(targetShape, QueryType.Within).ToList();
            }
        }

        // ---------- Other queries ----------

        public List<Feature> SpatialQuery(BaseShape targetShape, QueryType queryType)
        {
            // Returns every column of each matching feature.
            return this.SpatialQuery(targetShape, queryType, ReturningColumnsType.AllColumns).ToList();
        }

        public List<Feature> SpatialQuery(BaseShape targetShape, QueryType queryType, ReturningColumnsType returningColumnsType)
        {
            return this.FeatureSourceCore.SpatialQuery(targetShape, queryType, returningColumnsType).ToList();
        }

        /// <summary>
        /// Always counts in the source, so FeatureIdsToExclude and the buffer play no part here,
        /// unlike GetAllVisibleFeatures.
        /// </summary>
        public int GetCount()
        {
            return this.FeatureSourceCore.GetCount();
        }

        public List<Feature> GetAllFeatures()
        {
            if (featureBuffer.Enabled)
                return featureBuffer.GetAllFeatures();
            else
                return this.GetAllFeaturesCore();
        }

        /// <summary>
        /// Drops features whose Id is in FeatureIdsToExclude. For example, with {"7"} excluded and
        /// features 5, 7 and 9 present, this returns 5 and 9. When nothing is excluded, the
        /// unfiltered list from the buffer or the source is returned directly.
        /// </summary>
        public List<Feature> GetAllVisibleFeatures()
        {
            if (featureBuffer.Enabled)
            {
                if (this.FeatureIdsToExclude != null && this.FeatureIdsToExclude.Count > 0)
                {
                    return featureBuffer.GetAllFeatures().Where(f => !this.FeatureIdsToExclude.Contains(f.Id)).ToList();
                }
                else
                    return featureBuffer.GetAllFeatures();
            }
            else
            {
                if (this.FeatureIdsToExclude != null && this.FeatureIdsToExclude.Count > 0)
                {
                    return this.GetAllFeaturesCore().Where(f => !this.FeatureIdsToExclude.Contains(f.Id)).ToList();
                }
                else
                    return this.GetAllFeaturesCore();
            }
        }

        protected virtual List<Feature> GetAllFeaturesCore()
        {
            // A closed source yields an empty list rather than an exception. Search and
            // ClearFeaturesCore then find nothing when the buffer is disabled.
            if (featureSourceCore.IsOpen)
                return featureSourceCore.GetAllFeatures(ReturningColumnsType.AllColumns).ToList();
            else
                return new List<Feature>();
        }

        public Feature GetFeatureById(string identifier)
        {
            if (featureBuffer.Enabled)
                return featureBuffer.GetFeature(identifier);
            else
                return featureSourceCore.GetFeatureById(identifier, ReturningColumnsType.AllColumns);
        }

        public List<Feature> GetFeaturesByIds(IEnumerable<string> identifiers)
        {
            if (featureBuffer.Enabled)
                return featureBuffer.GetFeatures(identifiers);
            else
                return this.GetFeaturesByIdsCore(identifiers);
        }

        /// <summary>
        /// The buffer is checked here as well, because RemoveFeatures calls this method directly to
        /// capture the features before they are deleted.
        /// </summary>
        protected List<Feature> GetFeaturesByIdsCore(IEnumerable<string> identifiers)
        {
            if (featureBuffer.Enabled)
                return featureBuffer.GetFeatures(identifiers);
            else
                return featureSourceCore.GetFeaturesByIds(identifiers, ReturningColumnsType.AllColumns).ToList();
        }

        public void AddFeature(Feature feature)
        {
            this.AddFeatures(new Feature[] { feature });
        }

        /// <summary>
        /// An empty sequence does nothing: there is no open check and no event. Otherwise the
        /// features are first committed to the source and only then added to the buffer. If
        /// AddFeaturesCore throws, the buffer is untouched and FeaturesModified is not raised.
        /// </summary>
        public void AddFeatures(IEnumerable<Feature> features)
        {
            if (features.Any())
            {
                this.CheckIsOpen();
                this.AddFeaturesCore(features);
                featureBuffer.Add(features);
                this.OnFeaturesModified(new FeaturesModifiedEventArgs(features, FeatureSourceModificationKind.Add));
            }
        }

        protected virtual void AddFeaturesCore(IEnumerable<Feature> features)
        {
                // All features go in one transaction, so a failure partway through rolls back the
                // ones already added. The IsInTransaction check skips the rollback when no
                // transaction is active, for example when BeginTransaction itself failed. The
                // exception is then rethrown to the caller.
                try
                {
                    this.FeatureSourceCore.BeginTransaction();

                    foreach (var feature in features)
                        this.FeatureSourceCore.AddFeature(feature);

                    this.FeatureSourceCore.CommitTransaction();
                }
                catch (Exception ex)
                {
                    if (this.FeatureSourceCore.IsInTransaction)
                        this.FeatureSourceCore.RollbackTransaction();

                    throw ex;
                }
        }

        public void UpdateFeature(Feature feature)
        {
            this.UpdateFeatures(new Feature[] { feature });
        }

        /// <summary>
        /// The sequence is enumerated several times here (Any, the core update, the Id selection,
        /// the buffer add and the event), so it should give the same features each time.
        /// </summary>
        public void UpdateFeatures(IEnumerable<Feature> features)
        {
            if (features.Any())
            {
                this.CheckIsOpen();
                this.UpdateFeaturesCore(features);
                // The buffer replaces the updated features only after the commit succeeds.
                featureBuffer.Remove(features.Select(feature => feature.Id).ToList());
                // Removing by Id before adding keeps a single buffered copy of each updated
                // feature.
                featureBuffer.Add(features);
                this.OnFeaturesModified(new FeaturesModifiedEventArgs(features, FeatureSourceModificationKind.Update));
            }
        }

        protected virtual void UpdateFeaturesCore(IEnumerable<Feature> featuresCollection)
        {
                // This uses the same transaction pattern as AddFeaturesCore: one transaction for
                // the whole batch, rollback only while a transaction is still open, then rethrow.
                try
                {
                    this.FeatureSourceCore.BeginTransaction();

                    foreach (var feature in featuresCollection)
                        this.FeatureSourceCore.UpdateFeature(feature);

                    this.FeatureSourceCore.CommitTransaction();
                }
                catch (Exception ex)
                {
                    if (this.FeatureSourceCore.IsInTransaction)
                        this.FeatureSourceCore.RollbackTransaction();

                    throw ex;
                }
        }

        public void RemoveFeature(string id)
        {
            this.RemoveFeatures(new string[] { id });
        }

        public void RemoveFeatures(IEnumerable<string> identifiers)
        {
            if (identifiers.Any())
            {
                this.CheckIsOpen();

                // The features are fetched before deletion, from the buffer when it is enabled, so
                // the Remove event can still carry their column values and shapes afterwards.
                var removedFeatures = GetFeaturesByIdsCore(identifiers);

                this.RemoveFeaturesCore(identifiers);
                // The buffer is updated only after the source commit succeeds. A failed delete
                // therefore leaves the buffer and the source in step.
                featureBuffer.Remove(identifiers);

                this.OnFeaturesModified(new FeaturesModifiedEventArgs(removedFeatures, FeatureSourceModificationKind.Remove));
            }
        }

        protected virtual void RemoveFeaturesCore(IEnumerable<string> identifiers)
        {
                // All Ids are deleted in one transaction. A failure on any Id undoes the deletes
                // already made in that batch, then rethrows.
                try
                {
                    this.FeatureSourceCore.BeginTransaction();

                    foreach (var identifier in identifiers)
                        this.FeatureSourceCore.DeleteFeature(identifier);

                    this.FeatureSourceCore.CommitTransaction();
                }
                catch (Exception ex)
                {
                    if (this.FeatureSourceCore.IsInTransaction)
                        this.FeatureSourceCore.RollbackTransaction();

                    throw ex;
                }
        }

        public void ClearFeatures()
        {
            this.CheckIsOpen();

            // This list is captured before clearing so that the event reports what was removed. It
            // comes from the buffer when the buffer is enabled.
            var removedFeatures = GetAllFeatures();

            this.ClearFeaturesCore();
            featureBuffer.Clear();

            this.OnFeaturesModified(new FeaturesModifiedEventArgs(removedFeatures, FeatureSourceModificationKind.Remove));
        }

        protected virtual void ClearFeaturesCore()
        {
            // Deletion is by Id through RemoveFeaturesCore, so subclasses that override only
            // RemoveFeaturesCore also change how clearing works. The Ids are read through
            // GetAllFeatures, which may return buffered features.
            var identifiers = this.GetAllFeatures().Select(feature => feature.Id).ToList();
            this.RemoveFeaturesCore(identifiers);
        }

        // --------------- ISearchable ------------------

        public virtual List<SearchMatch> Search(string value, SearchCondition searchCondition, bool caseSensitive,
            SearchColumnsKind searchColumnsKind, List<string> searchColumns)
        {
            // The format check runs before any features are read, so an invalid value fails at
            // once even on an empty source.
            if (!searchCondition.IsValidCondition(value))
                throw new SearchValueFormatException("Nieprawidłowy format wyszukiwanej wartości.");

            // The search value is lowercased once here; IsColumnValueSatisfiesCondition lowercases
            // each column value to match. For example, "Abc" with Contains finds the column value
            // "xABCy", since both sides become "abc" and "xabcy".
            if (!caseSensitive) value = value.ToLower();

            var returnValue = new List<SearchMatch>();

            foreach (var feature in this.GetAllFeatures())
            {
                var matchingColumns = this.GetColumnsSatisfyingCondition(feature, value, searchCondition, caseSensitive, searchColumnsKind, searchColumns);

                if (matchingColumns.Count > 0)
                {
                    // A feature is reported once, listing every column that matched. Features with
                    // no matching column are left out.
                    returnValue.Add(new SearchMatch(feature, this.featureLayer, matchingColumns));
                }
            }

            return returnValue;
        }

        private List<string> GetColumnsSatisfyingCondition(Feature feature, string searchValue, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns)
        {
            List<string> columnsList = new List<string>();

            // Main tests only the display column. All tests each source column. Specified tests
            // the caller's list, which may name columns the source does not have. Any other kind
            // matches nothing.
            switch (searchColumnsKind)
            {
                case SearchColumnsKind.Main:
                    if (IsColumnValueSatisfiesCondition(feature, displayColumn, searchValue, searchCondition, caseSensitive))
                        columnsList.Add(this.displayColumn);
                    break;
                case SearchColumnsKind.All:
                    foreach (var column in this.GetColumns())
                    {
                        if (IsColumnValueSatisfiesCondition(feature, column.ColumnName, searchValue, searchCondition, caseSensitive))
                            columnsList.Add(column.ColumnName);
                    }
                    break;
                case SearchColumnsKind.Specified:
                    foreach (var columnName in searchColumns)
                    {
                        if (IsColumnValueSatisfiesCondition(feature, columnName, searchValue, searchCondition, caseSensitive))
                            columnsList.Add(columnName);
                    }
                    break;
            }

            return columnsList;
        }

        private bool IsColumnValueSatisfiesCondition(Feature feature, string columnName, string searchValue, SearchCondition searchCondition, bool caseSensitive)
        {
            // A column name that the source lacks counts as no match instead of throwing, so
            // Specified searches may name columns the layer does not have. A name that differs
            // only in case stands for the source's own column in the lookups below.
            if (!this.HasColumn(columnName))
                return false;
            // First cannot fail here because HasColumn has just confirmed that a case-insensitive
            // match exists.
            var sourceColumn = this.GetColumns().First(column => column.ColumnName.ToLower() == columnName.ToLower());

            var columnValue = feature.ColumnValues[sourceColumn.ColumnName];

            // A null or empty value never matches, even for NotEquals.
            if (string.IsNullOrEmpty(columnValue))
                return false;

            if (!caseSensitive)
                columnValue = columnValue.ToLower();

            // Both numbers stay 0 for the text conditions, which never read them.
            double searchValueNumber = 0, columnValueNumber = 0;

            if (searchCondition.IsOneOf(SearchCondition.Greater, SearchCondition.GreaterOrEqual, 
                                        SearchCondition.Less, SearchCondition.LessOrEqual))
            {
                // Ordering comparisons are refused for columns whose type name is "string",
                // whatever their contents.
                if (sourceColumn.TypeName.ToLower() == "string")
                    return false;
                
                // Only the column value's FormatException is wrapped into
                // FeatureSourceColumnFormatException. A failure converting the search value passes
                // through unchanged.
                searchValueNumber = ConvertHelper.ToDoubleWithDecimalPointCorrection(searchValue);
                try
                {
                    columnValueNumber = ConvertHelper.ToDoubleWithDecimalPointCorrection(columnValue);
                }
                catch (FormatException ex)
                {
                    throw new FeatureSourceColumnFormatException("Nieprawidłowy format wartości kolumny obiektu warstwy wektorowej.", ex);
                }
            }
                

            // The text conditions compare the possibly lowercased strings with ordinal equality,
            // while StartsWith and Contains use the standard string methods. For example, a
            // case-sensitive BeginsWith "Ab" does not match "abc". The numeric conditions compare
            // the converted doubles: with a search value of 10 and a column value of 12.5, Greater
            // is true and LessOrEqual is false.
            switch (searchCondition)
            {
                case SearchCondition.BeginsWith:
                    return columnValue.StartsWith(searchValue);
                case SearchCondition.Contains:
                    return columnValue.Contains(searchValue);
                case SearchCondition.IsEquals:
                    return columnValue == searchValue;
                case SearchCondition.NotEquals:
                    return columnValue != searchValue;
                case SearchCondition.Greater:
                    return columnValueNumber > searchValueNumber;
                case SearchCondition.GreaterOrEqual:
                    return columnValueNumber >= searchValueNumber;
                case SearchCondition.Less:
                    return columnValueNumber < searchValueNumber;
                case SearchCondition.LessOrEqual:
                    return columnValueNumber <= searchValueNumber;
            }

            // Reached only for a condition the switch does not list; such a condition never
            // matches.
            return false;
        }

        // --------------- IDisposable ------------------

        public void Dispose()
        {
            // isDisposed is set in finally, so a DisposeCore that throws still marks the object
            // disposed, and later calls do nothing.
            if (!this.isDisposed)
            {
                try
                {
                    this.DisposeCore();
                }
                finally
                {
                    this.isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Close runs first, emptying the buffer and closing the source, before the references are
        /// dropped. Overrides should call the base to keep that order.
        /// </summary>
        protected virtual void DisposeCore()
        {
            this.Close();
            this.featureSourceCore = null;
            this.featureLayer = null;
        }

        // --------------- Protected virtual methods ------------------

        protected virtual void OnFeaturesModified(FeaturesModifiedEventArgs args)
        {
            // Handlers run synchronously on the calling thread, after the source and the buffer
            // have both been updated.
            if (this.FeaturesModified != null)
                this.FeaturesModified(this, args);
        }

        /// <summary>
        /// Raised before a projection or display-column change is applied, so handlers still see
        /// the old value.
        /// </summary>
        protected virtual void OnModifying(EventArgs args)
        {
            if (this.Modifying != null)
                this.Modifying(this, args);
        }

        protected virtual void OnModified(EventArgs args)
        {
            if (this.Modified != null)
                this.Modified(this, args);
        }
    }
}
