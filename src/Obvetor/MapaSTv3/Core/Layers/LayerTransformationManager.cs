/*
 * Runs layer operations on a background worker while blocking the caller: rebuilding index files,
 * copying a feature layer into an editable in-memory layer, exporting a feature layer to a new
 * shapefile, and merging several layers. Each public method packs its arguments into a ThreadData
 * or ResultThreadData object and starts a work method through
 * CoreFramework.BackgroundOpertationManager. It then loops on IsBusy with DoActiveWaiting, which
 * keeps the UI message queue running. Work methods never let exceptions escape: they log them and
 * store them in the thread data. The public method then either rethrows the stored exception or
 * records it in a LayerTransformResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Conversion;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Layers.Factory;
using Obvetor.MapaSTv3.Core.Sources;

using ThinkGeo.MapSuite.Core;


namespace Obvetor.MapaSTv3.Core.Layers
{
    public class LayerTransformationManager : ILayerTransformationManager
    {
        /// <summary>
        /// Creates the editable layers used for conversion and merging, and registers the exported
        /// shapefile as a layer.
        /// </summary>
        private ILayerFactory layersFactory;

        public LayerTransformationManager(ILayerFactory layersFactory)
        {
            this.layersFactory = layersFactory;
        }

        #region properties

        public ILayerFactory LayersFactory
        {
            get { return layersFactory; }
        }

        #endregion properties

        #region layer operations

        /// <summary>
        /// Rebuilds, never just builds, the index for the layer's file, and throws the worker's
        /// exception on the calling thread once the operation is no longer busy.
        /// </summary>
        public void GenerateFileFeatureLayerIndexFile(FileFeatureLayerWrp fileFeatureLayer)
        {
            var threadData = new ThreadData<String, BuildIndexMode>(fileFeatureLayer.FeatureSource.FilePath, BuildIndexMode.Rebuild);

            // Any layer that is not a ShapeFileFeatureLayerWrp is indexed as a TAB file.
            DoWorkEventHandler workMethod = (fileFeatureLayer is ShapeFileFeatureLayerWrp) ?
                new DoWorkEventHandler(GenerateShapeIndexFile_WorkMethod) :
                new DoWorkEventHandler(GenerateTabIndexFile_WorkMethod);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(workMethod, threadData, "Generowanie plików indeksowych...", true, true);

            // Each pass sleeps about one second in 100 ms steps while pumping window messages, so
            // the caller returns only after the background operation finishes.
            while (CoreFramework.BackgroundOpertationManager.IsBusy)
                DoActiveWaiting();

            if (threadData.HasError)
                throw threadData.ErrorException;
        }

        /// <summary>
        /// Needs at least two layers; Count() enumerates the sequence, and the work method
        /// enumerates it again.
        /// </summary>
        public virtual EditableFeatureLayerWrp MergeFeatureLayers(IEnumerable<FeatureLayerWrp> featureLayers)
        {
            if (featureLayers.Count() < 2) throw new ArgumentException("Insufficient number of layers to be merging", "featureLayers");

            var threadData = new ResultThreadData<IEnumerable<FeatureLayerWrp>, EditableFeatureLayerWrp>(featureLayers);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(MergeFeatureLayers_WorkMethod, threadData, "Trwa scalanie warstw...", true, true);

            while (CoreFramework.BackgroundOpertationManager.IsBusy)
                DoActiveWaiting();

            if (threadData.HasError)
                throw threadData.ErrorException;

            return threadData.Result;
        }

        /// <summary>
        /// A null layer is reported through the result rather than thrown; worker errors are
        /// likewise stored in the result and not rethrown.
        /// </summary>
        public virtual LayerTransformResult<FeatureLayerWrp, EditableFeatureLayerWrp> ConvertFeatureLayerToEditableFeatureLayer(FeatureLayerWrp featureLayer)
        {
            // opracowanie wyniku
            var conversionResult = new LayerTransformResult<FeatureLayerWrp, EditableFeatureLayerWrp>(featureLayer);

            // walidacja argumentów metody
            if (featureLayer == null)
            {
                conversionResult.SetError(new ArgumentException("Source feature layer can not be null", "featureLayer"));
                return conversionResult;
            }

            // uruchomienie procesu w wątku głównym
            var threadData = new ResultThreadData<FeatureLayerWrp, EditableFeatureLayerWrp>(featureLayer);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(ConvertFeatureLayerToEditableFeatureLayer_WorkMethod, threadData, "Trwa konwersja warstw...", true, true);

            while (CoreFramework.BackgroundOpertationManager.IsBusy)
                DoActiveWaiting();

            // opracowanie wyniku
            if (threadData.HasError)
                conversionResult.SetError(threadData.ErrorException);
            else
                conversionResult.OutputLayer = threadData.Result;

            return conversionResult;
        }

        /// <summary>
        /// Writes the layer's features and the enabled mapped columns to a new .shp in the
        /// workspace layers directory. Failures end up in the result with a user-facing message
        /// chosen by exception type.
        /// </summary>
        public virtual LayerTransformResult<FeatureLayerWrp, ShapeFileFeatureLayerWrp> ConvertFeatureLayerToStaticFeatureLayer(FeatureLayerWrp featureLayer, IEnumerable<FeatureSourceColumnMapping> columnsMapping)
        {
            // operacje wstępne, opracowanie nowej nazwy i zapisu pliku
            var conversionResult = new LayerTransformResult<FeatureLayerWrp, ShapeFileFeatureLayerWrp>(featureLayer);

            if (featureLayer == null)
            {
                conversionResult.SetError(new ArgumentException("Source feature layer can not be null", "featureLayer"));
                return conversionResult;
            }

            // nazwa warstwy źródłowej
            var generatedFileNames = Directory.GetFiles(CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.DirectoryPath, "*.shp").Select(item => Path.GetFileNameWithoutExtension(item));
            // Base names of the .shp files already in the layers directory are passed to
            // GetNextSequenceName along with the layer name to produce the new file's name.
            var fileName = featureLayer.Name.GetNextSequenceName(generatedFileNames);
            var filePath = Path.Combine(CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.DirectoryPath, fileName + ".shp");

            // wykonanie akcji w wątku, a przede wszystkim w "wątku aplikacji"
            var threadData = new ThreadData<FeatureLayerWrp, IEnumerable<FeatureSourceColumnMapping>, String>(featureLayer, columnsMapping, filePath);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(ConvertFeatureLayerToStaticFeatureLayer_WorkMethod, threadData, "Trwa konwersja warstw...", true, true);

            while (CoreFramework.BackgroundOpertationManager.IsBusy)
                DoActiveWaiting();

            // opracowanie wyniku
            if (threadData.HasError)
            {
                // Two known exception types get specific messages (no features, mixed shape
                // kinds), and any other error gets a generic one; the exception itself is kept
                // alongside the message.
                if (threadData.ErrorException is FeatureSourceNoFeaturesException)
                {
                    conversionResult.SetError(threadData.ErrorException, "Wybrana warstwa nie zawiera obiektów.");
                }
                else if (threadData.ErrorException is ShapeConflictLayerConversionException)
                {
                    conversionResult.SetError(threadData.ErrorException, "Warstwa SHP nie może zawierać kształtów różnych rodzajów.<BR>Mieszanie np. punktów i linii lub linii i obszarów jest zabronione.");
                }
                else
                {
                    conversionResult.SetError(threadData.ErrorException, "Wczytywanie danych z pliku zakończyło się niepowodzeniem.");
                }
            }
            else
            {
                // opracowanie i rejestracja layera za pomocą fabyki
                conversionResult.OutputLayer = this.layersFactory.GetFileLayer(filePath).Layer as ShapeFileFeatureLayerWrp;
            }

            return conversionResult;
        }

        #endregion layer operations

        #region work methods

        /// <summary>
        /// Runs on the worker; errors are logged and stored in the thread data for the waiting
        /// caller to rethrow.
        /// </summary>
        private void GenerateShapeIndexFile_WorkMethod(Object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<String, BuildIndexMode>;

            var filePath = threadData.Param1;
            var mode = threadData.Param2;

            try
            {
                ShapeFileFeatureLayerWrp.BuildIndexFile(filePath, mode);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                threadData.ErrorException = ex;
            }
        }

        /// <summary>
        /// Same as the shape variant but builds TAB index files.
        /// </summary>
        private void GenerateTabIndexFile_WorkMethod(Object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<String, BuildIndexMode>;

            var filePath = threadData.Param1;
            var mode = threadData.Param2;

            try
            {
                TabFileFeatureLayerWrp.BuildIndexFile(filePath, mode);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                threadData.ErrorException = ex;
            }
        }

        /// <summary>
        /// The target editable layer is created before the try block, so a failure inside the
        /// factory escapes this catch.
        /// </summary>
        private void ConvertFeatureLayerToEditableFeatureLayer_WorkMethod(Object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ResultThreadData<FeatureLayerWrp, EditableFeatureLayerWrp>;

            var sourceLayer = threadData.Param1;
            var targetLayer = layersFactory.GetEditableFeatureLayer().Layer;

            try
            {
                sourceLayer.Open();

                // Przekazuję obiekty
                targetLayer.FeatureSource.AddFeatures(sourceLayer.FeatureSource.GetAllFeatures());

                // Ustawiam nazwę        
                targetLayer.Name = sourceLayer.Name + "_edytowalna";

                // Przekazuję kolumny
                foreach (var column in sourceLayer.FeatureSource.GetColumns())
                {
                    // Columns are copied only when no column of the same name exists, so the
                    // editable layer's own ID column, or a source column named ID, is not added
                    // twice.
                    if (!targetLayer.Columns.Any(item => item.ColumnName == column.ColumnName))
                    {
                        targetLayer.Columns.Add(column);
                    }
                }

                // Ustawiam kolumnę opisową
                targetLayer.FeatureSource.DisplayColumn = GeoHelper.GetLayerDefaultColumnName(targetLayer);

                // Opracowanie rezultatu
                threadData.Result = targetLayer;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                threadData.ErrorException = ex;
            }
        }

        /// <summary>
        /// Order matters: the features are checked, the file is created with DBF columns, the
        /// features are written in one transaction, the layer is closed, and then the index files
        /// are removed.
        /// </summary>
        private void ConvertFeatureLayerToStaticFeatureLayer_WorkMethod(Object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<FeatureLayerWrp, IEnumerable<FeatureSourceColumnMapping>, String>;

            // dane wyjściowe warstwy
            var sourceLayer = threadData.Param1;
            // Only mappings with ColumnEnabled set are written; their order defines the DBF column
            // order.
            var columnMapping = threadData.Param2;
            var filePath = threadData.Param3;

            try
            {
                sourceLayer.Open();

                // pobranie obiektów z warstwy wejściowej
                var features = sourceLayer.FeatureSource.GetAllFeatures();
                // An empty source is signalled with a dedicated exception, which the caller turns
                // into the "no objects" message.
                if (!features.Any()) throw new FeatureSourceNoFeaturesException();

                // sprawdzam spójność kształtów warstwy
                ShapeFileType shapeFileType;
                // A shapefile holds one shape type, so mixed kinds abort the conversion before any
                // file is created.
                if (!ProcessFeatures(features, out shapeFileType)) throw new ShapeConflictLayerConversionException("Feature source must have the same kind of shapes");

                // tworzę struktury kolumn
                var enabledColumns = columnMapping.Where(item => item.ColumnEnabled);
                var dbfColumns = MapFeatureSourceColumnsToDbfColumns(enabledColumns);

                // opracowanie i generowanie nowej warstwy, skojarzenie jej z referencyjną
                ShapeFileFeatureLayer.CreateShapeFile(shapeFileType, filePath, dbfColumns);

                // otwarcie warstwy generowanej w celu zapisania obiektów
                var layer = new ShapeFileFeatureLayer(filePath, ShapeFileReadWriteMode.ReadWrite);
                // The file is opened without requiring an index, since the new file has none yet.
                layer.RequireIndex = false; // Za każdym razem generować trzeba nowy plik indeksu
                layer.Open();
                var featureSource = layer.FeatureSource as ShapeFileFeatureSource;

                // Features added below go into the transaction and are written by
                // CommitTransaction.
                featureSource.BeginTransaction();

                // zapisywanie danych z obiektów
                // w tym miejscu nie interesuje mnie nazwa pola generowanej warstwy, bo przy tworzeniu takiej
                // warstwy określaniy jest kolejność wprowadzania kolumn i teraz po prostu nazwy zastępuję
                foreach (var feature in features)
                {
                    // DBF column j is paired with enabled mapping j because dbfColumns was built
                    // from enabledColumns in the same order. For example, with mappings [Nazwa→N1,
                    // Typ→T1], the first DBF column receives the feature's "Nazwa" value. A
                    // feature missing a mapped column name throws.
                    var columnValues = new Dictionary<string, string>();
                    for (int j = 0; j < enabledColumns.Count(); j++)
                    {
                        columnValues.Add(dbfColumns.ElementAt(j).ColumnName, feature.ColumnValues[enabledColumns.ElementAt(j).FeatureSourceColumn.ColumnName]);
                    }

                    // The shape is copied through well-known binary, and the original feature Id
                    // is kept with the new column values.
                    var newFeature = new Feature(feature.GetShape().GetWellKnownBinary(), feature.Id, columnValues);
                    featureSource.AddFeature(newFeature);
                }

                featureSource.CommitTransaction();
                layer.Close();

                #region usunięcie plików indeksów

                // Index files next to the new .shp are removed after writing.
                var indexFilePath = Path.ChangeExtension(filePath, ".idx");
                if (File.Exists(indexFilePath)) File.Delete(indexFilePath);

                var idsFilePath = Path.ChangeExtension(filePath, ".ids");
                if (File.Exists(idsFilePath)) File.Delete(idsFilePath);

                #endregion usunięcie plików indeksów
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                threadData.ErrorException = ex;
            }
        }

        /// <summary>
        /// Columns are merged by name with the first layer that has a name winning; features from
        /// every layer are appended in the order the layers are given.
        /// </summary>
        private void MergeFeatureLayers_WorkMethod(Object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ResultThreadData<IEnumerable<FeatureLayerWrp>, EditableFeatureLayerWrp>;
            var sourceLayers = threadData.Param1;

            try
            {
                var mergedLayer = layersFactory.GetEditableFeatureLayer().Layer;
                mergedLayer.Name = "Warstwa scalona";

                foreach (var item in sourceLayers)
                {
                    item.Open();

                    // obsługa kolumn
                    foreach (var column in item.FeatureSource.GetColumns())
                    {
                        // A column whose name is already present is skipped even if its type or
                        // length differs.
                        if (!mergedLayer.Columns.Any(c => c.ColumnName == column.ColumnName))
                            mergedLayer.Columns.Add(column);
                    }

                    // obsługa obiektów
                    mergedLayer.FeatureSource.AddFeatures(item.FeatureSource.GetAllFeatures());
                }

                // Ustawiam kolumnę opisową
                mergedLayer.FeatureSource.DisplayColumn = GeoHelper.GetLayerDefaultColumnName(mergedLayer);

                // opracowanie rezultatu
                threadData.Result = mergedLayer;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                threadData.ErrorException = ex;
            }
        }

        #endregion work methods

        #region helpers

        /// <summary>
        /// Maps each shape to a shapefile type and returns false at the first shape whose type
        /// differs from the one before it. For example, Point, Point, Polygon fails on the third
        /// shape. A shape matching no branch maps to Null. If it comes first, the next shape sets
        /// the type; if it comes later, it counts as a mismatch.
        /// </summary>
        private bool ProcessFeatures(IEnumerable<Feature> features, out ShapeFileType shapeFileType)
        {
            shapeFileType = ShapeFileType.Null;
            foreach (var feature in features)
            {
                var shape = feature.GetShape();
                var curShapeFileType = ShapeFileType.Null;

                // PointShape is tested before MultipointShape, and LineBaseShape and AreaBaseShape
                // cover their derived line and area shapes.
                if (shape is PointShape)
                {
                    curShapeFileType = ShapeFileType.Point;
                }
                else if (shape is MultipointShape)
                {
                    curShapeFileType = ShapeFileType.Multipoint;
                }
                else if (shape is LineBaseShape)
                {
                    curShapeFileType = ShapeFileType.Polyline;
                }
                else if (shape is AreaBaseShape)
                {
                    curShapeFileType = ShapeFileType.Polygon;
                }

                if (shapeFileType != ShapeFileType.Null && shapeFileType != curShapeFileType)
                    return false;

                shapeFileType = curShapeFileType;
            }

            return true;
        }

        /// <summary>
        /// Every mapped column becomes a character column of width 254, the DBF maximum for
        /// character fields. Its name is NewColumnName passed through Cut(10), matching the DBF
        /// limit of 10 characters per field name.
        /// </summary>
        private IEnumerable<DbfColumn> MapFeatureSourceColumnsToDbfColumns(IEnumerable<FeatureSourceColumnMapping> featureSourceColumnsMapping)
        {
            var dbfColumns = new List<DbfColumn>(featureSourceColumnsMapping.Count());

            foreach (var item in featureSourceColumnsMapping)
            {
                var column = new DbfColumn(item.NewColumnName.Cut(10), DbfColumnType.Character, 254, 0);
                dbfColumns.Add(column);
            }

            return dbfColumns;
        }

        /// <summary>
        /// <para>
        /// Utworzony do zatrzymywania wątku aplikacji na czas działania procedury w wątku pracownika.
        /// Koniecznie stosować w przypadku operacji "żywych" przerobiających obiekty, które mogłyby zaakceptować
        /// zmiany z wątku interface. Najczęściej są to wszystkie nakładki na warstwy mapy (InMemoryFeatureLayer).
        /// </para>
        /// <para>
        /// W przypadku consumera nie jest to potrzebne lecz wszystko zależy od dalszej rozbudowy.
        /// Często jednak będzie łatwiej to wykorzystać zamiast zakladać czy konsument odda bez modyfikacji proces.
        /// </para>
        /// <para>
        /// Z racji wykluczenia udziału wątku aplikacji operacje zawsze nazywane są "operacjami offline"
        /// </para>
        /// </summary>
        private void DoActiveWaiting(int millisecondsTimeout = 1000)
        {
            // The timeout is split into 100 ms steps rounded up. The default 1000 ms gives 10
            // steps, and 250 ms would give 3, so the actual wait can exceed the request by up to
            // 99 ms.
            var iterations = Convert.ToInt32(Math.Ceiling(millisecondsTimeout / 100.0));

            for (int i = 0; i < iterations; i++)
            {
                System.Threading.Thread.Sleep(100);
                // Pumping the message queue keeps the window responsive while the calling thread
                // waits.
                Application.DoEvents();
            }
        }

        #endregion helpers
    }
}
