/*
 * Describes one band of a tree-list header used by statistics filters: its level, caption, parent
 * band, column count, band index and a list of owned integer indexes. Callers build a band through
 * either constructor and then fill it through the property setters or through AddOwnedIndex and
 * RemoveOwnedIndex. Clone returns a separate copy. It copies the scalar fields, gives the copy its
 * own new list of owned indexes, and clones the parent band recursively, so the copy shares no
 * list or parent object with the original.
 */
namespace Obvetor.ObraTix.Filters.EwidStat
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class TreeListBand : ICloneable
    {
        #region Private member

        int level;

        string caption;

        /// <summary>
        /// Starts at -1, and Clone copies it across, but the XmlIgnore on OldWidth keeps it out of
        /// XML, so a band read back from XML always has -1 here.
        /// </summary>
        int oldWidth = -1;

        TreeListBand parentBand;

        int columnCount;

        int bandIndex;

        /// <summary>
        /// Starts as an empty list; the setter either replaces it or clears it, so the shown code
        /// never leaves it null.
        /// </summary>
        List<int> ownedIndexesList = new List<int>();

        #endregion

        #region Public proprties

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create bands when reading
        /// XML.
        /// </summary>
        public TreeListBand()
        {
        }

        public TreeListBand( int level, string caption )
        {
            this.level = level;
            this.caption = caption;
        }

        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        [XmlIgnore]
        public int OldWidth
        {
            get { return this.oldWidth; }
            set { this.oldWidth = value; }
        }

        public TreeListBand ParentBand
        {
            get { return this.parentBand; }
            set { this.parentBand = value; }
        }


        /// <summary>
        /// Количество колонок в бэнде (в том числе и в включённых бэнда)
        /// </summary>
        public int ColumnCount
        {
            get { return this.columnCount; }
            set { this.columnCount = value; }
        }

        /// <summary>
        /// Индекс бэнда в общем списке бэндов для статистики (не зависит от расскрытия бэндов)
        /// </summary>
        public int BandIndex
        {
            get { return this.bandIndex; }
            set { this.bandIndex = value; }
        }

        public List<int> OwnedIndexesList
        {
            get { return this.ownedIndexesList; }
            // A non-null list is stored by reference and not copied, so later changes the caller
            // makes to that list appear in this band.
            set
            {
                if (value != null)
                {
                    this.ownedIndexesList = value;
                }
                else
                {
                    // A null value empties the current list instead of storing null, so existing
                    // holders of the old list see it become empty.
                    this.ownedIndexesList.Clear();
                }
            }
        }

        #endregion

        #region Public methods

        public void AddOwnedIndex( int ownedIndex )
        {
            this.ownedIndexesList.Add( ownedIndex );
        }

        public void RemoveOwnedIndex( int ownedIndex )
        {
            // List.Remove drops only the first matching value, so if an index was added twice, one
            // copy remains.
            this.ownedIndexesList.Remove( ownedIndex );
        }

        #endregion


        #region ICloneable Members

        public object Clone()
        {
            TreeListBand band = new TreeListBand( this.level, this.caption );
            band.bandIndex = this.bandIndex;
            band.columnCount = this.columnCount;
            band.oldWidth = this.oldWidth;
            if (this.parentBand != null)
            {
                // Each ancestor is cloned in turn, so a band three levels deep produces three new
                // band objects in its copy.
                band.parentBand = (TreeListBand)this.parentBand.Clone();
            }
            if (this.ownedIndexesList != null)
            {
                band.ownedIndexesList = new List<int>(this.ownedIndexesList);
            }
            return band;
        }

        #endregion

    }
}
