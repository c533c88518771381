/*
 * Checks that DbLayerManager.Save turns each entry's state into feature-service calls, and that it
 * reports the entries that fail, all without a database. A recording subclass of
 * FeatureSpatialService logs each create, update and delete as a string and throws on one table
 * name. The test can then assert the exact order of calls and which entry failed. Five entries
 * cover a new layer built by a generator, a new layer whose create throws, an edited layer, an
 * untouched layer and a layer flagged for removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Manager;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The database layers manager's save (the layers manager frame's job): no SQL Server runs here, so
    /// the feature service records what it is asked to do.</summary>
    public class DbLayerManagerTests
    {
        /// <summary>
        /// One instance is handed to every entry, so Calls keeps the order of writes across all of
        /// them instead of touching a database.
        /// </summary>
        private class RecordingFeatureService : FeatureSpatialService
        {
            public readonly List<string> Calls = new List<string>();

            public override void CreateLayer(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> columns, IEnumerable<Feature> features)
            {
                // A create into table ZAJETA throws, which gives Save exactly one failing entry to
                // report.
                if (layerConfig.TableName == "ZAJETA")
                    throw new InvalidOperationException("Tabela już istnieje");
                // Records the table, the column names in order and the feature count: e.g. "create
                // DROGI: FID,NAZWA,GEOM / 1", where FID and GEOM come from the config and NAZWA
                // and one feature from the map layer.
                Calls.Add("create " + layerConfig.TableName + ": " + string.Join(",", columns.Select(item => item.Name)) + " / " + features.Count());
            }

            /// <summary>
            /// Updates are recorded by display name, so the renamed entry shows its new name;
            /// deletes are recorded by table name.
            /// </summary>
            public override void UpdateLayer(DbFeatureLayerConfig layerConfig) { Calls.Add("update " + layerConfig.Name); }

            public override void DeleteLayer(DbFeatureLayerConfig layerConfig) { Calls.Add("delete " + layerConfig.TableName); }
        }

        /// <summary>
        /// An id of -1 is used below for layers not yet stored and a positive id for existing ones.
        /// </summary>
        private static DbFeatureLayerConfig Config(string name, string tableName, int id)
        {
            var config = new DbFeatureLayerConfig { Name = name, TableName = tableName, IdColumnName = "FID", SpatialColumnName = "GEOM" };
            config.ID = id;
            // Reset runs after the ID and fields are set; the changes the test makes later (a new
            // Name, RemoveFlag) come after it.
            config.Reset();
            return config;
        }

        [Fact]
        public void Save_DeletesRemovedLayersFirst_CreatesNewOnesFromTheMapLayer_UpdatesEdited_AndReportsFailures()
        {
            // The logger is static and shared; it is set only when empty, so one set by another
            // test stays.
            if (CoreFramework.Logger == null)
                CoreFramework.Logger = new Obvetor.LogWriter.SimpleLogWriter("tests");
            var service = new RecordingFeatureService();
            // One string column and one point feature: the source of "NAZWA" and "/ 1" in the
            // expected create.
            var mapLayer = new InMemoryFeatureLayerWrp(new[] { new FeatureSourceColumn("NAZWA", "string", 40) },
                new[] { new Feature(new PointShape(1, 2), new Dictionary<string, string> { { "NAZWA", "H1" } }) });

            // The new layer and the removed one share table DROGI.
            var created = Config("Hydranty", "DROGI", -1);
            var failing = Config("Druga", "ZAJETA", -1);
            var edited = Config("Rzeki", "RZEKI", 4);
            // Renamed after Config's Reset, so this entry expects one update; untouched expects no
            // call at all.
            edited.Name = "Rzeki i kanały";
            var untouched = Config("Lasy", "LASY", 5);
            var removed = Config("Drogi", "DROGI", 3);
            removed.RemoveFlag = true;

            var manager = new DbLayerManager();
            // The removed entry is listed last, yet its delete is expected first among the calls.
            manager.Entries.AddRange(new DbLayerManagerEntry[]
            {
                new DbFeatureLayerManagerEntry(created, service, new DbFeatureLayerGenerator(mapLayer)),
                new DbFeatureLayerManagerEntry(failing, service, new DbFeatureLayerGenerator(mapLayer)),
                new DbFeatureLayerManagerEntry(edited, service),
                new DbFeatureLayerManagerEntry(untouched, service),
                new DbFeatureLayerManagerEntry(removed, service)
            });

            var result = manager.Save();

            // The new layer takes the removed layer's table, so the removal goes first.
            Assert.Equal(new[] { "delete DROGI", "create DROGI: FID,NAZWA,GEOM / 1", "update Rzeki i kanały" }, service.Calls);
            // The failed create does not stop the other calls; the failing config is the only
            // failed entry.
            Assert.False(result.IsOk);
            Assert.Same(failing, Assert.Single(result.FailedEntries).LayerConfig);
        }
    }
}
