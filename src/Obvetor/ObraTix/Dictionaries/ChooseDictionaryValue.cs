using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Dictionaries
{
    /// <summary>
    /// Widok wyboru wartości słownika.
    /// </summary>
    public partial class ChooseDictionaryValue : ObvetorForm
    {
        #region Constructors & Destructor

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionary">Słownik, z którego wybierana będzie wartość.</param>
        public ChooseDictionaryValue(SimpleDictionary dictionary) : this(dictionary, null, false, null) {}

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionary">Słownik, z którego wybierana będzie wartość.</param>
        /// <param name="excludeIds">Lista identyfikatorów wartości, które nie będą widoczne w drzewie wyboru.</param>
        public ChooseDictionaryValue(SimpleDictionary dictionary, List<long> excludeIds) : this(dictionary, null, false, excludeIds) {}

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionary">Słownik, z którego wybierana będzie wartość.</param>
        /// <param name="element">Element, którego klucze słownikowe będą filtrowane.</param>
        /// <param name="hideIncorrectKsis">Wartość boolowska określająca wybór stanu klasyfikacji systematycznej.</param>
        public ChooseDictionaryValue(SimpleDictionary dictionary, BSISElement element, bool hideIncorrectKsis) : this(dictionary, element, hideIncorrectKsis, null) { }

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionary">Słownik, z którego wybierana będzie wartość.</param>
        /// <param name="element">Element, którego klucze słownikowe będą filtrowane.</param>
        /// <param name="hideIncorrectKsis">Wartość boolowska określająca wybór stanu klasyfikacji systematycznej.</param>
        /// <param name="excludeIds">Lista identyfikatorów wartości, które nie będą widoczne w drzewie wyboru.</param>
        public ChooseDictionaryValue(SimpleDictionary dictionary, BSISElement element, bool hideIncorrectKsis, List<long> excludeIds)
        {
            InitializeComponent();

            Text = dictionary.Name;
            ToolBarCaption = dictionary.Name;
            ToolBarHint = dictionary.Name + " pozwala na wybór wartości z katalogu/słownika";
            ToolBarVisible = true;
            this.hideIncorrectKsis = hideIncorrectKsis;

            // When an element is given, the tree is limited to one branch picked by the element's
            // kind, and excludeIds is not applied; excludeIds only affects the full-dictionary
            // load below.
            if (element != null)
            {
                labelControlBSISCatalog.Font = new Font(labelControlBSISCatalog.Font, FontStyle.Bold);
                labelControlBSISCatalog.Text = element.Name;
                long actionNodeId = 0;
                // Each listed kind maps to a fixed value id whose branch is loaded. Any other kind
                // leaves actionNodeId at 0, which is still passed to GetValueById.
                switch (element.Kind)
                {
                    case BSISElementKind.People:
                        actionNodeId = 134100001L;
                        break;
                    case BSISElementKind.Vehicles:
                        actionNodeId = 124100001L;
                        break;
                    case BSISElementKind.Equipment:
                        actionNodeId = 144100001L;
                        break;
                    case BSISElementKind.Chemicals:
                        actionNodeId = 104100001L;
                        break;
                    case BSISElementKind.Logistic:
                        actionNodeId = 114100001L;
                        break;

                }
                // hideIncorrectKsis is used only here, on the branch load.
                dictionaryValueTreeList.LoadDictionaryBranch(dictionary, Framework.GenericDictionaryFramework.GetValueById(actionNodeId), this.hideIncorrectKsis);
            }
            else
            {
                dictionaryValueTreeList.LoadDictionary(dictionary, excludeIds);
                labelControlBSISCatalog.Text = @"Proszę wybrać wartość katalogu z wartości widocznych poniżej.";
            }

            // The expand and Go-to buttons only make sense for dictionaries with branches. Other
            // kinds hide them.
            simpleButtonExpandTree.Visible = dictionary.DictionaryKind == DictionaryKinds.TreeCatalog || dictionary.DictionaryKind == DictionaryKinds.TreeDictionary;
            // Image 0 is shown while the tree is collapsed and image 1 while it is expanded.
            simpleButtonExpandTree.Image = imageCollectionTree.Images[0];
            simpleButtonGoTo.Visible = dictionary.DictionaryKind == DictionaryKinds.TreeCatalog || dictionary.DictionaryKind == DictionaryKinds.TreeDictionary;

            this.dictionary = dictionary;
            this.element = element;
        }

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionaryEnum">Enum słownika, z którego wybierana będzie wartość.</param>
        public ChooseDictionaryValue(DictionaryConstants dictionaryEnum) : this(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionaryEnum), null, false, null) { }

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionaryEnum">Enum słownika, z którego wybierana będzie wartość.</param>
        /// <param name="excludeIds">Lista identyfikatorów wartości, które nie będą widoczne w drzewie wyboru.</param>
        public ChooseDictionaryValue(DictionaryConstants dictionaryEnum, List<long> excludeIds) : this(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionaryEnum), null, false, excludeIds) { }

        /// <summary>
        /// Tworzy nową instancję formularza wyboru wartości słownika.
        /// </summary>
        /// <param name="dictionaryEnum">Enum słownika, z którego wybierana będzie wartość.</param>
        /// <param name="element">Element, którego klucze słownikowe będą filtrowane.</param>
        public ChooseDictionaryValue(DictionaryConstants dictionaryEnum, BSISElement element, bool hideIncorrectKsis) : this(Framework.GenericDictionaryFramework.GetDictionaryById((long)dictionaryEnum), element, hideIncorrectKsis, null) { }

        #endregion

        #region Private Fields

        private AbstractSimpleDictionaryValue selectedDictionaryValue;
        private SimpleDictionary dictionary;
        private bool expanded;
        private BSISElement element;
        private bool hideIncorrectKsis;

        #endregion

        #region Public Properties

        /// <summary>
        /// Typ formularza.
        /// </summary>
        public override int FormType
        {
            get { return -2; }
        }

        /// <summary>
        /// Getter wybranej wartości słownika.
        /// </summary>
        public AbstractSimpleDictionaryValue SelectedDictionaryValue
        {
            get { return selectedDictionaryValue; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ustawia na drzewie kursor na zadanej wartości słownika.
        /// </summary>
        /// <param name="dictionaryValue">Wartość słownika.</param>
        public void SelectDictionaryValue(AbstractSimpleDictionaryValue dictionaryValue)
        {
            // If the tree does not take the value, it is kept in selectedDictionaryValue. The
            // Shown handler then retries it once the form is visible, and it is also what
            // SelectedDictionaryValue returns if the dialog is never accepted.
            if (!dictionaryValueTreeList.SelectDictionaryValue(dictionaryValue))
                selectedDictionaryValue = dictionaryValue;
        }

        /// <summary>
        /// Akceptuje zmiany i kończy pracę formularza.
        /// </summary>
        private void Accept()
        {
            // Without a focused node there is nothing to return, so the form stays open.
            if (dictionaryValueTreeList.FocusedNode == null)
            {
                XtraMessageBox.Show(@"Nie wybrano wartości katalogu/słownika!", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            selectedDictionaryValue = dictionaryValueTreeList.GetDataRecordByNode(dictionaryValueTreeList.FocusedNode) as AbstractSimpleDictionaryValue;

            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;

        }

        #endregion

        #region Events

        /// <summary>
        /// Zdarzenie kliknięcia na przycisku Zatwierdź.
        /// </summary>
        private void SimpleButtonSelect_Click(object sender, EventArgs e)
        {
            Accept();
        }

        /// <summary>
        /// Zdarzenie kliknięcia na przycisku Anuluj.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes a cancelled dialog report no value. This handler also
            // runs on Esc, because the button is the form's CancelButton.
            selectedDictionaryValue = null;
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Zdarzenie zmiany węzła na drzewie słownika.
        /// </summary>
        private void DictionaryValueTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var dictVal = dictionaryValueTreeList.GetDataRecordByNode(e.Node) as AbstractSimpleDictionaryValue;
            // A node with children can be chosen only when the dictionary has CanChooseBranch set.
            // A leaf can be chosen whenever it has a record. Go-to is offered only for a branch
            // while search text is present.
            if (dictVal != null && dictVal.ChildrenValueList.Count > 0)
            {
                simpleButtonSelect.Enabled = dictVal != null && dictionary.CanChooseBranch;
                simpleButtonGoTo.Enabled = textEditSearch.Text.Length > 0;
            }
            else
            {
                simpleButtonSelect.Enabled = dictVal != null;
                simpleButtonGoTo.Enabled = false;
            }
        }
        /// <summary>
        /// Zdarzenie kliknięcia na przycisku rozwiń drzewko.
        /// </summary>
        private void SimpleButtonExpandTree_Click(object sender, EventArgs e)
        {
            // expanded tracks which action the toggle button performs next. The node expand and
            // collapse handlers keep it in step.
            if (expanded)
                Collapse();
            else
                Expand();
        }

        /// <summary>
        /// Rozwija drzewko słownika.
        /// </summary>
        private void Expand()
        {
            // ExpandAll raises AfterExpand for nodes, so redraws are batched between BeginUpdate
            // and EndUpdate.
            dictionaryValueTreeList.BeginUpdate();
            simpleButtonExpandTree.Image = imageCollectionTree.Images[1];
            dictionaryValueTreeList.ExpandAll();
            expanded = true;
            dictionaryValueTreeList.EndUpdate();
        }

        /// <summary>
        /// Zwija drzewko słownika.
        /// </summary>
        private void Collapse()
        {
            dictionaryValueTreeList.BeginUpdate();
            simpleButtonExpandTree.Image = imageCollectionTree.Images[0];
            dictionaryValueTreeList.CollapseAll();
            expanded = false;
            dictionaryValueTreeList.EndUpdate();
        }
        /// <summary>
        /// Zdarzenie zmiany tekstu w polu wyszukiwania.
        /// </summary>
        private void TextEditSearch_TextChanged(object sender, EventArgs e)
        {
            dictionaryValueTreeList.Search(textEditSearch.Text);
            // Text made only of spaces counts as empty here and collapses the tree. Search still
            // gets the raw text, and the Go-to check below uses the untrimmed length.
            if (string.IsNullOrEmpty(textEditSearch.Text.TrimStart(' ')))
                Collapse();
            else
                Expand();
            // The focused node may change after a search, so Go-to is re-evaluated against the
            // current one.
            var dictVal = dictionaryValueTreeList.GetDataRecordByNode(dictionaryValueTreeList.FocusedNode) as AbstractSimpleDictionaryValue;
            simpleButtonGoTo.Enabled = dictVal != null && dictVal.ChildrenValueList.Count > 0 && textEditSearch.Text.Length > 0;
        }
        /// <summary>
        /// Zdarzenie wywoływane po pokazaniu się okna.
        /// </summary>
        private void ChooseDictionaryValue_Shown(object sender, EventArgs e)
        {
            // The dialog opens collapsed, and any value set before showing is then focused.
            dictionaryValueTreeList.CollapseAll();
            SelectDictionaryValue(selectedDictionaryValue);
        }
        /// <summary>
        /// Zdarzenie podwójnego kliknięcia lewego klawisza myszy.
        /// </summary>
        private void DictionaryValueTreeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click follows the same rule as the Select button. The hit test limits it to
            // cells and rows, so double-clicking elsewhere in the tree does not accept.
            if (e.Button == MouseButtons.Left && simpleButtonSelect.Enabled)
            {
                TreeListHitInfo hitInfo = dictionaryValueTreeList.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.HitInfoType == HitInfoType.Cell || hitInfo.HitInfoType == HitInfoType.Row)
                    Accept();
            }
        }
        /// <summary>
        /// Zdarzenie kliknięcia na klawiszu przejdź do.
        /// </summary>
        private void SimpleButtonGoTo_Click(object sender, EventArgs e)
        {
            // The branch is read before the search box is cleared. Clearing it fires TextChanged,
            // which re-runs the search and collapses the tree. The branch is then re-selected and
            // expanded.
            var dictVal = dictionaryValueTreeList.GetDataRecordByNode(dictionaryValueTreeList.FocusedNode) as AbstractSimpleDictionaryValue;
            textEditSearch.Text = string.Empty;
            dictionaryValueTreeList.SelectDictionaryValue(dictVal);
            if (dictionaryValueTreeList.FocusedNode != null)
                dictionaryValueTreeList.FocusedNode.ExpandAll();
        }
        /// <summary>
        /// Zdarzenie po rozwinięciu elementu na drzewie.
        /// </summary>
        private void DictionaryValueTreeList_AfterExpand(object sender, NodeEventArgs e)
        {
            // Expanding any node switches the button to collapse mode, so the next click collapses
            // everything.
            simpleButtonExpandTree.Image = imageCollectionTree.Images[1];
            expanded = true;
        }
        /// <summary>
        /// Zdarzenie po zwinięciu elementu na drzewie.
        /// </summary>
        private void DictionaryValueTreeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Only the first top-level node decides the tree-wide state. Collapsing a deeper node
            // leaves the button in collapse mode.
            if (!dictionaryValueTreeList.Nodes.FirstNode.Expanded)
            {
                simpleButtonExpandTree.Image = imageCollectionTree.Images[0];
                expanded = false;
            }
        }

        #endregion
    }
}
