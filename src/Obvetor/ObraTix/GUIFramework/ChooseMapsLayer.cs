using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Ekran wyboru warstwy mapy
    /// </summary>
    public partial class ChooseMapsLayer : ObvetorForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ChooseMapsLayer(List<string> layersArray)
        {
            InitializeComponent();
            // The placeholder is always at index 0. SelectedMapLayer returns null for it, the same
            // as for no selection.
            listBoxControlLayers.Items.Add("<nowa warstwa>");
            // Names are added as given, including duplicates. A layer named exactly like the
            // placeholder also yields null.
            listBoxControlLayers.Items.AddRange(layersArray.ToArray());
        }

        /// <summary>
        /// Typ ekranu
        /// </summary>
        public override int FormType
        {
            get { return -15; }
        }

        /// <summary>
        /// Wybrana warstwa mapy
        /// </summary>
        public string SelectedMapLayer
        {
            get
            {
                if (listBoxControlLayers.SelectedItem == null ||
                    "<nowa warstwa>".Equals(listBoxControlLayers.SelectedItem))
                    return null;

                return listBoxControlLayers.SelectedItem.ToString();
            }
        }


        #region GUI Events

        /// <summary>
        /// Anuluj
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog, so no Close() is needed.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wybierz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonChoose_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Zmiana zaznaczonego elementu listy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxControlLayers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The Choose button starts disabled and is enabled only while an item is selected,
            // including the placeholder.
            simpleButtonChoose.Enabled = listBoxControlLayers.SelectedItem != null;
        }

        #endregion
    }
}
