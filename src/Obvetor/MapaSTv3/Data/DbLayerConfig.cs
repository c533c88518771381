using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Data;

namespace Obvetor.MapaSTv3.Data
{
    /// <summary>
    /// Reprezentuje konfiguracje sk³adowej przestrzennej warstwy bazodanowej (tzn. mo¿e to byæ tylko warstwa
    /// rastrowa lub wektorowa; warstwa kompozytowa jest obs³ugiwana w <see cref="DbMultiLayerConfig"/>).
    /// </summary>
    public abstract class DbLayerConfig : ICloneableDeep<DbLayerConfig>
    {
        /// <summary>
        /// -1 marks a layer that has no identifier assigned yet.
        /// </summary>
        private int id = -1;
        private string name;
        private string tableName;
        private string idColumnName;
        private string spatialColumnName;
        private int srid;
        private bool isVisible;
        private bool modified;
        private bool removeFlag;

        /// <summary>
        /// Tworzy nowy obiekt
        /// </summary>
        public DbLayerConfig()
        {
        }
        /// <summary>
        /// Pobranie lub ustawienie identyfikatora
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Pobranie lub ustawienie nazwy warstwy.
        /// </summary>
        public string Name
        {
            get { return name; }
            // Each editable setter sets the Modified flag so changed layers can be detected for
            // saving.
            set
            {
                name = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie lub ustawienie nazwy tabeli.
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set
            {
                tableName = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie lub ustawienie nazwy kolumny identyfikatora obiektów.
        /// </summary>
        public string IdColumnName
        {
            get { return idColumnName; }
            set
            {
                idColumnName = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie lub ustawienie nazwy kolumny geometrii obiektów.
        /// </summary>
        public string SpatialColumnName
        {
            get { return spatialColumnName; }
            set
            {
                spatialColumnName = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie lub ustawienie kodu odwzorowania przestrzennego (SRID) warstwy.
        /// </summary>
        public int SRID
        {
            get { return srid; }
            set
            {
                srid = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie lub ustawienie informacji, czy warstwa jest widoczna.
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                isVisible = value;
                modified = true;
            }
        }
        /// <summary>
        /// Pobranie informacji, czy dane w warstwie zosta³y zmodyfikowane.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            protected set { modified = value; }
        }
        /// <summary>
        /// Pobranie lub ustawienie flagi wskazuj¹cej, ¿e warstwa ma zostaæ usuniêta z bazy danych.
        /// </summary>
        public bool RemoveFlag
        {
            get { return removeFlag; }
            // Setting this flag does not mark the layer as modified.
            set { removeFlag = value; }
        }
        /// <summary>
        /// Wyzerowanie flagi <see cref="Modified"/> oraz <see cref="RemoveFlag"/>
        /// </summary>
        public void Reset()
        {
            modified = false;
            removeFlag = false;
        }
        /// <summary>
        /// Tworzy kopiê "g³êbok¹" obiektu.
        /// </summary>
        /// <returns>Klon tego obiektu</returns>
        public virtual DbLayerConfig CloneDeep()
        {
            // A memberwise clone copies all fields, including the Modified and RemoveFlag flags;
            // the fields here are strings and values only.
            return (DbLayerConfig)this.MemberwiseClone();
        }
    }
}
