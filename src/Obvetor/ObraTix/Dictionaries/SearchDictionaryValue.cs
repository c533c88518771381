/*
 * Lets the user find a value of one dictionary by name prefix and highlight it in a tree list. The
 * constructor loads the dictionary's values once, searches filter that list into the list box, and
 * each selection there is passed to the tree list. The form closes only while an item is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.Dictionaries
{
    public partial class SearchDictionaryValue : ObvetorForm
    {
        public override int FormType { get { return -8; } }

        private List<AbstractSimpleDictionaryValue> values;
        private DictionaryValueTreeList treeList;

        public SearchDictionaryValue(DictionaryValueTreeList treeList, SimpleDictionary dictionary)
        {
            InitializeComponent();
            // Every later search filters this list rather than querying again.
            this.values = Framework.GenericDictionaryFramework.GetValuesByDictionaryId(dictionary.Id);
            this.treeList = treeList;
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {
            if (this.values.Count > 0)
            {
                var searchValuesList = new List<AbstractSimpleDictionaryValue>();

                // The match is a case-insensitive prefix on Name, with leading spaces stripped
                // from the input: "  abc" matches "ABCD" but not "xabc".
                foreach (var value in this.values)
                    if (value.Name.ToLower().StartsWith(this.textEditName.Text.TrimStart(' ').ToLower()))
                        searchValuesList.Add(value);

                this.listBoxControlDictionaryValue.DataSource = searchValuesList;
            }
        }

        private void SimpleButtonDeleteFilter_Click(object sender, EventArgs e)
        {
            this.textEditName.Text = string.Empty;
            // Unbinding leaves ItemCount at zero, so CloseSearch will not close until a new search
            // gives a selection. Clearing the text also fires TextChanged, which disables the
            // search button.
            this.listBoxControlDictionaryValue.DataSource = null;
        }

        private void ListBoxControlDictionaryValue_SelectedValueChanged(object sender, EventArgs e)
        {
            var selectedValue = this.listBoxControlDictionaryValue.SelectedItem as AbstractSimpleDictionaryValue;

            if (selectedValue != null)
            {
                // The tree list follows every selection change, not only the final choice.
                this.treeList.SelectDictionaryValue(selectedValue);
                this.listBoxControlDictionaryValue.Focus();
            }
        }

        private void TextEditName_TextChanged(object sender, EventArgs e)
        {
            // At least three characters are needed after leading spaces: " ab" disables the
            // button, " abc" enables it.
            this.simpleButtonSearch.Enabled = this.textEditName.Text.TrimStart(' ').Length > 2;
        }

        private void SimpleButtonClose_Click(object sender, EventArgs e)
        {
            CloseSearch(true);
        }

        private void ListBoxControlDictionaryValue_DoubleClick(object sender, EventArgs e)
        {
            CloseSearch(false);
        }

        private void ListBoxControlDictionaryValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                CloseSearch(true);
        }

        /// <summary>
        /// The Close button and Return warn when nothing is selected, while double-click passes
        /// false and does nothing.
        /// </summary>
        private void CloseSearch(bool showWarning)
        {
            if (this.listBoxControlDictionaryValue.ItemCount > 0 && this.listBoxControlDictionaryValue.SelectedItem != null)
                Close();
            else
                if (showWarning)
                    XtraMessageBox.Show("Nie wybrano żadnej wartości katalogu/słownika.", "Brak wartości", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
