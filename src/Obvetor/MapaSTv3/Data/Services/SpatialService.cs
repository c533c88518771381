using System;
using System.Data;
using System.Text;
using Obvetor.Geo.Common;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using System.Linq;

namespace Obvetor.MapaSTv3.Data.Services
{
    /// <summary>
    /// Usługa zapewnia dostęp do warstwy informacyjnej w bazie danych
    /// </summary>
    public class SpatialService : BasicService, ISpatialService
    {
        #region Konstruktory i wymagajace nadpisania metody bazowe

        // Wymagane jest stosowanie operatora virtual aby moc użyć wzorca new i polimorfizmu w operacjach projeky

        /// <summary>
        /// Konstruktor klasy ustawiający domyślnego klienta bazy danych
        /// </summary>
        public SpatialService() :
            this(null)
        {
        }

        /// <summary>
        /// Konstruktor klasy z podaniem klienta bazy danych
        /// </summary>
        /// <param name="dbClient">Klient bazy danych zaimplementowany ze sterownikiem</param>
        public SpatialService(IDbClient dbClient) : 
            base(dbClient)
        { 
        }

        /// <summary>
        /// Zwraca konfigurację warstwy
        /// </summary>
        /// <param name="layerConfigId">Id warstwy w bazie danych</param>
        /// <returns>Konfiguracja bazodanowej warstwy</returns>
        public virtual DbLayerConfig GetLayerConfig(int layerConfigId)
        {
            // The base class has no layer table of its own. Subclasses such as
            // RasterSpatialService must override this.
            throw new NotImplementedException("Brak implementacji w klasie bazowej");
        }

        /// <summary>
        /// Zwraca liste konfiguracji warstw
        /// </summary>
        /// <param name="onlyVisible">Zwraca tylko te warstwy ktorych wlasciwosc IsVisible ma wartosc true</param>
        /// <returns>Enumerator z konfiguracjami bazodanowych warstw</returns>
        public virtual IEnumerable<DbLayerConfig> GetLayersConfigs(bool onlyVisible)
        {
            // Same as GetLayerConfig: callers must use a subclass that overrides this.
            throw new NotImplementedException("Brak implementacji w klasie bazowej");
        }

        #endregion 

        #region Operacja na istniejących indeksach

        /// <summary>
        /// Zwraca nazwy nazwy indeksów dla zadanej tabeli
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <returns>Lista indeksów przypisanych do zadanej tabeli</returns>
        public virtual List<string> GetSpatialIndexesNames(string tableName)
        {
            // Kolekcja indeksów
            List<string> indexes = new List<string>();

            // Zmienna przechowująca klienta DB
            IDbCommand command = null;
            // Both are disposed in finally even if reading fails partway through.
            IDataReader reader = null;

            try
            {
                command = DbClient.GetDbCommand("spSpatialIndexesNames", CommandType.StoredProcedure);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@tableName", DbType.AnsiString, 100, tableName);

                // Wykonywanie query
                reader = command.ExecuteReader();

                // Iterowanie po wierszach query
                while (reader.Read())
                {
                    // Only the first column of each row is taken, as the index name.
                    indexes.Add(reader.GetString(0));
                }
            }
            finally
            {
                if (command != null)
                    command.Dispose();

                if (reader != null)
                    reader.Dispose();
            }

            // Returns an empty list, never null, when the table has no spatial indexes.
            return indexes;
        }        

        /// <summary>
        /// Operacja zwraca wartość informująca czy zadaany indeks istnieje dla zadanej tabeli
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <returns>Wartość informująca czy indeks istnieje</returns>
        public virtual bool IsSpatialIndexExist(string tableName)
        {
            // Sprawdza czy mamy jakikolwiek indeks dla zadanej tabeli
            if (GetSpatialIndexesNames(tableName).Count > 0)
                return true;

            // Any spatial index counts, whatever its bounds or column.
            return false;
        }

        /// <summary>
        /// Operacja tworzy indeks dla zadanej tabeli
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <param name="spatialColumn">Nazwa kolumny przestrzennej</param>
        /// <param name="boundingBox">Prostokąt granic w ramach któego będzie działał indeks</param>
        public virtual void CreateSpatialIndex(string tableName, string spatialColumn, GeoRectangle boundingBox)
        {
            // Zmienna przechowująca klienta DB
            IDbCommand command = null;

            // The index bounds come from the given box. Geometry outside it is not covered
            // efficiently by the index.
            try
            {
                // Tworzenie query do tworzenia indeksu
                command = DbClient.GetDbCommand("spSpatialIndexCreate", CommandType.StoredProcedure);

                // Definicja parametrów query
                DbClient.AddDbParameter(command, "@tableName", DbType.AnsiString, 100, tableName);
                // The spatial column name is sized to 100 here, whereas the other methods use 50.
                DbClient.AddDbParameter(command, "@spatialColumn", DbType.AnsiString, 100, spatialColumn);
                DbClient.AddDbParameter(command, "@boundingBoxXMin", DbType.Double, boundingBox.XMin);
                DbClient.AddDbParameter(command, "@boundingBoxXMax", DbType.Double, boundingBox.XMax);
                DbClient.AddDbParameter(command, "@boundingBoxYMin", DbType.Double, boundingBox.YMin);
                DbClient.AddDbParameter(command, "@boundingBoxYMax", DbType.Double, boundingBox.YMax);

                // Wykonanie query
                command.ExecuteNonQuery();
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }
        }

