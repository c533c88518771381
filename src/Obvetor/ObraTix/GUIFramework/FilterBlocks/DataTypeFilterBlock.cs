/*
 * Drives a three-column cascading picker in which a category, then a subcategory, then a data
 * value are chosen, and reports the result through SelectedValue, SelectedDictionaryId and the
 * SelectedOptionChanged event. LoadData fills only the category tree. Each SelectionChanged
 * handler fills the tree to its right by matching enum member names as string prefixes, so member
 * names, not their descriptions, tie the three levels together. The subcategory AdminCatValues
 * instead loads a hierarchy of dictionaries from GenericDictionaryFramework and reports
 * DataValue.Catalog with a dictionary id. Although the trees allow multiselect, the category and
 * subcategory handlers cut any selection down to one node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class DataTypeFilterBlock : AbstractFilterBlock
    {
        /// <summary>
        /// Raised from ChangeSelectedValue on every call, including when the value is cleared to
        /// null or set to the same value again.
        /// </summary>
        public event EventHandler SelectedOptionChanged;

        /// <summary>Reprezentuje możliwe od wybrania wartości</summary>
        public enum DataValue
        {
            #region BSIS
            /// <summary>
            /// Each member name is its DataSubcategory name plus a suffix, and LoadValues relies on
            /// that prefix. For example, BsisPeople lists BsisPeoplePeople, BsisPeopleCourses,
            /// BsisPeoplePeriodicExams, BsisPeopleWithdraws and BsisPeopleTeleaddress. Renaming a
            /// member moves it to another subcategory or hides it.
            /// </summary>
            [Description("Osoby")] BsisPeoplePeople,
            [Description("Przeszkolenia")] BsisPeopleCourses,
            [Description("Badania okresowe")] BsisPeoplePeriodicExams,
            [Description("Wycofania usuniętych osób")] BsisPeopleWithdraws,
            [Description("Osoby z bazy teleadresowej")] BsisPeopleTeleaddress,
            [Description("Pojazdy")] BsisVehiclesVehicles,
            [Description("Wycofania usuniętych pojazdów")] BsisVehiclesWithdraws,
            [Description("Sprzęt ratowniczy")] BsisEquipmentsEquipments,
            [Description("Wycofania usuniętego sprzętu ratowniczego")] BsisEquipmentsWithdraws,
            [Description("Środki gaśnicze i neutralizatory")] BsisChemicalsChemicals,
            [Description("Sprzęt logistyczny")] BsisLogisticsLogistics,
            [Description("Wycofania usuniętego sprzętu logistycznego")] BsisLogisticsWithdraws,
            #endregion

            #region EWID
            [Description("Meldunki")] EwidReportsReports,
            #endregion

            #region IR
            [Description("Zdarzenia")] IrIncidentsIncidents,
            [Description("Wpisy karty manipulacyjnej")] IrIncidentsDiary,
            [Description("Dyspozycje")] IrDispatchDispatches,
            [Description("Obsady dyspozycji")] IrDispatchCrews,
            #endregion

            #region ADM
            [Description("Systemowi")] AdminUsersSysUsers,
            [Description("Zewnętrzni")] AdminUsersIntegrationUsers,
            [Description("Jednostki")] AdminOusOus,
            [Description("Instytucje z bazy teleadresowej")] AdminOusInstitutions,
            [Description("Inne z bazy teleadresowej")] AdminOusOthers,
            [Description("Magazyny")] AdminStoragesStorages,
            [Description("Kierownictwo")] AdminPersonFunctionsManagement,
            [Description("Stanowisko")] AdminPersonFunctionsFunction,
            [Description("Obsada jednostki")] AdminPersonFunctionsOuCrew,
            [Description("Podział bojowy")] AdminPersonFunctionsFf,
            [Description("Wartość")] AdminKsisValue,
            [Description("Parametr")] AdminKsisParameter,
            [Description("Obiekty ADM")] AdminAdmAdm,
            #endregion

            /// <summary>
            /// No subcategory name is a prefix of "Catalog", so it never appears in the values
            /// tree; it is set only by the AdminCatValues branch of
            /// ObvetorTreeListValues_SelectionChanged. Having no Description, it would be described
            /// as "Catalog".
            /// </summary>
            Catalog
        }

        /// <summary>Reprezentuje możliwe od wybrania kategorie</summary>
        public enum DataCategory
        {
            /// <summary>
            /// These names are the prefixes LoadSubCategories matches against DataSubcategory
            /// names, so they must stay in step with that enum.
            /// </summary>
            [Description("Siły i środki")] Bsis,
            [Description("Ewid")] Ewid,
            [Description("Rejestr Wyjazdów")] Ir,
            [Description("Administracyjne")] Admin
        }
        /// <summary>Reprezentuje możliwe od wybrania podkategorie</summary>
        public enum DataSubcategory
        {
            /// <summary>
            /// Each name starts with its DataCategory name. For example, category Ir matches
            /// IrIncidents and IrDispatch.
            /// </summary>
            [Description("Osoby")] BsisPeople,
            [Description("Pojazdy")] BsisVehicles,
            [Description("Sprzęt ratowniczy")] BsisEquipments,
            [Description("Środki gaśnicze i neutralizatory")] BsisChemicals,
            [Description("Sprzęt logistyczny")] BsisLogistics,

            [Description("Meldunki")] EwidReports,

            [Description("Zdarzenia")] IrIncidents,
            [Description("Dyspozycje")] IrDispatch,

            [Description("Użytkownicy")] AdminUsers,
            [Description("Jednostki")] AdminOus,
            [Description("Magazyny")] AdminStorages,
            [Description("Funkcje osób")] AdminPersonFunctions,
            [Description("Katalog Sił i Środków")] AdminKsis,
            [Description("Obiekty ADM")] AdminAdm,

            /// <summary>
            /// Starts with "Admin", so it is listed under the Admin category. Unlike the other
            /// subcategories, its values come from the dictionary framework rather than from
            /// DataValue.
            /// </summary>
            [Description("Wartości katalogów")] AdminCatValues
        }
        #region Klasy pomocnicze dla enumów
        /// <summary>
        /// Turns enum members into Key/Value string pairs (member name, Description text) that the
        /// tree lists bind to. The Key is later parsed back with Enum.Parse.
        /// </summary>
        public class EnumDataTypes
        {
            /// <summary>
            /// Zwraca opis dla danej enumerki. Treść opisu w dokumentacji enumerki
            /// </summary>
            /// <param name="value">Enumerka dla której chcemy wyciągnąć opis</param>
            /// <returns>Treśc opisu, lub jesli brak to wartosc enumerki jako string</returns>
            public static string GetDescription(System.Enum value)
            {
                // Looks up the public static field that backs the member, by its name, to read its
                // attributes. This works only for a value that is a single declared member.
                var fi = value.GetType().GetField(value.ToString());
                var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

                // Members without a Description fall back to their own name.
                if (attributes.Length == 0)
                    return value.ToString();

                return attributes[0].Description;
            }

            /// <summary>
            /// Zwraca Listę z wartościami i opisami dla danego typu enumerki
            /// </summary>
            /// <param name="enumType">Typ dla jakiego typu enumu wyciagnąć informację</param>
            /// <returns>Lista par klucz-wartość dla wszystkich wartośi enuma i treści ich opisów</returns>
            public static List<KeyValuePair<string, string>> GetValuesAndDescription(Type enumType)
            {
                var items = new List<KeyValuePair<string, string>>();

                // Pairs come out in the order of Enum.GetValues, which sorts by underlying value.
                // For these enums that is the order of declaration, and it becomes the row order
                // in the trees.
                foreach (System.Enum val in Enum.GetValues(enumType))
                    items.Add(new KeyValuePair<string, string>(val.ToString(), GetDescription(val)));

                return items;
            }

        }
        #endregion


        public DataTypeFilterBlock(IContainer container)
        {
            // Registers the block with the given container before InitializeComponent builds the
            // child controls.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>Zwraca aktualnie wybrany typ danych</summary>
        public DataValue? SelectedValue { get { return selectedValue; } }
        /// <summary>
        /// Set only by ChangeSelectedValue. It is non-null only when DataValue.Catalog was chosen
        /// for a dictionary that is not a group.
        /// </summary>
        public long? SelectedDictionaryId { get { return selectedDictionaryId; } }

        /// <summary>Zwraca wybrane kategorie</summary>
        public DataCategory? SelectedCategory
        {
            get
            {
                if (obvetorTreeListCategories.Selection.Count == 0)
                    return null;

                // The "Key" column holds the enum member name produced by GetValuesAndDescription,
                // so parsing it yields the member again.
                var value = obvetorTreeListCategories.Selection[0].GetValue("Key").ToString();
                return (DataCategory)Enum.Parse(typeof(DataCategory), value);
            }
        }

        /// <summary>Zwraca wybrane podkategorie</summary>
        public DataSubcategory? SelectedSubcategory
        {
            get
            {
                if (obvetorTreeListSubcategories.Selection.Count == 0)
                    return null;

                var value = obvetorTreeListSubcategories.Selection[0].GetValue("Key").ToString();
                return (DataSubcategory)Enum.Parse(typeof(DataSubcategory), value);
            }
        }


        /// <summary>
        /// Nadpisuje właściwość IsFilterActive
        /// rożnica w stosunku do metody wyzszej jest taka że sprawdzane jest czy cala kontrolka jest w stanie aktywnym
        /// a nie tylko to czy jakies poszczegole wezly sa zaznaczone
        /// </summary>
        public override bool IsFilterActive
        {
            // True if any one of the three trees has at least one selected node. This does not
            // require that a DataValue has been resolved.
            get { return obvetorTreeListCategories.Selection.Count > 0 || obvetorTreeListSubcategories.Selection.Count > 0 || obvetorTreeListValues.Selection.Count > 0; }
        }

        /// <summary>
        /// Czyści wszystkie zaznaczenia nodów
        /// </summary>
        public override void Clear()
        {
            // Only node selections are cleared here. selectedValue and selectedDictionaryId change
            // only through ChangeSelectedValue.
            obvetorTreeListCategories.Selection.Clear();
            obvetorTreeListSubcategories.Selection.Clear();
            obvetorTreeListValues.Selection.Clear();
        }

        /// <summary>
        /// Only the first level is loaded. Subcategories and values are filled later by the
        /// selection handlers.
        /// </summary>
        public void LoadData()
        {
            LoadCategories();
        }


        #region Ładowanie nodów
        /// <summary>
        /// Ładuje kategorie
        /// </summary>
        private void LoadCategories()
        {
            // The handler is detached while the data source is rebound, so rebinding does not
            // start the cascade into the lower trees.
            obvetorTreeListCategories.SelectionChanged -= ObvetorTreeListCategories_SelectionChanged;
            obvetorTreeListCategories.DataSource = EnumDataTypes.GetValuesAndDescription(typeof(DataCategory));
            obvetorTreeListCategories.KeyFieldName = "Key";
            obvetorTreeListCategories.Columns[0].FieldName = "Value";

            obvetorTreeListSubcategories.DataSource = null;
            obvetorTreeListValues.DataSource = null;
            // The lower trees are emptied and the tree is built before the handler is attached
            // again, so the following Selection.Clear goes through the handler.
            obvetorTreeListCategories.ForceInitialize();
            obvetorTreeListCategories.SelectionChanged += ObvetorTreeListCategories_SelectionChanged;
            obvetorTreeListCategories.Selection.Clear();
        }
        /// <summary>
        /// Ładuje subkategorie dla danej kategorii
        /// </summary>
        /// <param name="category">kategoria dla której chcemy pobrać subkategorie</param>
        private void LoadSubCategories(DataCategory category)
        {
            var categories = new List<KeyValuePair<string, string>>();

            // Keeps the subcategories whose name starts with the category name. For example, Admin
            // gives AdminUsers, AdminOus, AdminStorages, AdminPersonFunctions, AdminKsis, AdminAdm
            // and AdminCatValues.
            foreach (var item in EnumDataTypes.GetValuesAndDescription(typeof(DataSubcategory)))
                if (item.Key.StartsWith(category.ToString()))
                    categories.Add(item);

            obvetorTreeListSubcategories.DataSource = categories;
            obvetorTreeListSubcategories.KeyFieldName = "Key";

            obvetorTreeListSubcategories.Columns[0].FieldName = "Value";

            obvetorTreeListSubcategories.ForceInitialize();
        }
        /// <summary>
        /// Ładuje dostępne wartości dla danej subkategorii
        /// </summary>
        /// <param name="subcategory">subkategoria dla której chcemy pobrać wartości</param>
        private void LoadValues(DataSubcategory subcategory)
        {
            // Dictionaries are shown as a tree: GroupingDictionaryId points to the parent's Id,
            // and Name is the displayed text.
            if (subcategory == DataSubcategory.AdminCatValues)
            {
                var dictionaries = Framework.GenericDictionaryFramework.GetAllDictionaries();

                obvetorTreeListValues.DataSource = dictionaries;
                obvetorTreeListValues.ParentFieldName = "GroupingDictionaryId";
                obvetorTreeListValues.KeyFieldName = "Id";
                obvetorTreeListValues.Columns[0].FieldName = "Name";
            }
            else
            {
                // Keeps the values whose name starts with the subcategory name. For example,
                // IrDispatch gives IrDispatchDispatches and IrDispatchCrews.
                var values = EnumDataTypes.GetValuesAndDescription(typeof(DataValue));
                var list = new List<KeyValuePair<string, string>>();

                foreach (var item in values)
                    if (item.Key.StartsWith(subcategory.ToString()))
                        list.Add(item);

                obvetorTreeListValues.DataSource = list;
                obvetorTreeListValues.KeyFieldName = "Key";
                obvetorTreeListValues.Columns[0].FieldName = "Value";
            }

            obvetorTreeListValues.ForceInitialize();
        }
        #endregion

        #region Sluchacze na zdarzenia w drzewkach

        /// <summary>Zwraca pierwszy z listy zaznaczonych nodów w drzewku</summary>
        private TreeListNode GetSelectedNode(TreeList treeList)
        {
            // Returns the node at index 0 of the Selection collection, or null when nothing is
            // selected.
            return treeList.Selection.Count == 0 ? null : treeList.Selection[0];
        }

        private void ObvetorTreeListCategories_SelectionChanged(object sender, EventArgs e)
        {
            // Enforces a single category: the first selected node is kept and every other node is
            // deselected.
            if (obvetorTreeListCategories.Selection.Count > 1)
            {
                var node = GetSelectedNode(obvetorTreeListCategories);
                obvetorTreeListCategories.Selection.Clear();
                node.Selected = true;
            }

            if (obvetorTreeListCategories.Selection.Count > 0)
            {
                var selectedNode = GetSelectedNode(obvetorTreeListCategories);
                var category = (DataCategory)Enum.Parse(typeof(DataCategory), selectedNode.GetValue("Key").ToString());

                LoadSubCategories(category);

                obvetorTreeListSubcategories.Selection.Clear();

                // Ewid has exactly one subcategory (EwidReports), and it is selected and focused
                // at once, so the user does not have to click it.
                if (category == DataCategory.Ewid && obvetorTreeListSubcategories.Nodes[0] != null)
                {
                    obvetorTreeListSubcategories.Selection.Add(obvetorTreeListSubcategories.Nodes[0]);
                    obvetorTreeListSubcategories.FocusedNode = obvetorTreeListSubcategories.Nodes[0];
                }
            }
            else
            {
                obvetorTreeListSubcategories.DataSource = null;
                obvetorTreeListSubcategories.Selection.Clear();
            }
        }

        private void ObvetorTreeListSubcategories_SelectionChanged(object sender, EventArgs e)
        {
            if (obvetorTreeListSubcategories.Selection.Count > 1)
            {
                var node = GetSelectedNode(obvetorTreeListSubcategories);
                obvetorTreeListSubcategories.Selection.Clear();
                node.Selected = true;
            }

            if (obvetorTreeListSubcategories.Selection.Count > 0)
            {
                var selectedNode = GetSelectedNode(obvetorTreeListSubcategories);
                var subcategory = (DataSubcategory)Enum.Parse(typeof(DataSubcategory), selectedNode.GetValue("Key").ToString());

                LoadValues(subcategory);

                obvetorTreeListValues.Selection.Clear();

                // For these subcategories the first value node is selected at once. Even
                // IrIncidents and IrDispatch, which have two values each, get their first value.
                if (subcategory == DataSubcategory.BsisChemicals || subcategory == DataSubcategory.EwidReports ||
                    subcategory == DataSubcategory.IrIncidents || subcategory == DataSubcategory.IrDispatch ||
                    subcategory == DataSubcategory.AdminStorages || subcategory == DataSubcategory.AdminAdm)
                    if (obvetorTreeListValues.Nodes[0] != null)
                        obvetorTreeListValues.Selection.Add(obvetorTreeListValues.Nodes[0]);
            }
            else
            {
                obvetorTreeListValues.DataSource = null;
                obvetorTreeListValues.Selection.Clear();
            }
        }


        /// <summary>
        /// Together with selectedValue, this is the resolved choice that the public properties
        /// expose. Both are written only in ChangeSelectedValue.
        /// </summary>
        long? selectedDictionaryId = null;
        DataValue? selectedValue = null;
        private void ObvetorTreeListValues_SelectionChanged(object sender, EventArgs e)
        {
            if (obvetorTreeListValues.Selection.Count == 0)
                ChangeSelectedValue(null, null);
            else
            {
                // The branch is chosen from the selected subcategory. That subcategory is the one
                // that filled the values tree, because LoadValues runs from the subcategory
                // handler.
                var subcategoryNode = GetSelectedNode(obvetorTreeListSubcategories);
                var subcategory = (DataSubcategory)Enum.Parse(typeof(DataSubcategory), subcategoryNode.GetValue("Key").ToString());

                if (subcategory == DataSubcategory.AdminCatValues)
                {
                    var selectedNode = GetSelectedNode(obvetorTreeListValues);
                    var id = (long?)selectedNode.GetValue("Id");
                    // A dictionary of kind Group is only a folder in the hierarchy. Selecting it,
                    // or a node without an Id, clears the result instead of reporting Catalog.
                    if (id != null && Framework.GenericDictionaryFramework.GetDictionaryById(id.Value).DictionaryKind != DictionaryKinds.Group)
                        ChangeSelectedValue(DataValue.Catalog, (long?)selectedNode.GetValue("Id"));
                    else
                        ChangeSelectedValue(null, null);

                    // Root lines are shown only for the hierarchical dictionary tree. The flat
                    // enum lists hide them.
                    obvetorTreeListValues.OptionsView.ShowRoot = true;

                }
                else
                {
                    var selectedNode = GetSelectedNode(obvetorTreeListValues);
                    var value = (DataValue)Enum.Parse(typeof(DataValue), selectedNode.GetValue("Key").ToString());

                    ChangeSelectedValue(value, null);

                    obvetorTreeListValues.OptionsView.ShowRoot = false;

                    // For Ewid reports, focus also moves to the first value node, in addition to
                    // the selection.
                    if (subcategory == DataSubcategory.EwidReports)
                        obvetorTreeListValues.FocusedNode = obvetorTreeListValues.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Always stores both fields and then raises SelectedOptionChanged, so subscribers can read
        /// SelectedValue and SelectedDictionaryId at once.
        /// </summary>
        private void ChangeSelectedValue(DataValue? value, long? dictId)
        {
            selectedValue = value;
            selectedDictionaryId = dictId;

            if (SelectedOptionChanged != null)
                SelectedOptionChanged(this, EventArgs.Empty);
        }

        #endregion

        private void ObvetorTreeListCategories_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only the category tree's focus change drives this handler, but it recolors all three
            // trees.
            var controls = new Controls.ObvetorTreeList[] {obvetorTreeListCategories, obvetorTreeListSubcategories, obvetorTreeListValues};

            // When a category node is focused, the rows and the empty area of every tree take the
            // sender's BackgroundColorAfterCheckNode. With no focused node, those appearances are
            // reset to their defaults.
            if (e.Node != null)
                foreach (var obvetorTreeList in controls)
                {
                    obvetorTreeList.Appearance.Empty.Options.UseBackColor = true;
                    obvetorTreeList.Appearance.Empty.BackColor = ((Controls.ObvetorTreeList) sender).BackgroundColorAfterCheckNode;
                    obvetorTreeList.Appearance.Row.Options.UseBackColor = true;
                    obvetorTreeList.Appearance.Row.BackColor = ((Controls.ObvetorTreeList)sender).BackgroundColorAfterCheckNode;
                }
            else
                foreach (var obvetorTreeList in controls)
                {
                    obvetorTreeList.Appearance.Empty.Reset();
                    obvetorTreeList.Appearance.Row.Reset();
                }

            // After the colors change, the block itself is passed to MarkGroupsAndTabs.
            MarkGroupsAndTabs(this);
        }
    }
}
