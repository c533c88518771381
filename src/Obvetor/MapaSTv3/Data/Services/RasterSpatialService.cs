using System;
using System.Text;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Data.Services
{
    /// <summary>
    /// Raster layer storage: layer configs come from the stored procedure spRasterLayerConfig, and
    /// tile rows go into a per-layer table whose names are taken from DbRasterLayerConfig.
    /// </summary>
    public class RasterSpatialService : SpatialService, IRasterSpatialService
    {
        #region Konstruktory i wymagajace nadpisania metody bazowe

        /// <summary>
        /// Konstruktor klasy ustawiający domyślnego klienta bazy danych
        /// </summary>
        public RasterSpatialService()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor klasy z podaniem klienta bazy danych
        /// </summary>
        /// <param name="dbClient">Klient bazy danych zaimplementowany ze sterownikiem</param>
        public RasterSpatialService(IDbClient dbClient)
            : base(dbClient)
        {
        }

        /// <summary>
        /// Zwraca konfigurację warstwy rastrowej
        /// </summary>
        /// <param name="layerConfigId">Id warstwy rastrowej w bazie danych</param>
        /// <returns>Konfiguracja bazodanowej warstwy rastrowej</returns>
        public override DbLayerConfig GetLayerConfig(int layerConfigId)
        {
            // Both variables start as null so that the finally block can dispose whatever was
            // actually created before a failure.
            IDbCommand command = null;
            IDataReader reader = null;

            try
            {
                // Definicja query
                command = DbClient.GetDbCommand("spRasterLayerConfig", CommandType.StoredProcedure);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@layerConfigId", DbType.Int32, layerConfigId);

                // Wykonanie query
                reader = command.ExecuteReader();

                // Pojedynczy rekord z konfiguracją warstwy rastrowej
                DbRasterLayerConfig layerConfig = null;

                // Only the first row is read. If the procedure returns nothing, the method returns
                // null rather than throwing, so callers must check for null.
                if (reader.Read())
                {
                    // Tworzy nową konfigurację warstwy
                    layerConfig = new DbRasterLayerConfig();

                    // Wypełnia ją danymi
                    layerConfig.ID = Convert.ToInt32(reader["LayerConfigID"]);
                    layerConfig.Name = Convert.ToString(reader["Name"]);
                    layerConfig.TableName = Convert.ToString(reader["TableName"]);
                    layerConfig.IdColumnName = Convert.ToString(reader["IdColumnName"]);
                    layerConfig.SpatialColumnName = Convert.ToString(reader["SpatialColumnName"]);
                    layerConfig.SRID = Convert.ToInt32(reader["SRID"]);
                    // IsVisible is stored as a single 'Y'/'N' character. Any value other than 'Y'
                    // reads as false, and a NULL makes Convert.ToChar throw.
                    layerConfig.IsVisible = Convert.ToChar(reader["IsVisible"]) == 'Y';
                    layerConfig.ScaleColumnName = Convert.ToString(reader["ScaleColumnName"]);
                    layerConfig.TileImageColumnName = Convert.ToString(reader["TileImageColumnName"]);
                    // Reset is called after every field is set, so the config starts with no
                    // pending changes.
                    layerConfig.Reset();
                }

                return layerConfig;
            }
            finally
            {
                // The command is disposed before the reader that it produced.
                if (command != null)
                    command.Dispose();

                if (reader != null)
                    reader.Dispose();
            }
        }

        /// <summary>
        /// Zwraca liste konfiguracji warstw rastrowych
        /// </summary>
        /// <param name="onlyVisible">Zwraca tylko te warstwy ktorych wlasciwosc IsVisible ma wartosc true</param>
        /// <returns>Enumerator z konfiguracjami bazodanowych warstw rastrowych</returns>
        public override IEnumerable<DbLayerConfig> GetLayersConfigs(bool onlyVisible)
        {
            IDbCommand command = null;
            IDataReader reader = null;

            try
            {
                // Lista konfiguracji warstw rastrowych
                List<DbLayerConfig> layerConfigs = new List<DbLayerConfig>();

                // Definicja query
                command = DbClient.GetDbCommand("spRasterLayerConfig", CommandType.StoredProcedure);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@onlyVisible", DbType.String, onlyVisible ? "Y" : "N");

                // Wykonanie query
                reader = command.ExecuteReader();

                // This reads the same procedure as GetLayerConfig, but is filtered by @onlyVisible
                // instead of an id. The field mapping must stay in step with the single-row
                // version.
                while (reader.Read())
                {
                    // Tworzy nową konfigurację warstwy
                    DbRasterLayerConfig layerConfig = new DbRasterLayerConfig();

                    // Wypełnia ją danymi
                    layerConfig.ID = Convert.ToInt32(reader["LayerConfigID"]);
                    layerConfig.Name = Convert.ToString(reader["Name"]);
                    layerConfig.TableName = Convert.ToString(reader["TableName"]);
                    layerConfig.IdColumnName = Convert.ToString(reader["IdColumnName"]);
                    layerConfig.SpatialColumnName = Convert.ToString(reader["SpatialColumnName"]);
                    layerConfig.SRID = Convert.ToInt32(reader["SRID"]);
                    layerConfig.IsVisible = Convert.ToChar(reader["IsVisible"]) == 'Y';
                    layerConfig.ScaleColumnName = Convert.ToString(reader["ScaleColumnName"]);
                    layerConfig.TileImageColumnName = Convert.ToString(reader["TileImageColumnName"]);
                    layerConfig.Reset();

                    // Dodaje go do listy
                    layerConfigs.Add(layerConfig);
                }

                // The list is fully built before the reader is closed, so callers never enumerate
                // against an open connection. With no rows, an empty list is returned.
                return layerConfigs;
            }
            finally
            {
                if (command != null)
                    command.Dispose();

                if (reader != null)
                    reader.Dispose();
            }
        }

        #endregion

        #region Modyfikacyjne operacje na warstwie rastrowej w bazie danych

        /// <summary>
        /// Tworzy rastrową warstwę w bazie danych na podstawie danych definiujących warstwę
        /// oraz danych jej dotyczących
        /// </summary>
        /// <param name="layerConfig">Definiuje warstwę</param>
        /// <param name="columns">Opisuje dane dotyczące warstwy</param>
        /// <param name="tiles">Lista kafelków tworzących warstwę</param>
        public virtual void CreateLayer(DbRasterLayerConfig layerConfig, IEnumerable<DbColumn> columns, IEnumerable<GeoBitmapTile> tiles)
        {
            // Inicjacja transakcji
            IDbTransaction transaction = DbClient.BeginTransaction();

            // Zmienna przechowujące klienta DB
            IDbCommand command = null;

            // All four steps share one transaction. Each try block rolls back and rethrows on
            // failure, so a later step never runs against a rolled-back transaction.
            try
            {
                // 1. Tworzenie tabeli

                // 1.1 Tworzy tabelę z kolumnami oraz kolumnami systemowymi
                CreateTable(layerConfig.TableName, layerConfig.IdColumnName, layerConfig.SpatialColumnName, columns, layerConfig.SRID, transaction);

                // 2. Tworzenie wpisu w LayerConfig
                string queryLayerConfig = "INSERT INTO LayerConfig(Name, TableName, IdColumnName, SpatialColumnName, SRID, IsVisible) " +
                                          "VALUES (@name, @tableName, @idColumnName, @spatialColumnName, @srid, @isVisible); ";

                // LayerConfig is inserted without RasterLayerConfig columns. Those go in step 3,
                // keyed by the id read back here.
                command = DbClient.GetDbCommand(queryLayerConfig, CommandType.Text, transaction);
                DbClient.AddDbParameter(command, "@name", DbType.String, layerConfig.Name);
                DbClient.AddDbParameter(command, "@tableName", DbType.String, layerConfig.TableName);
                DbClient.AddDbParameter(command, "@idColumnName", DbType.String, layerConfig.IdColumnName);
                DbClient.AddDbParameter(command, "@spatialColumnName", DbType.String, layerConfig.SpatialColumnName);
                DbClient.AddDbParameter(command, "@srid", DbType.Int32, layerConfig.SRID);
                DbClient.AddDbParameter(command, "@isVisible", DbType.String, layerConfig.IsVisible ? "Y" : "N");

                // GetLastID must run on the same transaction straight after this insert, so that
                // it returns this row's identity and not that of a later insert.
                command.ExecuteNonQuery();

                // Uaktualniam właściwość BD
                layerConfig.ID = GetLastID(transaction);
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                // "throw ex" resets the stack trace to this line. Commit is never reached because
                // the exception leaves the method.
                throw ex;
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }

            // Step 3 relies on layerConfig.ID having been set by step 2. The command variable is
            // reused here, even though the previous one was already disposed.
            try
            {
                // 3. Tworzenie wpisu w RasterLayerConfig
                string queryRasterLayerConfig = "INSERT INTO RasterLayerConfig(LayerConfigID, ScaleColumnName, TileImageColumnName) " +
                                                "VALUES (@layerConfigID, @scaleColumnName, @tileImageColumnName); ";

                command = DbClient.GetDbCommand(queryRasterLayerConfig, CommandType.Text, transaction);
                DbClient.AddDbParameter(command, "@layerConfigID", DbType.Int32, layerConfig.ID);
                DbClient.AddDbParameter(command, "@scaleColumnName", DbType.String, layerConfig.ScaleColumnName);
                DbClient.AddDbParameter(command, "@tileImageColumnName", DbType.String, layerConfig.TileImageColumnName);

                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }

            // Table and column names cannot be SQL parameters, so they are spliced in through
            // QuoteIdentifier. Only values go through parameters.
            try
            {
                // 4. Wypełnianie wygenerowanej tabeli danymi
                string queryTable = "INSERT INTO {tableName} ({idColumnName}, {scaleColumnName}, {tileImageColumnName}, {spatialColumnName}) " +
                                    "VALUES (@id, @scale, @tileImage, geometry::STGeomFromText(@shapeWkt, @srid)); ";

                // Podstawia nazwy kolumn i ich typów
                queryTable = queryTable.Replace("{tableName}", QuoteIdentifier(layerConfig.TableName));
                // QuoteIdentifier brackets each dot-separated part, so a schema-qualified name
                // such as dbo.Tiles becomes [dbo].[Tiles].
                queryTable = queryTable.Replace("{idColumnName}", QuoteIdentifier(layerConfig.IdColumnName));
                queryTable = queryTable.Replace("{scaleColumnName}", QuoteIdentifier(layerConfig.ScaleColumnName));
                queryTable = queryTable.Replace("{tileImageColumnName}", QuoteIdentifier(layerConfig.TileImageColumnName));
                queryTable = queryTable.Replace("{spatialColumnName}", QuoteIdentifier(layerConfig.SpatialColumnName));

                // Używa DbCommand do operacji na kolekcji obiektów
                command = DbClient.GetDbCommand(queryTable, CommandType.Text, transaction);

                // Przygotowuje zapytanie przed wielokrotnym wykonaniem
                command.Prepare();

                // Wykonuje query dla każdego obiektu z kolekcji
                foreach (GeoBitmapTile tile in tiles)
                {
                    // Otwiera bitmapę GeoBitmap aby go móc odczytać
                    tile.Bitmap.Open();

                    // Czyści wszystkie parametry które zostały przekazane w poprzenim obiegu pętli
                    command.Parameters.Clear();

                    // Ustawia parametry dla query
                    DbClient.AddDbParameter(command, "@id", DbType.Int64, tile.Id);
                    // Parameters are cleared and re-added for every tile, so their order and count
                    // must match the statement on each pass.
                    DbClient.AddDbParameter(command, "@scale", DbType.Double, tile.Scale);
                    // @path does not appear in the INSERT text. It is added along with the others
                    // for every tile.
                    DbClient.AddDbParameter(command, "@path", DbType.String, tile.Bitmap.Path);
                    // Bitmaps are stored as PNG whatever their source format. This call must come
                    // after Open, because the bitmap is read here.
                    DbClient.AddDbParameter(command, "@tileImage", DbType.Binary, tile.Bitmap.ToBytes(ImageFormat.Png));
                    // The WKT is parsed by geometry::STGeomFromText with the layer SRID. If it
                    // fails, the whole layer creation rolls back.
                    DbClient.AddDbParameter(command, "@shapeWkt", DbType.String, GeoRectangleExtensions.GetWellKnownText(tile.BoundingBox));
                    DbClient.AddDbParameter(command, "@srid", DbType.Int32, layerConfig.SRID);

                    // Wykonuje zapytanie INSERT do bazy danych na obiekcie z listy
                    command.ExecuteNonQuery();

                    // Zamyka bitmapę
                    tile.Bitmap.Close();
                }
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                // If the tile list is empty, only the table and the config rows are created and
                // then committed.
                if (command != null)
                    command.Dispose();
            }

            // Uaktualnia warstwę
            layerConfig.Reset();

            // Zatwierdza transakcję
            transaction.Commit();
        }

        /// <summary>
        /// Aktuailzuje rastrową warstwę w bazie danych na podstawie danych defniujących warstwę.
        /// </summary>
        /// <param name="layerConfig">Definiuje warstę</param>
        public virtual void UpdateLayer(DbRasterLayerConfig layerConfig)
        {
            // Inicjacja transakcji
            IDbTransaction transaction = DbClient.BeginTransaction();

            // Zmienna przechowujące klienta DB
            IDbCommand command = null;

            // Only Name and IsVisible change. The table and column names are fixed once the layer
            // exists.
            try
            {
                // Tworzenie query
                string queryLayerConfig = "UPDATE LayerConfig SET Name = @name, IsVisible = @isVisible WHERE LayerConfigID = @id; ";

                command = DbClient.GetDbCommand(queryLayerConfig, CommandType.Text, transaction);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@name", DbType.String, layerConfig.Name);
                // Visibility is written as 'Y'/'N', to match how GetLayerConfig reads it.
                DbClient.AddDbParameter(command, "@isVisible", DbType.String, layerConfig.IsVisible ? "Y" : "N");
                // An unknown id updates zero rows without an error, and the transaction is still
                // committed.
                DbClient.AddDbParameter(command, "@id", DbType.Int32, layerConfig.ID);

                // Wykonanie query
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }

            // Uaktualnia warstwę
            layerConfig.Reset();

            // Zatwierdza transakcję
            transaction.Commit();
        }

        /// <summary>
        /// Usuwa rastrową warstwę w bazie danych
        /// </summary>
        /// <param name="layerConfig">Definiuje warstwę</param>
        public virtual void DeleteLayer(DbRasterLayerConfig layerConfig)
        {
            // Inicjacja transakcji
            IDbTransaction transaction = DbClient.BeginTransaction();

            // Zmienna przechowujące klienta DB
            IDbCommand command = null;

            // Config rows are deleted before the table is dropped. RasterLayerConfig goes first
            // because it refers to LayerConfigID.
            try
            {
                // Tworzenie query
                string queryLayerConfig = "DELETE FROM RasterLayerConfig WHERE LayerConfigID = @id; " +
                                          "DELETE FROM LayerConfig WHERE LayerConfigID = @id; " +
                                          "DROP TABLE {tableName}; ";

                // Podstawia nazwę tabeli do query
                queryLayerConfig = queryLayerConfig.Replace("{tableName}", QuoteIdentifier(layerConfig.TableName));

                // One batch holds two parameterised DELETEs and a DROP with a spliced name, all in
                // the same transaction.
                command = DbClient.GetDbCommand(queryLayerConfig, CommandType.Text, transaction);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@id", DbType.Int32, layerConfig.ID);

                // Wykonanie query
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }

            // Uaktualnia właściwość BD
            layerConfig.ID = -1;

            // Uaktualnia warstwę
            layerConfig.Reset();

            // Zatwierdza transakcję
            transaction.Commit();
        }

        #endregion

        #region Operacje na wierszy tabeli reprezentującej warstwę w bazie danych

        /// <summary>
        /// Operacja wstawia nowy wiersz do tabeli z danymi.
        /// </summary>
        /// <param name="tableName">Nazwa tabeli z danymi warstwy rastrowej</param>
        /// <param name="idColumn">Nazwa kolumny Id</param>
        /// <param name="scaleColumn">Nazwa kolumny Scale</param>
        /// <param name="tileImageColumn">Nazwa kolumny TileImage</param>
        /// <param name="spatialColumn">Nazwa kolumny spatial / geometryczna</param>
        /// <param name="scale">Wartość dla kolumn Scale</param>
        /// <param name="tile">Bitmapa z GeoKafelka będzie wykorzystana do wstawienia kolumny TileImage</param>
        /// <param name="boundingBox">Wartość dla kolumny spatial / geometrycnzej</param>
        /// <param name="srid">Identyfikator srid dla wstawianej kolumny spatial / geometrycznej</param>
        public virtual void InsertTile(string tableName, string idColumn, string scaleColumn, string tileImageColumn, string spatialColumn, double scale, GeoBitmapTile tile, GeoRectangle boundingBox, int srid)
        {
            // Wstawiany kafelek otrzymuje identyfikator przekazanego kafelka
            int id = tile.Id;

            // Query do wstawienia teo obrazu
            StringBuilder queryTemplate = new StringBuilder("INSERT INTO {tableName} ({idColumn}, {scaleColumn}, {tileImageColumn}, {spatialColumn}) " +
                                                            "VALUES (@id, @scale, @tileImage, geometry::STPolyFromText(@shapeWkt, @srid));");

            // Podstawia nazwy kolumn i ich typów
            queryTemplate.Replace("{tableName}", QuoteIdentifier(tableName));
            // The identifiers are bracketed. Values, including the WKT, are passed as parameters.
            queryTemplate.Replace("{idColumn}", QuoteIdentifier(idColumn));
            queryTemplate.Replace("{scaleColumn}", QuoteIdentifier(scaleColumn));
            queryTemplate.Replace("{tileImageColumn}", QuoteIdentifier(tileImageColumn));
            queryTemplate.Replace("{spatialColumn}", QuoteIdentifier(spatialColumn));

            // Odpowiada za domknięcie geometrii
            StringBuilder polygonTemplate = new StringBuilder("POLYGON((" +
                                                                "{xMin} {yMin},{xMax} {yMin}," +
                                                                "{xMax} {yMax},{xMin} {yMax}," +
                                                                "{xMin} {yMin}" +
                                                                "))");

            // Podstawia parametry do WKT
            polygonTemplate.Replace("{xMin}", boundingBox.XMin.ToString(CultureInfo.InvariantCulture));
            // InvariantCulture keeps '.' as the decimal separator. A comma culture would give "1,5
            // 2,5", which breaks the WKT coordinate list.
            polygonTemplate.Replace("{xMax}", boundingBox.XMax.ToString(CultureInfo.InvariantCulture));
            // For example, a box of 0..10 by 0..5 gives POLYGON((0 0,10 0,10 5,0 5,0 0)). The
            // first point is repeated at the end to close the ring.
            polygonTemplate.Replace("{yMin}", boundingBox.YMin.ToString(CultureInfo.InvariantCulture));
            polygonTemplate.Replace("{yMax}", boundingBox.YMax.ToString(CultureInfo.InvariantCulture));

            // This runs outside any transaction. The id parameter is taken from the tile that is
            // passed.
            IDbCommand dbCommand = null;

            try
            {
                // Ustala query i parametry
                dbCommand = DbClient.GetDbCommand(queryTemplate.ToString(), CommandType.Text);

                // Parametry query
                DbClient.AddDbParameter(dbCommand, "@id", DbType.Int64, id);
                // The tile's own Scale and BoundingBox are not used. The scale and boundingBox
                // arguments are used instead.
                DbClient.AddDbParameter(dbCommand, "@scale", DbType.Double, scale);
                // Unlike CreateLayer, the bitmap is not opened here, so it must already be
                // readable.
                DbClient.AddDbParameter(dbCommand, "@tileImage", DbType.Binary, tile.Bitmap.ToBytes(ImageFormat.Png));
                DbClient.AddDbParameter(dbCommand, "@shapeWkt", DbType.String, polygonTemplate.ToString());
                DbClient.AddDbParameter(dbCommand, "@srid", DbType.Int32, srid);

                // Wstawiani obiektu do bazy danych
                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();
            }
        }

        /// <summary>
        /// Operacja zwraca wszystkie kafelki w zadanym zakresie geograficznym - wykorzystywany jest spatial index
        /// </summary>
        /// <param name="tableName">Nazwa tabeli z danymi warstwy rastrowej</param>
        /// <param name="idColumn">Nazwa kolumny Id</param>
        /// <param name="scaleColumn">Nazwa kolumny Scale</param>
        /// <param name="spatialColumn">Nazwa kolumny spatial / geometryczna</param>
        /// <param name="scale">Wartość właściwości Scale dla zwracanych kafelków</param>
        /// <param name="boundingBox">Bounding box w ramach którego będą poszukiwane kafelki</param>
        /// <param name="srid">Wartość właściwości SRID dla zwracanych kafelków</param>
        /// <returns>Lista zawierająca wszystkie kafelki w zadanym zakresie geograficznym</returns>
        public virtual List<GeoTile> GetTilesByBoundingBox(string tableName, string idColumn, string scaleColumn, string spatialColumn, double scale, GeoRectangle boundingBox, int srid)
        {
            // Tworzy reposítory dla kafelków
            List<GeoTile> tiles = new List<GeoTile>();

            // Klient DB
            IDbCommand dbCommand = null;
            // Table and column names go to the stored procedure as ANSI strings of at most 50 or
            // 100 characters. Longer names are cut to that size by the parameter.
            IDataReader dbReader = null;

            try
            {
                // Ustala query i parametry
                dbCommand = DbClient.GetDbCommand("spTilesByBoundingBox", CommandType.StoredProcedure);

                // Paramerty query
                DbClient.AddDbParameter(dbCommand, "@tableName", DbType.AnsiString, 100, tableName);
                // The procedure builds its query from these names, and the reader below looks
                // columns up by the same names.
                DbClient.AddDbParameter(dbCommand, "@idColumn", DbType.AnsiString, 50, idColumn);
                DbClient.AddDbParameter(dbCommand, "@scaleColumn", DbType.AnsiString, 50, scaleColumn);
                DbClient.AddDbParameter(dbCommand, "@spatialColumn", DbType.AnsiString, 50, spatialColumn);
                DbClient.AddDbParameter(dbCommand, "@scale", DbType.Double, scale);
                // The search area is passed as WKT of up to 4000 characters.
                DbClient.AddDbParameter(dbCommand, "@boundingBoxAsWkt", DbType.AnsiString, 4000, boundingBox.GetWellKnownText());
                DbClient.AddDbParameter(dbCommand, "@srid", DbType.Int32, srid);

                // Wykonuje zapytanie SELECT do bazy danych
                dbReader = dbCommand.ExecuteReader();

                // Iteruje po wszystkich wierszach i przypisuje kafelki do repozytorium
                while (dbReader.Read())
                {
                    // The id is read as Int32, although CreateLayer writes it as Int64. Values
                    // above int range throw here.
                    int id = Convert.ToInt32(dbReader[idColumn]);
                    // Scale is narrowed to float and then widened back to double, so it can differ
                    // slightly from the stored value.
                    double tileScale = Convert.ToSingle(dbReader[scaleColumn]);
                    // The spatial column is expected to come back as well-known binary, which must
                    // be cast to byte[]. A NULL geometry throws.
                    RectangleShape tileBoundingBox = BaseShape.CreateShapeFromWellKnownData((byte[])dbReader[spatialColumn]).GetBoundingBox();

                    // Dodaje kafelki do repozytorium
                    tiles.Add(new GeoTile(id, tileScale, tileBoundingBox.ToGeoRectangle()));
                }

                // Zwraca repo
                return tiles;
            }
            finally
            {
                // With no matches, an empty list is returned.
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbReader != null)
                    dbReader.Dispose();
            }
        }

        /// <summary>
        /// Operacja zwraca kafelki GeoBitmapTiles dla rastrowej warstwy na podstawie podanych Id kafelków
        /// Kafelki GeoBitmapTiles są zorganizowane w listę oraz niosą informację o obrazach w kafelkach (GeoBitmap) i 
        /// mogą być przekazane bezpośrednio do rendera.
        /// </summary>
        /// <param name="tableName">Nazwa tabeli z danymi warstwy rastrowej</param>
        /// <param name="idColumn">Nazwa kolumny Id</param>
        /// <param name="scaleColumn">Nazwa kolumny Scale</param>
        /// <param name="spatialColumn">Nazwa kolumny spatial / geometryczna</param>
        /// <param name="tileImageColumn">Nazwa kolumny TileImage</param>
        /// <param name="ids">Kafelki do wybrania</param>
        /// <returns>Lista kafelków zawierający też bitmapy kafelków</returns>
        public virtual DisposableList<GeoBitmapTile> GetBitmapTilesByIds(string tableName, string idColumn, string scaleColumn, string spatialColumn, string tileImageColumn, IEnumerable<int> ids)
        {
            // Repozytorium dla kafelków graficznych
            DisposableList<GeoBitmapTile> bitmapTiles = new DisposableList<GeoBitmapTile>();

            // Konwertuje ID na klauzulę OSQL IN
            // Istotne: spBitmapTilesByIds wymaga OSQL IN stringa jako parametru
            string idOSqlIn = ids.Select(item => item.ToString()).Aggregate((item1, item2) => item1 + ", " + item2);

            // Klient DB
            IDbCommand dbCommand = null;
            // Aggregate with no seed throws InvalidOperationException on an empty id set. Callers
            // must pass at least one id.
            IDataReader dbReader = null;

            try
            {
                dbCommand = DbClient.GetDbCommand("spBitmapTilesByIds", CommandType.StoredProcedure);

                // Ustala query i parametry
                DbClient.AddDbParameter(dbCommand, "@tableName", DbType.AnsiString, 100, tableName);
                // For example, ids {3, 7, 12} become "3, 7, 12". The whole list must fit in the
                // 4000-character parameter.
                DbClient.AddDbParameter(dbCommand, "@idColumn", DbType.AnsiString, 50, idColumn);
                DbClient.AddDbParameter(dbCommand, "@scaleColumn", DbType.AnsiString, 50, scaleColumn);
                DbClient.AddDbParameter(dbCommand, "@spatialColumn", DbType.AnsiString, 50, spatialColumn);
                DbClient.AddDbParameter(dbCommand, "@tileImageColumn", DbType.AnsiString, 50, tileImageColumn);
                DbClient.AddDbParameter(dbCommand, "@idsList", DbType.AnsiString, 4000, idOSqlIn);

                // Wykonuje zapytanie SELECT do bazy danych
                dbReader = dbCommand.ExecuteReader();

                // Iteruje po wszystkich wierszach i przypisuje kafelki do repozytorium
                while (dbReader.Read())
                {
                    int id = Convert.ToInt32(dbReader[idColumn]);
                    double tileScale = Convert.ToSingle(dbReader[scaleColumn]);
                    RectangleShape tileBoundingBox = BaseShape.CreateShapeFromWellKnownData((byte[])dbReader[spatialColumn]).GetBoundingBox();
                    // Each tile owns its GeoBitmap. The DisposableList is returned for the caller
                    // to dispose.
                    GeoBitmap tileBitmap = GeoBitmap.FromBytes((byte[])dbReader[tileImageColumn]);

                    // Dodaje kafelki do repozytorium
                    bitmapTiles.Add(new GeoBitmapTile(id, tileScale, tileBoundingBox.ToGeoRectangle(), tileBitmap));
                }

                // If an exception is thrown after some tiles are added, the list and its bitmaps
                // are not disposed here.
                return bitmapTiles;
            }
            finally
            {
                // The command is disposed before its reader, as in the other readers in this
                // class.
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbReader != null)
                    dbReader.Dispose();
            }
        }

        #endregion
    }
}
