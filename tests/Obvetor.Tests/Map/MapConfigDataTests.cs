/*
 * Tests the storage side of the map configuration, using a global parameter persister that keeps
 * saved values in a dictionary. A database connections entry is saved, its stored text is checked
 * for the plain password, and it is loaded into a fresh entry. The persister's IsPersisted is
 * checked for a value-type parameter. A database layer generator is checked to turn in-memory
 * layer columns into table columns and features.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Manager;
using Obvetor.MapaSTv3.Data.SqlClient;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapConfigDataTests
    {
        /// <summary>Keeps the saved parameters in memory, as the system parameters would.</summary>
        private class MemoryPersister : GlobalParameterPersister
        {
            /// <summary>
            /// Keyed by parameter kind, so a second save of the same kind replaces the first value.
            /// </summary>
            public readonly Dictionary<GlobalParameterKind, object> Saved = new Dictionary<GlobalParameterKind, object>();

            public override void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml)
            {
                Saved[parameterKind] = value;
            }

            public override T LoadParameterOrDefault<T>(GlobalParameterKind parameterKind, T defaultValue, bool isXml)
            {
                object value;
                // A kind never saved returns the caller's default, and isXml is ignored; a stored
                // value of a type other than T throws on the cast.
                return Saved.TryGetValue(parameterKind, out value) ? (T)value : defaultValue;
            }
        }

        [Fact]
        public void DbConnectionsEntry_IsSavedWithTheEncryptedPasswordAndReadBack()
        {
            // ApplicationInfo is set before the entry is used, with the folder of the assembly
            // that holds SqlConnectionConfig as its directory.
            GeoFramework.ApplicationInfo = new ApplicationInfo("test", Path.GetDirectoryName(typeof(SqlConnectionConfig).Assembly.Location));
            var persister = new MemoryPersister();
            var entry = new DbConnectionsGlobalConfigEntry { Persister = persister };
            Assert.False(entry.IsPersisted);
            entry.Configs.Add(new SqlConnectionConfig("Mapy", "127.0.0.1", "1433", "gis", "tajne", "MAPY"));
            entry.Save();

            Assert.True(entry.IsPersisted);
            // The saved value is a string under DbConnectionsConfiguration, and the plain password
            // "tajne" must not appear in it.
            Assert.DoesNotContain("tajne", (string)persister.Saved[GlobalParameterKind.DbConnectionsConfiguration]);

            var read = new DbConnectionsGlobalConfigEntry { Persister = persister };
            read.Load();
            var config = Assert.IsType<SqlConnectionConfig>(Assert.Single(read.Configs));
            Assert.Equal(entry.Configs[0].Id, config.Id);
            // The reloaded config keeps the saved Id and compares equal to the original, and
            // DecryptPassword recovers the plain text the stored string hid.
            Assert.Equal(entry.Configs[0], config);
            Assert.Equal("tajne", config.DecryptPassword());
            Assert.Contains("Data Source=127.0.0.1,1433", config.GetConnectionString());
            Assert.Contains("Initial Catalog=MAPY", config.GetConnectionString());
        }

        [Fact]
        public void Persister_AValueTypeParameterNeverSavedIsNotPersisted()
        {
            var persister = new MemoryPersister();
            // Before any save IsPersisted<int> is false for the kind; once 5 is saved under it,
            // the dictionary holds it and IsPersisted turns true.
            Assert.False(persister.IsPersisted<int>(GlobalParameterKind.WorkspaceDirectory, false));
            persister.SaveParameter(GlobalParameterKind.WorkspaceDirectory, 5, false);
            Assert.True(persister.IsPersisted<int>(GlobalParameterKind.WorkspaceDirectory, false));
        }

        [Fact]
        public void FeatureLayerGenerator_BuildsTheTableColumnsFromTheLayer()
        {
            var columns = new[]
            {
                new FeatureSourceColumn("NAZWA", "string", 40),
                new FeatureSourceColumn("DLUG", "double", 0),
                new FeatureSourceColumn("DATA", "date", 0)
            };
            var feature = new Feature(new PointShape(1, 2), new Dictionary<string, string> { { "NAZWA", "A" }, { "DLUG", "1.5" }, { "DATA", "" } });
            var generator = new DbFeatureLayerGenerator(new InMemoryFeatureLayerWrp(columns, new[] { feature }));

            // The id column named in the layer config comes first, then the layer's columns in
            // their order, then GEOM for the shape.
            List<DbColumn> dbColumns = generator.GetDbColumns(new DbFeatureLayerConfig { IdColumnName = "FID" });

            Assert.Equal(new[] { "FID", "NAZWA", "DLUG", "DATA", "GEOM" }, dbColumns.Select(item => item.Name));
            // Types follow the layer column types: string gives NVarchar, double gives Real, date
            // gives Unknown, and the shape gives Geometry.
            Assert.Equal(new[] { DbColumnType.NVarchar, DbColumnType.NVarchar, DbColumnType.Real, DbColumnType.Unknown, DbColumnType.Geometry },
                dbColumns.Select(item => item.Type).ToArray());
            // Only the id column is not nullable, and the string column keeps its size of 40.
            Assert.False(dbColumns[0].IsNullable);
            Assert.True(dbColumns.Skip(1).All(item => item.IsNullable));
            Assert.Equal(40, dbColumns[1].Size);
            // GetFeatures(null) returns the layer's one feature, with the value text "1.5"
            // unchanged.
            Assert.Equal("1.5", Assert.Single(generator.GetFeatures(null)).ColumnValues["DLUG"]);
        }
    }
}
