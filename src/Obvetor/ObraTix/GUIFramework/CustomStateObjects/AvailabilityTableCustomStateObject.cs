/*
 * Holds the saved settings of an availability table view in three groups, SiS, Incidents and KG.
 * The settings are column visibility flags, named dynamic columns, vehicle dictionary ids to
 * count, colors and timing values. Each group has its own reset method. The SiS and KG resets fill
 * their vehicle lists by walking the vehicle dictionary tree recursively from its root, and the
 * SiS walk prunes three subtrees. The refreshTime and bufferAlertId fields are shared: both the
 * SiS and KG resets write them, so the reset that runs last decides their values. Lists marked
 * XmlIgnore are skipped by XmlSerializer, but they are still part of the binary serialization that
 * the Serializable attribute enables.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities;
using System.Drawing;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    [Serializable]
    public class AvailabilityTableCustomStateObject : ICustomStateObject
    {
        /// <summary>
        /// Nullable, so no buffer alert is chosen until one is set; both SetSiSDefaults and
        /// SetKGDefaults put it back to null.
        /// </summary>
        private long? bufferAlertId;
        /// <summary>
        /// Dictionary value ids of vehicles counted in the SiS table; SetSiSDefaults refills it
        /// from the vehicle tree and sorts it ascending.
        /// </summary>
        private List<long> selectedVehiclesToCount;
        /// <summary>
        /// The SiS column flags start true at construction, and SetSiSDefaults sets them to true
        /// again.
        /// </summary>
        private bool showColPSP = true;
        private bool showColZSP = true;
        private bool showColOspKsrg = true;
        private bool showColOsp = true;
        private bool showColRate = true;
        /// <summary>
        /// Empty until SetSiSDefaults fills it with nine hidden columns named SIS1 to SIS9.
        /// </summary>
        private List<DynamicColumn> sisDynamicColumns;
        /// <summary>
        /// Reset to 0 by SetSiSDefaults.
        /// </summary>
        private int rateColIndex;

        private bool showColFire = true;
        private bool showColMZ = true;
        private bool showColAF = true;
        private bool showColAll = true;
        private bool showColAllStat = true;
        private bool showColAllRate = true;
        private bool showColSpecial = true;
        private bool showColSpecialStat = true;
        private bool showColSpecialRate = true;
        /// <summary>
        /// Stays 0 from construction until SetIncidentsDefaults sets it to 7.
        /// </summary>
        private short countRateForDays;
        /// <summary>
        /// Empty until SetIncidentsDefaults fills it with four hidden columns named Flaga1 to
        /// Flaga4.
        /// </summary>
        private List<DynamicColumn> incidentsDynamicColumns;

        /// <summary>
        /// ARGB values as produced by Color.ToArgb. Until SetKGDefaults runs these are 0, which as
        /// ARGB is fully transparent black, not the opaque black with alpha 255 that SetKGDefaults
        /// stores.
        /// </summary>
        private int colorFire;
        private int colorMZ;
        private int colorAF;

        //configKG
        private bool showKGFires = true;
        private bool showKGMZ = true;
        private bool showKGSum = true;
        /// <summary>
        /// Stays 0 until SetKGDefaults sets it to 3.
        /// </summary>
        private short countKGDiagramForHours;
        /// <summary>
        /// Exposed as KGRefreshTime, but SetSiSDefaults writes it as well; both resets store
        /// 300000.
        /// </summary>
        private int refreshTime;
        /// <summary>
        /// SetKGDefaults fills this with ids from the whole vehicle tree in depth-first order and
        /// does not sort it, unlike the SiS list.
        /// </summary>
        private List<long> selectedKGVehiclesToCount;


        /// <summary>
        /// Creates all four lists empty. The reset methods call Clear on these lists and the
        /// recursive helpers call Add on them, so the lists must be non-null when those methods
        /// run.
        /// </summary>
        public AvailabilityTableCustomStateObject()
            : base()
        {
            selectedVehiclesToCount = new List<long>();
            sisDynamicColumns = new List<DynamicColumn>();
            incidentsDynamicColumns = new List<DynamicColumn>();
            selectedKGVehiclesToCount = new List<long>();
        }

        #region Properties

        #region SiS

        public long? BufferAlertId
        {
            get
            {
                return bufferAlertId;
            }
            set
            {
                this.bufferAlertId = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this list out of XML output, so an object rebuilt by XmlSerializer holds
        /// the empty list its constructor made.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<long> SelectedVehiclesToCount
        {
            get
            {
                return selectedVehiclesToCount;
            }
            set
            {
                this.selectedVehiclesToCount = value;
            }
        }

        public bool ShowColPSP
        {
            get
            {
                return showColPSP;
            }
            set
            {
                this.showColPSP = value;
            }
        }

        public bool ShowColZSP
        {
            get
            {
                return showColZSP;
            }
            set
            {
                this.showColZSP = value;
            }
        }

        public bool ShowColOspKsrg
        {
            get
            {
                return showColOspKsrg;
            }
            set
            {
                this.showColOspKsrg = value;
            }
        }

        public bool ShowColOsp
        {
            get
            {
                return showColOsp;
            }
            set
            {
                this.showColOsp = value;
            }
        }

        public bool ShowColRate
        {
            get
            {
                return showColRate;
            }
            set
            {
                this.showColRate = value;
            }
        }

        public List<DynamicColumn> SisDynamicColumns
        {
            get
            {
                return sisDynamicColumns;
            }
            set
            {
                this.sisDynamicColumns = value;
            }
        }

        public int RateColIndex
        {
            get
            {
                return rateColIndex;
            }
            set
            {
                this.rateColIndex = value;
            }
        }

        #endregion

        #region Incidents

        public bool ShowColFire
        {
            get
            {
                return showColFire;
            }
            set
            {
                this.showColFire = value;
            }
        }

        public bool ShowColMZ
        {
            get
            {
                return showColMZ;
            }
            set
            {
                this.showColMZ = value;
            }
        }

        public bool ShowColAF
        {
            get
            {
                return showColAF;
            }
            set
            {
                this.showColAF = value;
            }
        }

        public bool ShowColAll
        {
            get
            {
                return showColAll;
            }
            set
            {
                this.showColAll = value;
            }
        }

        public bool ShowColAllStat
        {
            get
            {
                return showColAllStat;
            }
            set
            {
                this.showColAllStat = value;
            }
        }

        public bool ShowColAllRate
        {
            get
            {
                return showColAllRate;
            }
            set
            {
                this.showColAllRate = value;
            }
        }

        public bool ShowColSpecial
        {
            get
            {
                return showColSpecial;
            }
            set
            {
                this.showColSpecial = value;
            }
        }

        public bool ShowColSpecialStat
        {
            get
            {
                return showColSpecialStat;
            }
            set
            {
                this.showColSpecialStat = value;
            }
        }

        public bool ShowColSpecialRate
        {
            get
            {
                return showColSpecialRate;
            }
            set
            {
                this.showColSpecialRate = value;
            }
        }

        /// <summary>
        /// Excluded from XML, so an object restored from XML has 0 here until SetIncidentsDefaults
        /// runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public short CountRateForDays
        {
            get
            {
                return countRateForDays;
            }
            set
            {
                this.countRateForDays = value;
            }
        }

        public List<DynamicColumn> IncidentsDynamicColumns
        {
            get
            {
                return incidentsDynamicColumns;
            }
            set
            {
                this.incidentsDynamicColumns = value;
            }
        }

        public int ColorFire
        {
            get
            {
                return colorFire;
            }
            set
            {
                this.colorFire = value;
            }
        }

        public int ColorMZ
        {
            get
            {
                return colorMZ;
            }
            set
            {
                this.colorMZ = value;
            }
        }

        public int ColorAF
        {
            get
            {
                return colorAF;
            }
            set
            {
                this.colorAF = value;
            }
        }

        #endregion

        #region KG

        public bool ShowKGFires
        {
            get
            {
                return showKGFires;
            }
            set
            {
                this.showKGFires = value;
            }
        }

        public bool ShowKGMZ
        {
            get
            {
                return showKGMZ;
            }
            set
            {
                this.showKGMZ = value;
            }
        }

        public bool ShowKGSum
        {
            get
            {
                return showKGSum;
            }
            set
            {
                this.showKGSum = value;
            }
        }

        public short CountKGDiagramForHours
        {
            get
            {
                return countKGDiagramForHours;
            }
            set
            {
                this.countKGDiagramForHours = value;
            }
        }

        public int KGRefreshTime
        {
            get
            {
                return refreshTime;
            }
            set
            {
                this.refreshTime = value;
            }
        }

        /// <summary>
        /// Excluded from XML in the same way as SelectedVehiclesToCount.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<long> SelectedKGVehiclesToCount
        {
            get
            {
                return selectedKGVehiclesToCount;
            }
            set
            {
                this.selectedKGVehiclesToCount = value;
            }
        }
        #endregion

        #endregion

        #region  ICustomStateObject Members

        /// <summary>
        /// Always returns AVAILABILITY_TABLE, whatever the settings hold.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.AVAILABILITY_TABLE;
        }
        #endregion

       
        /// <summary>
        /// Restores the SiS column flags, rebuilds the dynamic columns and the counted vehicle
        /// list, and resets the rate column index. It also resets refreshTime and bufferAlertId,
        /// which the KG group uses too. If the vehicle root is not found in the dictionary, the
        /// vehicle list stays empty.
        /// </summary>
        public void SetSiSDefaults()
        {
            showColPSP = true;
            showColZSP = true;
            showColOspKsrg = true;
            showColOsp = true;
            showColRate = true;

            sisDynamicColumns.Clear();
            // i runs from 1 to 9, giving nine hidden columns named SIS1 through SIS9.
            for (int i = 1; i < 10; i++)
            {
                sisDynamicColumns.Add(new DynamicColumn(String.Format("SIS{0}",i), false));
            }

            selectedVehiclesToCount.Clear();
            // Looks up the root of the vehicle dictionary; a null result skips the walk.
            AbstractSimpleDictionaryValue d = Framework.GenericDictionaryFramework.GetValueById((long)BSISCatSSRoots.Vehicles);
            if (d != null)
            {
                SelectSISDefaultVehiclesToCount(d);
            }
            // Sorting puts the ids in ascending order and replaces the depth-first order the walk
            // produced; for example, a walk that yields 40, 12, 33 becomes 12, 33, 40.
            selectedVehiclesToCount.Sort();

            rateColIndex = 0;

            refreshTime = 300000;
            bufferAlertId = null;
        }

        /// <summary>
        /// Sets every Incidents column flag to true, sets the rate period to 7 and rebuilds the
        /// four Flaga dynamic columns. Unlike the other two resets, it touches no shared field.
        /// </summary>
        public void SetIncidentsDefaults()
        {
            showColFire = true;
            showColMZ = true;
            showColAF = true;
            showColAll = true;
            showColAllRate = true;
            showColAllStat = true;
            showColSpecial = true;
            showColSpecialRate = true;
            showColSpecialStat = true;

            countRateForDays = 7;

            incidentsDynamicColumns.Clear();
            // i runs from 1 to 4, giving four hidden columns named Flaga1 through Flaga4.
            for (int i = 1; i < 5; i++)
            {
                incidentsDynamicColumns.Add(new DynamicColumn(String.Format("Flaga{0}", i), false));
            }
        }

        /// <summary>
        /// Sets the three colors to opaque black, the KG series flags to true, the diagram period
        /// to 3 and refreshTime to 300000, and clears bufferAlertId. It then rebuilds the KG
        /// vehicle list from the vehicle tree.
        /// </summary>
        public void SetKGDefaults()
        {
            int cBlack = Color.Black.ToArgb();
            colorAF = cBlack;
            colorFire = cBlack;
            colorMZ = cBlack;

            showKGFires = true;
            showKGMZ = true;
            showKGSum = true;

            countKGDiagramForHours = 3;
            refreshTime = 300000;
            bufferAlertId = null;

            selectedKGVehiclesToCount.Clear();
            AbstractSimpleDictionaryValue d = Framework.GenericDictionaryFramework.GetValueById((long)BSISCatSSRoots.Vehicles);
            if (d != null)
            {
                SelectKGDefaultVehiclesToCount(d);
            }
        }

        /// <summary>
        /// Adds the node and then every descendant in child order, depth first and pre-order. For a
        /// root R with children A and B, where A has a child A1, the list becomes R, A, A1, B. The
        /// Count check only skips the loop on leaf nodes.
        /// </summary>
        private void SelectKGDefaultVehiclesToCount(AbstractSimpleDictionaryValue parent)
        {
            selectedKGVehiclesToCount.Add(parent.Id);

            if (parent.ChildrenValueList.Count > 0)
            {
                foreach (AbstractSimpleDictionaryValue v in parent.ChildrenValueList)
                {
                    SelectKGDefaultVehiclesToCount(v);
                }
            }
        }

        private void SelectSISDefaultVehiclesToCount(AbstractSimpleDictionaryValue parent)
        {
            // A node whose id matches one of the three excluded constants is neither added nor
            // descended into, so its whole subtree drops out. For a root R with children X and an
            // excluded node E that has a child E1, only R and X are added. If the root itself
            // matched, the list would stay empty.
            if ((parent.Id != (long)BSISCatSSConstants.VehiclesGarage) && (parent.Id != (long)BSISCatSSConstants.VehiclesOperational) && (parent.Id != (long)BSISCatSSConstants.VehiclesQuartermaster))
            {
                selectedVehiclesToCount.Add(parent.Id);

                if (parent.ChildrenValueList.Count > 0)
                {
                    foreach (AbstractSimpleDictionaryValue v in parent.ChildrenValueList)
                    {
                        SelectSISDefaultVehiclesToCount(v);
                    }
                }
            }

            
        }
        #region DynamicColumn class
        /// <summary>
        /// One user-configurable column: a display name, the name it was created with, a visibility
        /// flag, the dictionary value ids it covers and four per-category flags.
        /// </summary>
        public class DynamicColumn
        {
            private string name;
            private string originalName;
            private bool visible;
            private List<long> dicValuesIds;
            private bool showPsp;
            private bool showOspKsrg;
            private bool showOsp;
            private bool showZsp;

            /// <summary>
            /// This parameterless constructor, which XmlSerializer needs, chains through the
            /// two-argument constructor to an empty name, a hidden column and an empty id list.
            /// </summary>
            public DynamicColumn()
                :this(string.Empty,false)
            {
                
            }

            public DynamicColumn(string name, bool visible)
                :this(name, visible, new List<long>())
            {
                
            }

            /// <summary>
            /// Both name fields start equal. Name can later be changed through its setter, while
            /// OriginalName keeps the creation value unless it is set separately. The given list is
            /// stored as is, so the caller and this column share it. All four category flags start
            /// true.
            /// </summary>
            public DynamicColumn(string name, bool visible, List<long> dicValuesIds)
            {
                this.name = name;
                this.originalName = name;
                this.visible = visible;
                this.dicValuesIds = dicValuesIds;
                this.showPsp = true;
                this.showOspKsrg = true;
                this.showOsp = true;
                this.showZsp = true;
            }

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public string OriginalName
            {
                get
                {
                    return originalName;
                }
                set
                {
                    originalName = value;
                }
            }

            public bool Visible
            {
                get
                {
                    return visible;
                }
                set
                {
                    visible = value;
                }
            }

            /// <summary>
            /// Not written to XML, so a column restored from XML has the empty list its
            /// parameterless constructor made.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public List<long> DictionaryValuesIds
            {
                get
                {
                    return dicValuesIds;
                }
                set
                {
                    dicValuesIds = value;
                }
            }

            public bool ShowPsp
            {
                get
                {
                    return showPsp;
                }
                set
                {
                    showPsp = value;
                }
            }

            public bool ShowOspKsrg
            {
                get
                {
                    return showOspKsrg;
                }
                set
                {
                    showOspKsrg = value;
                }
            }

            public bool ShowOsp
            {
                get
                {
                    return showOsp;
                }
                set
                {
                    showOsp = value;
                }
            }

            public bool ShowZsp
            {
                get
                {
                    return showZsp;
                }
                set
                {
                    showZsp = value;
                }
            }

            /// <summary>
            /// Returns the current Name, not OriginalName.
            /// </summary>
            public override string ToString()
            {
                return name;
            }
        }
        #endregion
    }
}
