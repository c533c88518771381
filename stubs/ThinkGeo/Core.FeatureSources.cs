// Stand-in for the map library's feature sources: FeatureSource (queries by extent, column value,
// id and shape, nearest and within-distance searches, editing transactions) and
// InMemoryFeatureSource (features held in memory). The spatial work is done by the shapes, which
// hand it to NetTopologySuite.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public enum ReturningColumnsType
    {
        NoColumns = 0,
        AllColumns = 1
    }

    public enum QueryType
    {
        Disjoint = 0,
        Intersects = 1,
        Touches = 2,
        Crosses = 3,
        Within = 4,
        Contains = 5,
        Overlaps = 6
    }

    public enum TransactionResultStatus
    {
        Success = 0,
        Failure = 1,
        NoAction = 2
    }

    public class TransactionResult
    {
        public int TotalSuccessCount { get; set; }
        public int TotalFailureCount { get; set; }
        public TransactionResultStatus TransactionResultStatus { get; set; }
        public Dictionary<string, string> FailureReasons { get; } = new Dictionary<string, string>();
    }

    /// <summary>The edits of an open transaction, keyed by feature id.</summary>
    public class TransactionBuffer
    {
        public Dictionary<string, Feature> AddBuffer { get; } = new Dictionary<string, Feature>();
        public Dictionary<string, Feature> EditBuffer { get; } = new Dictionary<string, Feature>();
        public Collection<string> DeleteBuffer { get; } = new Collection<string>();

        public void Clear()
        {
            this.AddBuffer.Clear();
            this.EditBuffer.Clear();
            this.DeleteBuffer.Clear();
        }
    }

    public abstract partial class FeatureSource
    {
        private readonly TransactionBuffer transactionBuffer = new TransactionBuffer();

        /// <summary>
        /// No query, count or transaction in this stub checks this flag, so they all run on a
        /// source that was never opened. The library's feature source throws an
        /// InvalidOperationException when it is queried or edited before Open.
        /// </summary>
        public bool IsOpen { get; private set; }

        public bool IsInTransaction { get; private set; }

        public virtual bool IsEditable { get { return false; } }

        public TransactionBuffer TransactionBuffer { get { return this.transactionBuffer; } }

        public void Open()
        {
            this.OpenCore();
            this.IsOpen = true;
        }

        public void Close()
        {
            this.CloseCore();
            this.IsOpen = false;
        }

        protected virtual void OpenCore() { }

        protected virtual void CloseCore() { }

        public Collection<FeatureSourceColumn> GetColumns()
        {
            return this.GetColumnsCore();
        }

        public Collection<Feature> GetAllFeatures(ReturningColumnsType returningColumnType)
        {
            return this.GetAllFeatures(this.ToColumnNames(returningColumnType));
        }

        public Collection<Feature> GetAllFeatures(IEnumerable<string> returningColumnNames)
        {
            return new Collection<Feature>(this.GetAllFeaturesCore(returningColumnNames).Where(feature => !this.FeatureIdsToExclude.Contains(feature.Id)).ToList());
        }

        public int GetCount()
        {
            return this.GetCountCore();
        }

        /// <summary>The rectangle that covers all features.</summary>
        public RectangleShape GetBoundingBox()
        {
            return this.GetBoundingBoxCore();
        }

        protected virtual RectangleShape GetBoundingBoxCore()
        {
            RectangleShape result = null;
            foreach (Feature feature in this.GetAllFeatures(ReturningColumnsType.NoColumns))
            {
                if (result == null) result = feature.GetBoundingBox();
                else result.ExpandToInclude(feature.GetShape());
            }
            return result ?? new RectangleShape();
        }

        public Collection<Feature> GetFeaturesInsideBoundingBox(RectangleShape boundingBox, ReturningColumnsType returningColumnType)
        {
            return this.Where(returningColumnType, feature => boundingBox.Intersects(feature.GetShape()));
        }

        public Collection<Feature> GetFeaturesByColumnValue(string columnName, string columnValue)
        {
            return this.GetFeaturesByColumnValue(columnName, columnValue, ReturningColumnsType.AllColumns);
        }

        public Collection<Feature> GetFeaturesByColumnValue(string columnName, string columnValue, ReturningColumnsType returningColumnType)
        {
            List<string> names = this.ToColumnNames(returningColumnType);
            return new Collection<Feature>(this.GetAllFeaturesCore(null)
                .Where(feature => feature.ColumnValues.ContainsKey(columnName) && feature.ColumnValues[columnName] == columnValue)
                .Select(feature => names == null ? feature : feature.CloneWithColumns(names)).ToList());
        }

        public Feature GetFeatureById(string id, ReturningColumnsType returningColumnType)
        {
            return this.GetFeaturesByIds(new[] { id }, returningColumnType).FirstOrDefault();
        }

        public Collection<Feature> GetFeaturesByIds(IEnumerable<string> ids, ReturningColumnsType returningColumnType)
        {
            HashSet<string> idSet = new HashSet<string>(ids);
            return this.Where(returningColumnType, feature => idSet.Contains(feature.Id));
        }

        public Collection<Feature> SpatialQuery(BaseShape targetShape, QueryType queryType)
        {
            return this.SpatialQuery(targetShape, queryType, ReturningColumnsType.AllColumns);
        }

        /// <summary>Features whose shape stands in the given relation to the target shape.</summary>
        public Collection<Feature> SpatialQuery(BaseShape targetShape, QueryType queryType, ReturningColumnsType returningColumnType)
        {
            Func<BaseShape, bool> test;
            switch (queryType)
            {
                case QueryType.Disjoint: test = shape => shape.IsDisjointed(targetShape); break;
                case QueryType.Touches: test = shape => shape.Touches(targetShape); break;
                case QueryType.Crosses: test = shape => shape.Crosses(targetShape); break;
                case QueryType.Within: test = shape => shape.IsWithin(targetShape); break;
                case QueryType.Contains: test = shape => shape.Contains(targetShape); break;
                case QueryType.Overlaps: test = shape => shape.Overlaps(targetShape); break;
                default: test = shape => shape.Intersects(targetShape); break;
            }
            return this.Where(returningColumnType, feature => test(feature.GetShape()));
        }

        /// <summary>The given number of features, nearest first.</summary>
        public Collection<Feature> GetFeaturesNearestTo(BaseShape targetShape, GeographyUnit unitOfData, int numberOfItemsToFind, ReturningColumnsType returningColumnType)
        {
            List<string> names = this.ToColumnNames(returningColumnType);
            return new Collection<Feature>(this.GetAllFeaturesCore(names)
                .OrderBy(feature => feature.GetShape().GetDistanceTo(targetShape, unitOfData, DistanceUnit.Meter))
                .Take(numberOfItemsToFind).ToList());
        }

        public Collection<Feature> GetFeaturesWithinDistanceOf(BaseShape targetShape, GeographyUnit unitOfData, DistanceUnit distanceUnit, double distance, ReturningColumnsType returningColumnType)
        {
            return this.Where(returningColumnType, feature => feature.GetShape().GetDistanceTo(targetShape, unitOfData, distanceUnit) <= distance);
        }

        #region Editing

        public void BeginTransaction()
        {
            if (!this.IsEditable)
                throw new NotSupportedException("This feature source cannot be edited.");
            if (this.IsInTransaction)
                throw new InvalidOperationException("A transaction is already open.");
            this.transactionBuffer.Clear();
            this.IsInTransaction = true;
        }

        public string AddFeature(Feature feature)
        {
            this.CheckTransaction();
            this.transactionBuffer.AddBuffer[feature.Id] = feature;
            return feature.Id;
        }

        public string AddFeature(BaseShape shape)
        {
            return this.AddFeature(new Feature(shape));
        }

        public string AddFeature(BaseShape shape, IDictionary<string, string> columnValues)
        {
            return this.AddFeature(new Feature(shape, columnValues));
        }

        public void UpdateFeature(Feature feature)
        {
            this.CheckTransaction();
            if (this.transactionBuffer.AddBuffer.ContainsKey(feature.Id))
                this.transactionBuffer.AddBuffer[feature.Id] = feature;
            else
                this.transactionBuffer.EditBuffer[feature.Id] = feature;
        }

        public void DeleteFeature(string id)
        {
            this.CheckTransaction();
            if (!this.transactionBuffer.AddBuffer.Remove(id))
            {
                this.transactionBuffer.EditBuffer.Remove(id);
                this.transactionBuffer.DeleteBuffer.Add(id);
            }
        }

        public TransactionResult CommitTransaction()
        {
            this.CheckTransaction();
            try
            {
                TransactionResult result = this.CommitTransactionCore(this.transactionBuffer);
                this.OnCommittedTransaction(new CommittedTransactionEventArgs(this.transactionBuffer, result));
                return result;
            }
            finally
            {
                this.transactionBuffer.Clear();
                this.IsInTransaction = false;
            }
        }

        public void RollbackTransaction()
        {
            this.CheckTransaction();
            this.transactionBuffer.Clear();
            this.IsInTransaction = false;
        }

        protected virtual TransactionResult CommitTransactionCore(TransactionBuffer transactions)
        {
            throw new NotSupportedException("This feature source cannot be edited.");
        }

        private void CheckTransaction()
        {
            if (!this.IsInTransaction)
                throw new InvalidOperationException("No transaction is open: call BeginTransaction first.");
        }

        #endregion

        protected abstract Collection<FeatureSourceColumn> GetColumnsCore();

        /// <summary>All features, each with the named column values only (all of them when null).</summary>
        protected abstract Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames);

        protected virtual int GetCountCore()
        {
            return this.GetAllFeaturesCore(new string[0]).Count;
        }

        /// <summary>Null stands for all columns.</summary>
        private List<string> ToColumnNames(ReturningColumnsType returningColumnType)
        {
            return (returningColumnType == ReturningColumnsType.AllColumns) ? null : new List<string>();
        }

        private Collection<Feature> Where(ReturningColumnsType returningColumnType, Func<Feature, bool> predicate)
        {
            return new Collection<Feature>(this.GetAllFeaturesCore(this.ToColumnNames(returningColumnType)).Where(feature => !this.FeatureIdsToExclude.Contains(feature.Id)).Where(predicate).ToList());
        }
    }

    /// <summary>Holds its features in memory; edits are applied on commit.</summary>
    public partial class InMemoryFeatureSource : FeatureSource
    {
        private readonly Collection<FeatureSourceColumn> columns = new Collection<FeatureSourceColumn>();
        private readonly GeoCollection<Feature> internalFeatures = new GeoCollection<Feature>();

        public InMemoryFeatureSource(IEnumerable<FeatureSourceColumn> featureSourceColumns)
            : this(featureSourceColumns, new Feature[0])
        { }

        public InMemoryFeatureSource(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<Feature> features)
        {
            foreach (FeatureSourceColumn column in featureSourceColumns)
                this.columns.Add(column);
            foreach (Feature feature in features)
                this.internalFeatures.Add(feature.Id, feature);
        }

        public InMemoryFeatureSource(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<BaseShape> shapes)
            : this(featureSourceColumns, shapes.Select(shape => new Feature(shape)))
        { }

        public GeoCollection<Feature> InternalFeatures { get { return this.internalFeatures; } }

        public override bool IsEditable { get { return true; } }

        public void Clear()
        {
            this.internalFeatures.Clear();
        }

        protected override Collection<FeatureSourceColumn> GetColumnsCore()
        {
            return new Collection<FeatureSourceColumn>(this.columns.ToList());
        }

        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames)
        {
            return new Collection<Feature>(this.internalFeatures
                .Select(feature => returningColumnNames == null ? feature.CloneDeep() : feature.CloneWithColumns(returningColumnNames)).ToList());
        }

        protected override int GetCountCore()
        {
            return this.internalFeatures.Count;
        }

        protected override TransactionResult CommitTransactionCore(TransactionBuffer transactions)
        {
            TransactionResult result = new TransactionResult();
            foreach (KeyValuePair<string, Feature> item in transactions.AddBuffer)
                this.Apply(result, item.Key, () => this.internalFeatures.Add(item.Key, item.Value));
            foreach (KeyValuePair<string, Feature> item in transactions.EditBuffer)
                this.Apply(result, item.Key, () => this.internalFeatures[this.KeyOf(item.Key)] = item.Value);
            foreach (string id in transactions.DeleteBuffer)
                this.Apply(result, id, () => this.internalFeatures.Remove(this.KeyOf(id)));

            result.TransactionResultStatus = (result.TotalFailureCount > 0) ? TransactionResultStatus.Failure
                : (result.TotalSuccessCount > 0 ? TransactionResultStatus.Success : TransactionResultStatus.NoAction);
            return result;
        }

        /// <summary>The key under which the feature with the given id is held.</summary>
        private string KeyOf(string id)
        {
            if (this.internalFeatures.Contains(id))
                return id;
            Collection<string> keys = this.internalFeatures.GetKeys();
            for (int i = 0; i < keys.Count; i++)
                if (this.internalFeatures[i].Id == id)
                    return keys[i];
            throw new KeyNotFoundException("No feature with id " + id);
        }

        private void Apply(TransactionResult result, string id, Action action)
        {
            try
            {
                action();
                result.TotalSuccessCount++;
            }
            catch (Exception ex)
            {
                result.TotalFailureCount++;
                result.FailureReasons[id] = ex.Message;
            }
        }
    }
}
