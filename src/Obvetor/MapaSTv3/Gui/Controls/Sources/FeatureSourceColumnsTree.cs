/*
 * Shows a checkbox tree with one node for each distinct column name found in one or more feature
 * sources. RefreshDataSourceCore turns DataSource, which can be a layer wrapper, a source wrapper
 * or a sequence of either, into featureSources. It then collects the column names in first-seen
 * order without duplicates and tags each node with its name. featureSources is kept so that
 * CheckMainFeatureSourceColumns can later check each source's DisplayColumn. All check helpers
 * take and return column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;


namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    /// <summary>
    /// Drzewo kolumn OG
    /// </summary>
    public class FeatureSourceColumnsTree : TreeListEx
    {
        #region Private variables

        /// <summary>
        /// Set only by RefreshDataSourceCore. It is null until the first refresh with a recognised
        /// data source.
        /// </summary>
        private IEnumerable<FeatureSourceWrp> featureSources;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Konstruktor drzewa kolumn OG
        /// </summary>
        public FeatureSourceColumnsTree()
        {
            // Pokazuje checkbox'y
            OptionsView.ShowCheckBoxes = true;

            // A single read-only column that holds the column name.
            AddColumn("Pole", 0, allowEdit: false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Metoda zaznaczająca główne pola warunk
        /// </summary>
        public void CheckMainFeatureSourceColumns()
        {
            // Before any refresh there are no sources, so nothing is checked or unchecked.
            if (featureSources == null)
                return;

            // Example: if two sources have display columns Name and Id, exactly those two nodes
            // end up checked and every other node is unchecked.
            CheckFeatureSourceColumns(featureSources.Select(item => item.DisplayColumn));
        }

        /// <summary>
        /// Zwraca listę zaznaczonych kolumn wyszukiwania
        /// </summary>
        public List<string> GetCheckedFeatureSourceColumns()
        {
            // Node tags are column names, so the result lists the names in the order
            // GetCheckedNodes returns the nodes.
            return GetCheckedNodes().Select(item => item.Tag as string).ToList();
        }

        /// <summary>
        /// Zaznacza wybrane kolumny wyszukiwania
        /// </summary>
        public void CheckFeatureSourceColumns(IEnumerable<string> columnsNames)
        {
            // Zaznaczam pola
            SetNodesCheckState(item => columnsNames.Contains(item.Tag as string), Geo.Gui.Controls.TreeList.TreeListNodeCheckAction.Check);

            // Odznaczam pozostałe
            SetNodesCheckState(item => !columnsNames.Contains(item.Tag as string), Geo.Gui.Controls.TreeList.TreeListNodeCheckAction.Uncheck);
        }


        #endregion

        #region Protected Methods/Functions

        /// <summary>
        /// Funckja pobierająca identyfikatory węzła drzewa
        /// </summary>
        /// <param name="node">Węzeł drzewa</param>
        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            // The id is the column name itself. It is unique within the tree because
            // RefreshDataSourceCore removes duplicate names.
            if (node.Tag is string)
            {
                return node.Tag as string;
            }
            else
                throw new NotImplementedException("Brak implementacji");
        }

        /// <summary>
        /// Metoda odświeżająca dane
        /// </summary>
        protected override void RefreshDataSourceCore()
        {
            // Pobieram listę kolumn

            if (DataSource == null)
                return; // Wychodzę, brak danych

            // Sequences are tested before single wrappers. A DataSource of any other type leaves
            // featureSources as it was.
            if (DataSource is IEnumerable<FeatureLayerWrp>)
            {
                // Select is deferred, so FeatureSource is read again from the layers each time
                // featureSources is enumerated, for example in CheckMainFeatureSourceColumns.
                featureSources = (DataSource as IEnumerable<FeatureLayerWrp>).Select(item => item.FeatureSource);
            }
            else if (DataSource is IEnumerable<FeatureSourceWrp>)
            {
                featureSources = DataSource as IEnumerable<FeatureSourceWrp>;
            }
            else if (DataSource is FeatureLayerWrp)
            {
                featureSources = new[] { (DataSource as FeatureLayerWrp).FeatureSource };
            }
            else if (DataSource is FeatureSourceWrp)
            {
                featureSources = new[] { DataSource as FeatureSourceWrp };
            }
            

            // The list keeps first-seen order and skips repeats. Example: source A has columns Id
            // and Name, and source B has Name and Area; the result is Id, Name, Area.
            List<string> featureSourcesColumnsNames = new List<string>();            
            foreach (var fSource in featureSources)
            {
                foreach (var column in fSource.GetColumns())
                {
                    if (!featureSourcesColumnsNames.Contains(column.ColumnName))
                        featureSourcesColumnsNames.Add(column.ColumnName);
                }
            }


            //Czyszczę drzewo
            Nodes.Clear();

            // Each node shows the column name and also uses it as its tag, which the check helpers
            // and GetNodeUniqueIdCore rely on.
            foreach (var fSourceColumnName in featureSourcesColumnsNames)
            {
                AppendNode(new object[] { fSourceColumnName }, tag: fSourceColumnName);
            }
        }

        #endregion
    }
}
