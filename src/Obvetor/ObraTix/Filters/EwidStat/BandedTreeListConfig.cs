using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using DevExpress.XtraTreeList.Columns;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Holds the header layout for a banded tree grid: grid columns plus bands, where each band
    /// lists the indexes of its child bands in BandList in OwnedIndexesList.
    /// </summary>
    public class BandedTreeListConfig : ICloneable
    {
        /// <summary>
        /// -1 marks the cached maximum band level as stale; any method that changes bandList resets
        /// it so MaxBandLevel recomputes.
        /// </summary>
        private int maxBandLevel = -1;
        private List<TreeListColumn> columnList = new List<TreeListColumn>();
        private List<TreeListBand> bandList = new List<TreeListBand>();

        public List<TreeListColumn> ColumnList
        {
            get { return columnList; }
            // A null value clears the current list instead of storing null, so the list is never
            // null.
            set
            {
                if (value != null)
                    columnList = value;
                else
                    columnList.Clear();
            }
        }

        public List<TreeListBand> BandList
        {
            get { return bandList; }
            set
            {
                if (value != null)
                    bandList = value;
                else
                    bandList.Clear();
            }
        }
        
        [XmlIgnore]
        public int MaxBandLevel
        {
            get
            {
                // With no bands the getter keeps returning -1, so CalculateBands then puts the new
                // column bands at level 0.
                if (maxBandLevel == -1 && bandList.Count > 0)
                    maxBandLevel = bandList.Max(obj => obj.Level);
                return maxBandLevel;
            }
        }

        /// <summary>
        /// Metoda dodaje kolumnę do bandów
        /// </summary>
        /// <param name="column"></param>
        public void AddColumn(TreeListColumn column)
        {
            columnList.Add(column);
        }

        /// <summary>
        /// Metoda usuwa kolumnę z bandów
        /// </summary>
        /// <param name="column"></param>
        public void RemoveColumn(TreeListColumn column)
        {
            columnList.Remove(column);
        }

        /// <summary>
        /// Metoda usuwa kolumnę z bandów
        /// </summary>
        /// <param name="index"></param>
        public void RemoveColumn(int index)
        {
            columnList.RemoveAt(index);
        }

        /// <summary>
        /// Metoda dodaje band do listy
        /// </summary>
        /// <param name="band"></param>
        public void AddBand(TreeListBand band)
        {
            // BandIndex must equal the band's position in bandList, so every add or remove
            // renumbers all bands.
            bandList.Add(band);
            maxBandLevel = -1;
            for (int i = 0; i < bandList.Count; i++)
            {
                bandList[i].BandIndex = i;
            }
        }

        /// <summary>
        /// Metoda usuwa band z listy
        /// </summary>
        /// <param name="band"></param>
        public void RemoveBand(TreeListBand band)
        {
            bandList.Remove(band);
            maxBandLevel = -1;
            for (int i = 0; i < bandList.Count; i++)
            {
                bandList[i].BandIndex = i;
            }
        }

        /// <summary>
        /// Metoda usuwa band z listy na ustalonym indeksie
        /// </summary>
        /// <param name="index"></param>
        public void RemoveBand(int index)
        {
            bandList.RemoveAt(index);
            maxBandLevel = -1;
            for (int i = 0; i < bandList.Count; i++)
            {
                bandList[i].BandIndex = i;
            }
        }

        /// <summary>
        /// Metoda buduje listę TreeListBand dla grida gdzie poziom najwyższej listy określony jest wielkością listy kolumn
        /// w BandedTreeListConfig
        /// </summary>
        public void CalculateBands()
        {
            //obliczenie nowej wartości dla poziomu najwyższej listy = o 1
            int newBandsLevel = MaxBandLevel + 1;

            //Dodanie do Bands na początek listy, nowych bandów dla kolumn stworzonych bez bandów
            for (int columnIndex = ColumnList.Count - 1; columnIndex >= 0; columnIndex--)
            {
                TreeListBand tlBand = new TreeListBand(newBandsLevel, ColumnList[columnIndex].Caption);
                tlBand.OwnedIndexesList.Add(columnIndex);
                tlBand.ColumnCount = 1;
                bandList.Insert(0, tlBand);
            }

            // Set directly because the new leaf level is already known, and the cached value was
            // not reset by the inserts.
            maxBandLevel = newBandsLevel;

            // Before the inserts, owned indexes pointed into the old list. Each old band has now
            // shifted by ColumnList.Count positions, so non-leaf parents get their child indexes
            // shifted by that amount.
            foreach (var band in BandList.Where(o => o.Level < newBandsLevel))
            {
                //kopiujemy zawartość owned indexes (dzięki to lepszej wydajności niz Clone)
                List<int> collOldIndex = new List<int>(band.OwnedIndexesList);
                // A band one level above the leaves already owned column indexes, which now match
                // the leaf band positions, so its list is kept unchanged.
                if (band.Level < newBandsLevel - 1)
                    band.OwnedIndexesList.Clear();

                //ustawiamy rodzica bandom podrzędnym
                foreach (int i in collOldIndex)
                {
                    if (band.Level < newBandsLevel - 1)
                    {
                        // For example, with 3 columns, a child previously at index 1 now sits at
                        // index 4.
                        band.AddOwnedIndex(i + ColumnList.Count);
                        bandList[i + ColumnList.Count].ParentBand = band;
                    }
                    else
                        bandList[i].ParentBand = band;
                }
                // ColumnCount is the number of leaf bands under this band, counted through the
                // rebuilt OwnedIndexesList.
                band.ColumnCount = CountColumns(band);
            }

            for (int i = 0; i < bandList.Count; i++)
            {
                bandList[i].BandIndex = i;
            }
        }

        /// <summary>
        /// Recursively counts leaf-level bands under a band; it assumes every owned index is valid
        /// in bandList and the ownership graph has no cycles.
        /// </summary>
        private int CountColumns(TreeListBand band)
        {
            int count = 0;
            foreach (int index in band.OwnedIndexesList)
            {
                TreeListBand tlBand = bandList[index];
                if (tlBand.Level == MaxBandLevel)
                    count++;
                else
                    count += CountColumns(tlBand);
            }
            return count;
        }

        /// <summary>
        /// Metoda dla określonego obiektu BandedTreeListConfig tworzy nowy obiekt o tych samych wartościach pól.
        /// </summary>
        /// <returns>Nowa instancja obiektu BandedTreeListConfig
        /// </returns>
        public object Clone()
        {
            // Bands are cloned one by one, but the column list is a new list over the same
            // TreeListColumn instances.
            BandedTreeListConfig clone = new BandedTreeListConfig();
            clone.maxBandLevel = maxBandLevel;
            if (bandList != null)
            {
                clone.bandList = new List<TreeListBand>();
                foreach (TreeListBand band in bandList)
                    clone.bandList.Add((TreeListBand)band.Clone());
            }
            if (columnList != null)
                clone.columnList = new List<TreeListColumn>(columnList);

            return clone;
        }
    }
}