        /// <summary>
        /// Operacja usuwa indeks dla zadanej tabeli
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <param name="indexesNames">Nazwy indeksów do usunięcia</param>
        public virtual void DropSpatialIndexes(string tableName, IEnumerable<string> indexesNames)
        {
            // Jeżeli nie otrzymaliśmy indeksów do usunięcia wychodzimy
            if (indexesNames.Count() == 0)
                return;

            // Pod-query DROP
            StringBuilder queryDrop = new StringBuilder("DROP INDEX {indexesList}; ");

            // Pod-query - lista indeksów do usunięcia
            StringBuilder builder = new StringBuilder();

            // The list is enumerated twice, once by Count() and once here, so a one-shot sequence
            // will come back empty the second time.
            foreach (string indexName in indexesNames)
            {
                // For example, indexes A and B on table T produce "[A] ON [T], [B] ON [T], ". The
                // trailing ", " is removed below.
                builder.AppendFormat("{0} ON {1}, ", QuoteIdentifier(indexName), QuoteIdentifier(tableName));
            }

            // Usuwa ostatni separator dla listy indeksów
            builder.Remove(builder.Length - 2, 2);

            // Pod-query wstawiana do parametru w DROP
            queryDrop.Replace("{indexesList}", builder.ToString());

            // Zmienna przechowująca klienta DB
            IDbCommand command = null;

            try
            {
                // All indexes are dropped in one statement outside a transaction. Whether a single
                // bad name stops the rest is up to the server.
                command = DbClient.GetDbCommand(queryDrop.ToString(), CommandType.Text);

                command.ExecuteNonQuery();
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }
        }

        #endregion

        #region Operacje na indeksach wygenerowanych w bazie danych

        /// <summary>
        /// Zwraca bounding box dla indeksu na tabeli.
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <returns>Zwraca bounding box jeżeli tabela posiada indeks</returns>
        public virtual GeoRectangle GetSpatialIndexBoundingBox(string tableName)
        {
            // Zmienna przechowująca klienta DB
            IDbCommand command = null;
            // Expects the columns in the order XMin, YMin, XMax, YMax. This differs from the
            // argument order used when creating the index.
            IDataReader reader = null;

            try
            {
                // Definicja query
                command = DbClient.GetDbCommand("spSpatialIndexBoundingBox", CommandType.StoredProcedure);
                DbClient.AddDbParameter(command, "@tableName", DbType.AnsiString, 100, tableName);

                // Wykonywanie query
                reader = command.ExecuteReader();

                // Odczyt pojedynczego wiersza - bounding box
                if (reader.Read())
                {
                    double xMin = reader.GetDouble(0);
                    double yMin = reader.GetDouble(1);
                    double xMax = reader.GetDouble(2);
                    double yMax = reader.GetDouble(3);

                    return new GeoRectangle(xMin, yMin, xMax, yMax);
                }
                else
                {
                    // An empty result means the table has no spatial index, so this throws instead
                    // of returning an empty box.
                    throw new SpatialIndexException("There is no spatial index on table '" + tableName + "'");
                }
            }
            finally
            {
                if (command != null)
                    command.Dispose();

                if (reader != null)
                    reader.Dispose();
            }
        }

        /// <summary>
        /// Operacja zwraca bounding box z całej tabeli.
        /// </summary>
        /// <param name="tableName">Nazwa tabeli na której operujemy</param>
        /// <param name="spatialColumn">Nzawa kolumny przestrzennej na której operujemy</param>
        /// <returns>Bounding box całej tabeli</returns>
        public virtual GeoRectangle GetBoundingBox(string tableName, string spatialColumn)
        {
            // Zmienna przechowująca klienta DB
            IDbCommand command = null;
            // The procedure returns the extent of the whole table as well-known binary in its
            // first column.
            IDataReader reader = null;

            try
            {
                // Definicja query
                command = DbClient.GetDbCommand("spAllFeaturesBoundingBox", CommandType.StoredProcedure);
                DbClient.AddDbParameter(command, "@tableName", DbType.AnsiString, 100, tableName);
                DbClient.AddDbParameter(command, "@spatialColumn", DbType.AnsiString, 50, spatialColumn);

                // Wykonywanie query
                reader = command.ExecuteReader();

                // Odczyt pojedynczego wiersza - bounding box
                if (reader.Read())
                {
                    // Zwrotka stukturze prostokąta indeksu
                    var indexBoundingBox = new RectangleShape();
                    // A NULL first column, for example from an empty table, fails at the byte[]
                    // cast rather than reaching the else branch.
                    indexBoundingBox.LoadFromWellKnownData((byte[])reader[0]);

                    return indexBoundingBox.ToGeoRectangle();
                }
                else
                {
                    // This is reached only when the procedure returns no row at all.
                    throw new DataException("Query did not return the valid bounding box");
                }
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

        #region Metody pomocnicze

        /// <summary>
        /// Zwraca nazwę obiektu bazy danych ujętą w nawiasy kwadratowe
        /// </summary>
        /// <param name="name">Nazwa obiektu, opcjonalnie ze schematem</param>
        /// <returns>Nazwa bezpieczna do wstawienia w treść zapytania</returns>
        protected static string QuoteIdentifier(string name)
        {
            // Null and "" are returned unchanged, without brackets.
            if (string.IsNullOrEmpty(name))
                return name;

            // Dots always split the name, so a plain name cannot contain a dot.
            string[] parts = name.Split('.');

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();

                // Parts that are already bracketed are unwrapped first, and "]]" is unescaped.
                // Quoting twice therefore gives the same result as quoting once.
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");

                // Each inner ']' is doubled. For example, a]b becomes [a]]b].
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }

            return string.Join(".", parts);
        }

        #endregion
    }
}
