/*
 * Shows organization units in a DevExpress tree list, grouped under service dictionary nodes, and
 * keeps the tree in step with unit change frames received through XACC. The tree is built in
 * unbound mode by LoadOU, LoadPSP or LoadOUsForCooperation. Each of these sets rootOU, showRoot
 * and ouServiceDictionaryValue, and Reload later reads those fields to decide how to rebuild the
 * tree after a visibility flag changes. Deeper levels are fetched only when a node that has no
 * child nodes yet is expanded, through BeforeExpand and ExpandNode. CanAddNode decides which child
 * units appear, and NodeHasChildren decides whether a node shows an expand button. ProcessOUFrame
 * patches nodes that are already on screen, and NodeCellStyle colours each node by its validity
 * dates.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

#endregion

namespace Obvetor.ObraTix.Dictionaries
{
    /// <summary>
    /// Kontrolka typu OU Tree List
    /// </summary>
    public class OUTreeList : ObvetorTreeList, IChoosingControl
    {
        /// <summary>
        /// Together with showRoot and ouServiceDictionaryValue, this field records how the tree was
        /// last loaded. When it is non-null, Reload rebuilds the tree through LoadOU(rootOU,
        /// showRoot).
        /// </summary>
        private OrganizationUnit rootOU = null;
        /// <summary>
        /// Service whose roots were last loaded. When rootOU is null, Reload passes this value to
        /// LoadOU(service), and a null value there falls back to the full LoadOU().
        /// </summary>
        private OUServiceDictionaryValue ouServiceDictionaryValue = null;
        /// <summary>
        /// True only while LoadPSP or LoadOU(service) is appending nodes. ExpandNode checks it so
        /// that an expansion inside those loads does not open a second
        /// BeginUnboundLoad/EndUnboundLoad pair.
        /// </summary>
        bool loading = false;
        /// <summary>
        /// Set by every load method. The visibility setters call Reload only after this is true, so
        /// flags set before the first load are just stored and take effect when the tree is first
        /// loaded.
        /// </summary>
        bool alreadyLoaded = false;
        bool showRoot = false;
        bool showCooperatingOU = false;
        /// <summary>
        /// While true, the RaiseFocusedNodeChanged override swallows focus events, so Reload can
        /// clear and refill the tree without firing one event per node. Reload raises a single
        /// event once it is done.
        /// </summary>
        bool lockFocusedNodeChanged = false;

        /// <summary>
        /// Set by SuspendReload and cleared by ResumeReload. While it is true, Reload does nothing,
        /// which lets several flags be changed without a rebuild after each change.
        /// </summary>
        private bool suspendReload = false;

        // Widoczność jednostek.
        private bool showSiOS = true;
        /// <summary>
        /// The PSP-service types OSP_KSRG and POSP_KSRG both follow this flag, in CanAddNode and in
        /// NodeHasChildren.
        /// </summary>
        private bool showOSPKSRG = true;
        /// <summary>
        /// The PSP-service types OSP and POSP both follow this flag.
        /// </summary>
        private bool showOSP = true;
        private bool showZSP = true;
        private bool showOther = true;
        private bool showHistorical = true; // Czy historyczne OU mają być pokazywane.

        /// <summary>
        /// Null means no type filter. When it is non-null, CanAddNode hides any child whose
        /// Type.PSPOUType is missing from the list, and NodeHasChildren counts only children of the
        /// listed types.
        /// </summary>
        private List<OrganizationUnitTypes> visibleOUTypes;

        /// <summary>
        /// Width of the first (name) column. InitializeSettings applies it when the columns are
        /// created, and the NameColumnWidth setter applies it to an existing column.
        /// </summary>
        private int nameColumnWidth = 300;

        /// <summary>
        /// Read only by LoadOU(). It keeps the value from the last LoadOU(bool) call, so a later
        /// parameterless LoadOU() reuses it. It starts as true.
        /// </summary>
        private bool showServiceOus = true;

        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// InitializeComponent runs first so the style and expand handlers are hooked up before
        /// InitializeSettings adds the three columns and subscribes to unit frames.
        /// </summary>
        public OUTreeList() : base()
        {
            InitializeComponent();
            InitializeSettings();
        }

        public OUTreeList(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            InitializeSettings();
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Drops the unit frame subscription if the control was finalized without being disposed.
        /// It passes a new delegate over the same method and target, which compares equal under
        /// .NET delegate equality.
        /// </summary>
        ~OUTreeList()
        {
            // wypisanie z listy subskrybowanych ramek o danym tagu
            if (Framework.XACC != null)
                Framework.XACC.RemoveSubscription(new ACCNewFrameEventHandler(this.ProcessOUFrame));
        }

        #endregion Destructors

        #region Properties

        /// <summary>
        /// The value is stored even when no columns exist yet. When columns do exist, column 0 is
        /// resized at once.
        /// </summary>
        public int NameColumnWidth
        {
            get { return nameColumnWidth; }
            set 
            {
                nameColumnWidth = value;
                if (this.Columns.Count > 0)
                    this.Columns[0].Width = value;
            }
        }

        /// <summary>
        /// Turns on listing of incident-exchange cooperating units under each expanded node. Like
        /// the other flags, it rebuilds the tree only when the tree is already loaded and the value
        /// really changes.
        /// </summary>
        public bool ShowCooperatingOU
        {
            get { return showCooperatingOU; }
            set
            {
                // The field is assigned before Reload because Reload and the load methods read it.
                // The second assignment below only stores the value when no reload was needed.
                if (alreadyLoaded && showCooperatingOU != value)
                {
                    showCooperatingOU = value;

                    Reload();
                }
                showCooperatingOU = value;
            }
        }

        #region Visibility properties

        /// <summary>
        /// Shows or hides SiOS units of the PSP service, with the same store-then-reload pattern as
        /// ShowCooperatingOU.
        /// </summary>
        public bool ShowSiOS
        {
            get { return showSiOS; }
            set
            {
                if (alreadyLoaded && showSiOS != value)
                {
                    showSiOS = value;

                    Reload();
                }
                showSiOS = value;
            }
        }

        /// <summary>
        /// Shows or hides OSP_KSRG and POSP_KSRG units, reloading the tree when it is loaded and
        /// the value changes.
        /// </summary>
        public bool ShowOSPKSRG
        {
            get { return showOSPKSRG; }
            set
            {
                if (alreadyLoaded && showOSPKSRG != value)
                {
                    showOSPKSRG = value;

                    Reload();
                }
                showOSPKSRG = value;
            }
        }

        /// <summary>
        /// Shows or hides OSP and POSP units, reloading the tree when it is loaded and the value
        /// changes.
        /// </summary>
        public bool ShowOSP
        {
            get { return showOSP; }
            set
            {
                if (alreadyLoaded && showOSP != value)
                {
                    showOSP = value;

                    Reload();
                }
                showOSP = value;
            }
        }

        /// <summary>
        /// Shows or hides ZSP units, reloading the tree when it is loaded and the value changes.
        /// </summary>
        public bool ShowZSP
        {
            get { return showZSP; }
            set
            {
                if (alreadyLoaded && showZSP != value)
                {
                    showZSP = value;

                    Reload();
                }
                showZSP = value;
            }
        }

        /// <summary>
        /// Shows or hides PSP-service units of type Other, reloading the tree when it is loaded and
        /// the value changes.
        /// </summary>
        public bool ShowOther
        {
            get { return showOther; }
            set
            {
                if (alreadyLoaded && showOther != value)
                {
                    showOther = value;

                    Reload();
                }
                showOther = value;
            }
        }

        /// <summary>
        /// Flaga pokazania historycznych OU.
        /// </summary>
        public bool ShowHistorical
        {
            // Besides filtering children in CanAddNode, this flag switches every fetch between the
            // GetAll... methods and their plain counterparts. It is also passed negated to
            // GetChildrenByType in NodeHasChildren.
            get { return showHistorical; }
            set
            {
                if (alreadyLoaded && showHistorical != value)
                {
                    showHistorical = value;

                    Reload();
                }
                showHistorical = value;
            }
        }

        #endregion

        public bool IsReloadSuspended
        {
            get { return suspendReload; }
        }

        public OrganizationUnit RootOU
        {
            get { return rootOU; }
        }

        /// <summary>
        /// Unlike the flag properties, this one reloads on any non-null assignment, even before the
        /// first load and even when the same list is assigned again. Assigning null removes the
        /// filter but does not reload.
        /// </summary>
        public List<OrganizationUnitTypes> VisibleOUTypes
        {
            get { return visibleOUTypes; }
            set
            {
                visibleOUTypes = value;
                
                if (value != null)
                    Reload();
            }
        }

        #endregion Propperties

        #region Implementation IChoosingControl

        /// <summary>
        /// Only nodes tagged with an OrganizationUnit count. A selection made of service nodes
        /// alone therefore reports as empty.
        /// </summary>
        public bool IsSelectionEmpty
        {
            get { return this.GetSelectedItems().Count == 0; }
        }

        /// <summary>
        /// Walks the current Selection and returns the Tag of each node that holds an
        /// OrganizationUnit. Service dictionary nodes are skipped, and an empty list is returned
        /// when nothing matches.
        /// </summary>
        public List<object> GetSelectedItems()
        {
            List<object> result = new List<object>();
            foreach (TreeListNode node in Selection)
            {
                if (node.Tag != null && node.Tag is OrganizationUnit)
                {
                    result.Add(node.Tag);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false for null or for anything that is not an OrganizationUnit. Otherwise the
        /// result comes from SelectOU, which expands the unit's ancestors and focuses its node.
        /// When expand is true, every selected node is expanded as well, which can trigger lazy
        /// loading through BeforeExpand.
        /// </summary>
        public bool SelectItem(object item, bool expand)
        {
            if (item != null && item is OrganizationUnit)
            {
                if (SelectOU(item as OrganizationUnit))
                {
                    if (expand)
                    {
                        foreach (object obj in Selection)
                        {
                            (obj as TreeListNode).Expanded = true;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the node whose Tag is the given entity and returns its text in the given
        /// column. Null, a non-entity object, or an entity with no node all give an empty string.
        /// </summary>
        public string GetSelectedItemDisplayText(object obj, int columnNumber)
        {
            if (obj != null && obj is StandardPersistentEntity)
            {
                TreeListNode node = this.FindNodeByTag(obj);
                if (node != null)
                    return node.GetDisplayText(columnNumber);
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Dodaje kolumnę z nazwami baz danych OU.
        /// Wywołać po załadowaniu kontenera, jednak przed LoadOU !!!
        /// </summary>
        public void AddDBNameColumn()
        {
            // InitializeSettings always creates exactly three columns, so this check adds the
            // database column only once. For example, the first call raises the count from 3 to 4,
            // and a second call sees 4 and does nothing. The load methods pass DbName as a fourth
            // value, which is shown only when this column exists.
            if (this.Columns.Count == 3)
            {
                TreeListColumn dbColumn = this.Columns.Add();
                dbColumn.Caption = "Nazwa bazy danych";
                dbColumn.Visible = true;
                dbColumn.VisibleIndex = 3;
                dbColumn.Width = 100;
            }
        }

        #region Reload functions

        /// <summary>
        /// Pairs with ResumeReload. Resuming does not replay reloads skipped meanwhile, so the
        /// caller has to call Reload itself if one is needed.
        /// </summary>
        public void SuspendReload()
        {
            suspendReload = true;
        }

        public void ResumeReload()
        {
            suspendReload = false;
        }

        #endregion

        /// <summary>
        /// Ładuje drzewko jednostek, od głównej (brak parenta).
        /// </summary>
        /// <param name="showServiceOus">Czy mają być widoczne jednostki serwisowe</param>
        public void LoadOU(bool showServiceOus)
        {
            // Stores the flag in the field so that LoadOU() and any later call of it use the same
            // setting.
            this.showServiceOus = showServiceOus; 
            LoadOU();
        }

        /// <summary>
        /// Ładuje drzewko jednostek, od głównej (brak parenta).
        /// </summary>
        public void LoadOU()
        {
            // Builds the full tree: one top-level node per service dictionary value, with the root
            // units of each service under it. It clears rootOU and ouServiceDictionaryValue, so a
            // later Reload goes through LoadOU(null) and falls back to this method.
            this.Cursor = Cursors.WaitCursor;

            this.ClearNodes();
            rootOU = null;
            showRoot = true;
            ouServiceDictionaryValue = null;

            IEnumerable<OrganizationUnit> rootsByService;
            // With showHistorical, roots that are no longer current are fetched as well.
            if (showHistorical)
                rootsByService = Framework.OUDictionaryFramework.GetAllRootsByService();
            else
                rootsByService = Framework.OUDictionaryFramework.GetRootsByService();

            IEnumerable<OUServiceDictionaryValue> dictonaryValues;

            #region showServiceOus
            // When service units are hidden, roots flagged IsOUServiceMiderio are removed, and the
            // dictionary value whose Id equals OrganizationUnitServices.Service is left out, so
            // neither that service node nor its roots appear.
            if (!showServiceOus)
            {
                rootsByService = rootsByService.Where(o => o.IsOUServiceMiderio == false);
                dictonaryValues = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUServiceDictionaryValue>(
                    DictionaryConstants.CAT_OU_SERVICES).Where(dv => dv.Id != (long)OrganizationUnitServices.Service);
            }
            else
                dictonaryValues = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUServiceDictionaryValue>(
                    DictionaryConstants.CAT_OU_SERVICES);
            #endregion

            // Korzenie nie istnieją jako jednostki.
            // Dodajemy je w sztuczny sposób - tworząc sztuczny obiekt dziedziczący po abstrakcyjnym obiekcie słownikowym.
            BeginUnboundLoad();

            #region Services
            // Service nodes get only a name value and are tagged with the dictionary value itself.
            // Root units are later attached to them by tag lookup.
            foreach (OUServiceDictionaryValue dv in dictonaryValues)
                AppendNode(new object[] { dv.Name }, null, dv);
            #endregion

            #region Roots
            // Roots are not passed through CanAddNode. GetRootDictionaryNode finds their service
            // node, or appends a new top-level one if the service was not in the dictionary list.
            // The service node is expanded so that roots are visible straight away.
            foreach (OrganizationUnit o in rootsByService.OrderBy(o => o.Name))
            {                
                TreeListNode servNode = GetRootDictionaryNode(o.Type.OUService);
                AppendNode(new object[] { o.Name, o.Type.Name, o.Number, o.DbName }, servNode, o).HasChildren = NodeHasChildren(o);
                servNode.Expanded = true;
            }
            #endregion

            EndUnboundLoad();

            alreadyLoaded = true;
            this.Cursor = Cursors.Default;
        }

        #region LoadPSP

        /// <summary>
        /// Ładuje drzewko jednostek PSP, od głównej (brak parenta).
        /// </summary>
        /// <param name="showKG">Czy pokazać główną jednostkę - tzn korzeń</param>
        public void LoadPSP(bool showKG)
        {
            // Loads the roots of the PSP service as top-level nodes. If that dictionary value
            // cannot be found, it falls back to the full LoadOU().
            rootOU = null;
            showRoot = showKG;

            // Keeping the PSP value in the field means that a later Reload, with rootOU null,
            // rebuilds through LoadOU(service) rather than through this method.
            ouServiceDictionaryValue = Framework.GenericDictionaryFramework.GetValueById<OUServiceDictionaryValue>((long)OrganizationUnitServices.PSP);

            if (ouServiceDictionaryValue != null)
            {
                this.ClearNodes();

                List<OrganizationUnit> ouList = Framework.OUDictionaryFramework.GetRootsByService(ouServiceDictionaryValue);

                if (ouList.Count > 0)
                {
                    // Czy wyświetlany ma być obiekt pierwszy na liście jako root
                    if (!showRoot)
                        ouList = ouList[0].Children;

                    BeginUnboundLoad();
                    // Marks the load as in progress so that any expansion triggered while
                    // appending does not start a nested unbound load.
                    loading = true;

                    foreach (OrganizationUnit item in ouList.OrderBy(o => o.Name))
                        if (CanAddNode(item))
                            AppendNode(
                                new object[] { item.Name, item.Type.Name, item.Number, item.DbName },
                                null, item).HasChildren = NodeHasChildren(item);

                    loading = false;
                    EndUnboundLoad();
                }

                alreadyLoaded = true;
            }
            else
                LoadOU();
        }

        #endregion

        /// <summary>
        /// Ładuje drzewko jednostek poziomu o jednostkach serwisowych dla danej Serwisowej OU.
        /// </summary>
        /// <param name="ouServiceDictionaryValue">wartość słownikowa identyfikująca service</param>
        public void LoadOU(OUServiceDictionaryValue ouServiceDictionaryValue)
        {
            // Shows the roots of one service as top-level nodes with no service header. A null
            // value falls back to the full LoadOU().
            rootOU = null;
            showRoot = false;
            this.ouServiceDictionaryValue = ouServiceDictionaryValue;

            if (this.ouServiceDictionaryValue != null)
            {
                this.ClearNodes();

                List<OrganizationUnit> ouList = new List<OrganizationUnit>();
                if (showHistorical)
                    ouList = Framework.OUDictionaryFramework.GetAllRootsByService(this.ouServiceDictionaryValue);
                else
                    ouList = Framework.OUDictionaryFramework.GetRootsByService(this.ouServiceDictionaryValue);


                BeginUnboundLoad();
                loading = true;

                foreach (OrganizationUnit item in ouList.OrderBy(o => o.Name))
                {
                    // Each root is expanded as soon as it is appended. This fires BeforeExpand and
                    // loads its children through ExpandNode, which skips its own
                    // Begin/EndUnboundLoad because loading is true.
                    TreeListNode tnode = AppendNode(
                        new object[] { item.Name, item.Type.Name, item.Number, item.DbName },
                        null, item);
                    tnode.HasChildren = NodeHasChildren(item);
                    tnode.Expanded = true;
                }

                loading = false;
                EndUnboundLoad();

                alreadyLoaded = true;
            }
            else
                LoadOU();
        }

        /// <summary>
        /// Załadowuje drzewo jednostek podrzędnych dla podanej jednostki rootOU.
        /// </summary>
        /// <param name="rootOU">Jednostka rootOU wybrana jako źródło jednostek do wyświetlenia</param>
        /// <param name="showRoot">Czy jednostka rootOU ma być poziom wyżej (root podanej)?</param>
        public void LoadOU(OrganizationUnit rootOU, bool showRoot)
        {
            // Shows the subtree of one unit. When showRoot is true, the unit is the only top-level
            // node. Otherwise its direct children are the top level. A null unit falls back to the
            // full LoadOU().
            this.rootOU = rootOU;
            this.showRoot = showRoot;
            ouServiceDictionaryValue = null;

            if (this.rootOU != null)
            {
                this.Cursor = Cursors.WaitCursor;

                this.ClearNodes();
                if (this.showRoot)
                {
                    TreeListNode node = AppendNode(
                        new object[] { this.rootOU.Name, this.rootOU.Type.Name, this.rootOU.Number, this.rootOU.DbName },
                        null, this.rootOU);
                    node.HasChildren = NodeHasChildren(this.rootOU);
                    // Expanding the single root here happens outside any unbound load, so
                    // ExpandNode opens and closes its own load while it fetches the root's
                    // children.
                    node.Expanded = true;
                }
                else
                {
                    this.BeginUnboundLoad();

                    List<OrganizationUnit> ouList = new List<OrganizationUnit>();
                    if (showHistorical)
                        ouList = Framework.OUDictionaryFramework.GetAllOUsByParentId(this.rootOU.Id);
                    else
                        ouList = Framework.OUDictionaryFramework.GetOUsByParentId(this.rootOU.Id);

                    // Children are filtered through CanAddNode and sorted by name before they are
                    // appended at the top level.
                    foreach (OrganizationUnit item in ouList.OrderBy(o => o.Name))
                        if (CanAddNode(item))
                            AppendNode(new object[] { item.Name, item.Type.Name, item.Number, item.DbName },
                                null, item).HasChildren = NodeHasChildren(item);

                    this.EndUnboundLoad();
                }

                alreadyLoaded = true;
                this.Cursor = Cursors.Default;
            }
            else
                LoadOU();
        }

        /// <summary>
        /// Builds a tree for choosing cooperation partners. Service nodes are created for every
        /// service except OrganizationUnitServices.Service, and roots of that service are also
        /// skipped. Because rootOU and ouServiceDictionaryValue are cleared, a later Reload
        /// rebuilds the full LoadOU() tree instead.
        /// </summary>
        public void LoadOUsForCooperation()
        {
            this.Cursor = Cursors.WaitCursor;
            this.ClearNodes();
            rootOU = null;
            showRoot = true;
            ouServiceDictionaryValue = null;

            List<OrganizationUnit> rootsByService = new List<OrganizationUnit>();
            if (showHistorical)
                rootsByService = Framework.OUDictionaryFramework.GetAllRootsByService();
            else
                rootsByService = Framework.OUDictionaryFramework.GetRootsByService();

            IEnumerable<OUServiceDictionaryValue> dictonaryValues = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUServiceDictionaryValue>(
                (long)DictionaryConstants.CAT_OU_SERVICES).Where(x => x.Id != (long)OrganizationUnitServices.Service);

            // Korzenie nie istnieją jako jednostki.
            // Dodajemy je w sztuczny sposób - tworząc sztuczny obiekt dziedziczący po abstrakcyjnym obiekcie słownikowym.
            BeginUnboundLoad();

            foreach (OUServiceDictionaryValue dv in dictonaryValues)
                AppendNode(new object[] { dv.Name }, null, dv);

            foreach (OrganizationUnit o in rootsByService.OrderBy(o => o.Name))
            {
                if (o.Type.OUService.Id != (long)OrganizationUnitServices.Service) // nie działalność serwisowa
                {
                    // root ze słownika
                    TreeListNode servNode = GetRootDictionaryNode(o.Type.OUService);

                    // dodanie jednostki zalogowanego użytkownika - gdy to PSP
                    if (o.Type.OUService.Id == (long)OrganizationUnitServices.PSP)
                    {
                        // For each root of the PSP service, the logged-in user's own unit is
                        // appended under the PSP node in place of that root.
                        TreeListNode ouNode1 = AppendNode(
                            new object[] { Framework.LoggedUser.OU.Name, 
                                            Framework.LoggedUser.OU.Type.Name, 
                                            Framework.LoggedUser.OU.Number,
                                            Framework.LoggedUser.OU.DbName },
                            servNode, Framework.LoggedUser.OU);
                        ouNode1.HasChildren = NodeHasChildren(Framework.LoggedUser.OU);

                    }
                    else // dodanie root'a z drzewa OU
                    {
                        TreeListNode ouNode = AppendNode(
                            new object[] { o.Name, o.Type.Name, o.Number, o.DbName }, 
                            servNode, o);
                        ouNode.HasChildren = NodeHasChildren(o);
                    }

                    servNode.Expanded = true;
                }
            }

            EndUnboundLoad();

            alreadyLoaded = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Przeładowuje obecnie załadowane drzewo
        /// </summary>
        public void Reload()
        {
            // Rebuilds the tree with the current flags while keeping the focused node. It
            // remembers the focused node's OU or service tag and its expanded state, reloads, then
            // looks up the same object again and restores focus and expansion. The focus event is
            // suppressed during the rebuild and raised once in finally, with a null old node.
            if (!suspendReload)
            {
                lockFocusedNodeChanged = true;
                try
                {
                    // Zapamiętaj aktualnie zaznaczony węzeł
                    OrganizationUnit focusedOU = null;
                    bool itemExpanded = false;
                    OUServiceDictionaryValue service = null;
                    if (FocusedNode != null)
                    {
                        focusedOU = FocusedNode.Tag as OrganizationUnit;
                        service = FocusedNode.Tag as OUServiceDictionaryValue;
                        itemExpanded = FocusedNode.Expanded;
                    }

                    // Załaduj drzewo
                    if (rootOU == null)
                        LoadOU(ouServiceDictionaryValue);
                    else
                        LoadOU(rootOU, showRoot);

                    // Zaznacz ponownie węzeł
                    if (focusedOU != null)
                        this.SelectOU(focusedOU);
                    else if (service != null)
                        this.SelectService(service);

                    // FocusedNode is now the re-found node, so its earlier expanded state is put
                    // back. If nothing was found, the state is dropped.
                    if (FocusedNode != null && itemExpanded)
                        FocusedNode.Expanded = true;
                }
                finally
                {
                    lockFocusedNodeChanged = false;
                    // Raised in finally so that listeners see exactly one change notification even
                    // when the reload throws.
                    base.RaiseFocusedNodeChanged(null, FocusedNode);
                }
            }
        }

        /// <summary>
        /// Przeładowuje ponownie załadowane drzewo od nowa
        /// </summary>
        /// <param name="rootOU">Nowy root drzewa</param>
        /// <param name="showRoot">Czy pokazywać go jako obiekt?</param>
        public void Reload(OrganizationUnit rootOU, bool showRoot)
        {
            // Switches to a new subtree and rebuilds it. The service is cleared so that Reload
            // takes the rootOU branch. The rebuild is skipped while reloading is suspended, but
            // the new state is kept.
            this.rootOU = rootOU;
            this.showRoot = showRoot;
            ouServiceDictionaryValue = null;
            this.Reload();
        }

        /// <summary>
        /// Reload
        /// </summary>
        /// <param name="ouServiceDictionaryValue">Typ obiektów wchodzący w skład root'ów</param>
        public void Reload(OUServiceDictionaryValue ouServiceDictionaryValue)
        {
            // Switches to the roots of another service and rebuilds. rootOU is cleared so that
            // Reload takes the LoadOU(service) branch.
            rootOU = null;
            showRoot = false;
            this.ouServiceDictionaryValue = ouServiceDictionaryValue;
            this.Reload();
        }

        #region OU Selection & Expansion

        /// <summary>
        /// Zaznacza podaną jednostkę organizacyjną.
        /// </summary>
        /// <param name="organizationUnit">Jednostka organizacyjna do zaznaczenia</param>
        /// <returns>True jeżeli zaznaczono poprawnie.</returns>
        public bool SelectOU(OrganizationUnit organizationUnit)
        {
            // The selection is cleared even when the unit is null or cannot be found, so a false
            // result always leaves nothing selected.
            TreeListNode node = null;

            // Wyczyść zaznaczenie
            Selection.Clear();

            if (organizationUnit != null)
            {
                // Rozwija otoczenie jednostki
                this.ExpandOU(organizationUnit);
                
                this.Cursor = Cursors.WaitCursor;

                // Znajdź węzeł i ustaw na nim fokus
                node = FindNodeByTag(organizationUnit);
                if (node != null)
                    SetFocusedNode(node, true);

                this.Cursor = Cursors.Default;
            }

            // True only when a node tagged with this unit now exists in the tree and has been
            // focused.
            return node != null;
        }

        /// <summary>
        /// Rozwija otoczenie podanej jednostki organizacyjnej
        /// </summary>
        /// <param name="organizationUnit">Jednostka organizacyjna, której otoczenie ma zostać rozwinięte.</param>
        public void ExpandOU(OrganizationUnit organizationUnit)
        {
            // Opens the path down to a unit without focusing it. The unit's service node is
            // expanded first. Then the ancestor list is searched, and each ancestor whose node can
            // be found is expanded and removed from the list.
            if (organizationUnit != null)
            {
                TreeListNode node = FindNodeByTag(organizationUnit.OUService);
                if (node != null)
                    node.Expanded = true;

                List<OrganizationUnit> organizationUnitList = organizationUnit.AllParents;
                // Repeated passes are needed because expanding one ancestor loads its children,
                // which lets another ancestor be found on a later pass. For example, with the list
                // [A, B], where B appears only after A is expanded: pass 1 misses B, expands A and
                // removes it, and pass 2 finds B. The cap of 100 passes ends the loop when some
                // ancestor never appears.
                for (int i = 0; organizationUnitList.Count > 0 && i < 100; i++)
                {
                    // Walking backwards lets RemoveAt(j) drop the matched entry without shifting
                    // entries that have not been visited yet.
                    for (int j = organizationUnitList.Count - 1; j >= 0; j--)
                    {
                        OrganizationUnit ou = organizationUnitList[j];

                        node = FindNodeByTag(ou);
                        if (node != null)
                        {
                            node.Expanded = true;
                            // For a self-parented unit, its parent node is the service node above
                            // it, and that node is expanded too.
                            if (ou.ParentId == ou.Id && node.ParentNode != null)
                                node.ParentNode.Expanded = true;

                            organizationUnitList.RemoveAt(j);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collapses the whole tree, opens the path to each unit in the list, and then focuses the
        /// first one. Null or an empty list just leaves everything collapsed.
        /// </summary>
        public void ExpandOU(List<OrganizationUnit> organizationUnitList)
        {
            CollapseAll();

            if (organizationUnitList != null)
            {
                foreach (OrganizationUnit organizationUnit in organizationUnitList)
                {
                    ExpandOU(organizationUnit);
                }

                if (organizationUnitList.Count > 0)
                {
                    SelectOU(organizationUnitList[0]);
                }
            }
        }

        /// <summary>
        /// Looks up units by name or number and opens a path to every match, focusing the first
        /// one. Units that are not current are included only with showHistorical.
        /// </summary>
        public void SearchForOU(string pattern)
        {
            if (showHistorical)
                ExpandOU(Framework.OUDictionaryFramework.GetAllOUsByNameOrNumber(pattern, null, false));
            else
                ExpandOU(Framework.OUDictionaryFramework.GetOUsByNameOrNumber(pattern, null, false));
        }

        /// <summary>
        /// Doładowuje jednostki podrzędne rozwijanego węzła.
        /// </summary>
        /// <param name="node">Rozwijany węzeł</param>
        public void ExpandNode(TreeListNode node)
        {
            // Loads the children of a unit node the first time it is expanded. A node that already
            // has child nodes, or a service node, is left as it is, so data is fetched only once
            // per node until the tree is rebuilt.
            this.Cursor = Cursors.WaitCursor;

            if (node.Nodes.Count == 0)
            {
                OrganizationUnit organizationUnit = node.Tag as OrganizationUnit;
                if (organizationUnit != null)
                {
                    // During LoadPSP or LoadOU(service), the outer load is already open, so
                    // opening another one here is skipped.
                    if (!loading)
                        BeginUnboundLoad();

                    node.Nodes.Clear();

                    List<OrganizationUnit> ouList = new List<OrganizationUnit>();
                    if (showHistorical)
                        ouList = Framework.OUDictionaryFramework.GetAllOUsByParentId(organizationUnit.Id);
                    else
                        ouList = Framework.OUDictionaryFramework.GetOUsByParentId(organizationUnit.Id);

                    foreach (OrganizationUnit item in ouList.OrderBy(o => o.Name))
                        if (CanAddNode(item))
                        {
                            // A missing Type gives an empty type column instead of an exception.
                            string typeName = item.Type != null ? item.Type.Name : string.Empty;
                            AppendNode(new object[] { item.Name, typeName, item.Number, item.DbName },
                                node, item).HasChildren = NodeHasChildren(item);
                        }

                    // jednostki współpracujące
                    if (showCooperatingOU)
                    {
                        // Cooperating units are appended after the real children, sorted by name.
                        // They never get an expand button, and StateImageIndex 1 marks them, which
                        // NodeCellStyle later paints green.
                        foreach (OrganizationUnit cooperatingOU in organizationUnit.GetCooperatingUnitListByType(UnitsCooperationType.IncidentExchange).OrderBy(o => o.Name))
                        {
                            TreeListNode cooperatingNode = AppendNode(
                                new object[] { cooperatingOU.Name, cooperatingOU.Type.Name, cooperatingOU.Number, cooperatingOU.DbName },
                                node, cooperatingOU);
                            cooperatingNode.HasChildren = false;
                            cooperatingNode.StateImageIndex = 1;
                        }
                    }

                    if (!loading)
                        EndUnboundLoad();
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Lets Reload silence focus changes while the tree is being rebuilt. At all other times
        /// the event is passed on unchanged.
        /// </summary>
        protected override void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode)
        {
            if (!lockFocusedNodeChanged)
                base.RaiseFocusedNodeChanged(oldNode, newNode);
        }

        /// <summary>
        /// Used by Reload when the focused node was a service header. It clears the selection and
        /// focuses the node tagged with the same dictionary value, if there is one.
        /// </summary>
        private void SelectService(OUServiceDictionaryValue service)
        {
            // Wyczyść zaznaczenie
            Selection.Clear();

            // Znajdź węzeł i ustaw na nim fokus
            TreeListNode node = FindNodeByTag(service);
            if (node != null)
                SetFocusedNode(node, true);
        }

        /// <summary>
        /// Returns the top-level node tagged with the given service, appending a new name-only node
        /// when none exists. The result is therefore never null.
        /// </summary>
        private TreeListNode GetRootDictionaryNode(OUServiceDictionaryValue ouServiceDictionaryValue)
        {
            TreeListNode servNode = FindNodeByTag(ouServiceDictionaryValue);
            if (servNode != null)
                return servNode;

            servNode = AppendNode(new object[] { ouServiceDictionaryValue.Name }, null,
                ouServiceDictionaryValue);
            return servNode;
        }

        private void InitializeSettings()
        {
            // Tytuł kolumn
            // Nazwa jednostki
            TreeListColumn nameColumn = this.Columns.Add();
            // Columns 0 to 2 receive Name, Type.Name and Number from every AppendNode call. A
            // fourth value, DbName, is shown only after AddDBNameColumn.
            nameColumn.Caption = "Nazwa";
            nameColumn.Visible = true;
            nameColumn.VisibleIndex = 0;
            nameColumn.Width = nameColumnWidth;

            // Nazwa typu jednostki - co to za jedna
            TreeListColumn typeColumn = this.Columns.Add();
            typeColumn.Caption = "Rodzaj";
            typeColumn.Visible = true;
            typeColumn.VisibleIndex = 1;
            typeColumn.Width = 100;

            // Numer jednostki.
            TreeListColumn idColumn = this.Columns.Add();
            idColumn.Caption = "Numer";
            idColumn.Visible = true;
            idColumn.VisibleIndex = 2;
            idColumn.Width = 100;
            // The tree list is sorted ascending by the number column, so siblings are displayed in
            // number order even though they are appended in name order.
            idColumn.SortOrder = SortOrder.Ascending;

            // The subscription is made unconditionally, so XACC must exist when the control is
            // constructed. Dispose and the finalizer remove it only when XACC is still present.
            Framework.XACC.AddSubscription(XCommandClass.Jednostka, new ACCNewFrameEventHandler(this.ProcessOUFrame));
        }

        /// <summary>
        /// Handles unit frames from XACC. New and Modify only refresh nodes that are already in the
        /// tree, moving a node when its parent changed. Update inserts a unit that is not shown
        /// yet, and Remove deletes its node. The unit is always read back by RecordID, and a unit
        /// that cannot be found is ignored.
        /// </summary>
        private void ProcessOUFrame(object sender, FrameDataEventArgs eventArgs)
        {
            // Dodanie lub modyfikacja jednostki najprawdopodobniej nie przywróci usuniętej jednostki !!!
            if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.New || eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Modify)
            {
                // wczytanie jednostki
                OrganizationUnit organizationUnit = null;
                organizationUnit = Framework.OUDictionaryFramework.GetOUById((eventArgs.FrameData as XOrganizationUnitFrame.XOrganizationUnitData).RecordID);

                if (organizationUnit != null)
                {
                    // Swapping in the freshly read object keeps a later Reload of the subtree
                    // working from current data.
                    if (rootOU != null && organizationUnit.Id == rootOU.Id)
                        rootOU = organizationUnit;

                    TreeListNode node = FindNodeByTag(organizationUnit);
                    if (node != null)
                    {
                        bool update = true;

                        // jeżeli następuje przeniesienie to trzeba je wykonać ręcznie
                        OrganizationUnit ou = node.Tag as OrganizationUnit;
                        // A move is detected by comparing the ParentId stored in the node's old
                        // tag with the newly read one. If the new parent has no node in the tree,
                        // the move is not performed and the node is just updated in place.
                        if (ou != null && organizationUnit.Parent != null && ou.ParentId != organizationUnit.ParentId)
                        {
                            TreeListNode parentNode = FindNodeByTag(organizationUnit.Parent);
                            if (parentNode != null)
                            {
                                TreeListNode newNode = FindNodeByTag(organizationUnit);
                                if (newNode != null)
                                {
                                    (newNode.ParentNode != null ? newNode.ParentNode.Nodes : this.Nodes).Remove(newNode);
                                    newNode = AppendNode(new object[] { organizationUnit.Name, organizationUnit.Type != null ? organizationUnit.Type.Name : string.Empty, organizationUnit.Number, organizationUnit.DbName }, 
                                        parentNode, organizationUnit);
                                    newNode.HasChildren = NodeHasChildren(organizationUnit);
                                    update = false;
                                }
                            }
                        }

                        // przypisanie kolumnom głównych pól obiektu
                        if (update)
                        {
                            node.Tag = null;
                            node.Tag = organizationUnit;
                            // Only the name, type and number columns are refreshed here. The
                            // database column keeps its old value.
                            node.SetValue(Columns[0], organizationUnit.Name);
                            node.SetValue(Columns[1], organizationUnit.Type != null ? organizationUnit.Type.Name : string.Empty);
                            node.SetValue(Columns[2], organizationUnit.Number);

                            if (showCooperatingOU && ou != null && organizationUnit.GetCooperatingUnitListByType(UnitsCooperationType.IncidentExchange).Count != ou.GetCooperatingUnitListByType(UnitsCooperationType.IncidentExchange).Count)
                            {
                                // Toggling the property forces a rebuild when the number of
                                // incident-exchange partners changed. Each assignment differs from
                                // the current value, so when the tree is loaded and reloading is
                                // not suspended, the tree is reloaded twice.
                                ShowCooperatingOU = false;
                                ShowCooperatingOU = true;
                            }
                        }
                    }
                }
            }
            else
                // przeniesienie/usunięcie jednostki
                if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Remove || eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Update)
                {
                    // wczytanie jednostki
                    OrganizationUnit organizationUnit = null;
                    organizationUnit = Framework.OUDictionaryFramework.GetOUById((eventArgs.FrameData as XOrganizationUnitFrame.XOrganizationUnitData).RecordID);

                    if (organizationUnit != null)
                    {
                        OrganizationUnit organizationUnitParent = organizationUnit.Parent;

                        // A unit with a separate parent is handled under its parent's node. A unit
                        // with no parent, or one that is its own parent, is treated as a root
                        // under its service node.
                        if (organizationUnitParent != null && organizationUnitParent.Id != organizationUnit.Id)
                        {
                            TreeListNode parent = FindNodeByTag(organizationUnitParent);
                            if (parent != null)
                            {
                                if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Update && CanAddNode(organizationUnit))
                                {
                                    // Update adds the unit only when it passes CanAddNode, is not
                                    // deleted and has no node yet. Repeated Update frames
                                    // therefore never create duplicate nodes.
                                    if (!organizationUnit.Deleted && FindNodeByTag(organizationUnit) == null)
                                    {
                                        TreeListNode newNode = AppendNode(
                                            new object[] { organizationUnit.Name, organizationUnit.Type != null ? organizationUnit.Type.Name : string.Empty, organizationUnit.Number, organizationUnit.DbName },
                                            parent, organizationUnit);
                                        newNode.HasChildren = NodeHasChildren(organizationUnit);
                                    }
                                }
                                else
                                    if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Remove)
                                    {
                                        TreeListNode node = FindNodeByTag(organizationUnit);
                                        if (node != null)
                                        {
                                            // Focus moves to the parent before the node is
                                            // removed, so focus is not left on a node that no
                                            // longer exists.
                                            if (node == FocusedNode)
                                                SetFocusedNode(parent, true);

                                            parent.Nodes.Remove(node);
                                        }
                                    }
                            }
                        }
                        else
                            if (organizationUnit.Type != null && organizationUnit.Type.OUService != null)
                            {
                                // GetRootDictionaryNode creates the service node if it is missing,
                                // so the null check below always passes.
                                TreeListNode servNode = GetRootDictionaryNode(organizationUnit.Type.OUService);
                                if (servNode != null)
                                {
                                    if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Update && CanAddNode(organizationUnit))
                                    {
                                        if (!organizationUnit.Deleted && FindNodeByTag(organizationUnit) == null)
                                        {
                                            TreeListNode newNode = AppendNode(
                                                new object[] { organizationUnit.Name, organizationUnit.Type.Name, organizationUnit.Number, organizationUnit.DbName },
                                                servNode, organizationUnit);
                                            newNode.HasChildren = NodeHasChildren(organizationUnit);
                                        }
                                    }
                                    else
                                        if (eventArgs.FrameData.CommandNumber == XFrame.XEntityFrameData.XEntityCommands.Remove)
                                        {
                                            TreeListNode node = FindNodeByTag(organizationUnit);
                                            if (node != null)
                                            {
                                                if (node == FocusedNode)
                                                    SetFocusedNode(servNode, true);

                                                servNode.Nodes.Remove(node);
                                            }
                                        }
                                }
                            }
                    }
                }
        }

        /// <summary>
        /// Hooked up in InitializeComponent. Every expansion, whether by the user or by code
        /// setting Expanded, goes through here to load children lazily.
        /// </summary>
        private void OUTreeList_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            ExpandNode(e.Node);
        }

        #region Server funcions

        /// <summary>
        /// Decides whether a node gets an expand button without loading its children. The terms are
        /// joined with bitwise OR, so every term is evaluated, while each inner &amp;&amp; calls
        /// GetChildrenByType only when its flag and type filter allow it.
        /// </summary>
        private bool NodeHasChildren(OrganizationUnit unit)
        {
            // For a JRG, only the OSP family, ZSP, Other and PJRG children are counted, each gated
            // by its flag and by visibleOUTypes. For example, with showOSP false, showZSP true and
            // two ZSP children, the ZSP term is 1 and the result is true.
            if (unit.TypeId == (long)OrganizationUnitTypes.JRG)
            {
                return (
                    ((showOSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.OSP)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.OSP, !showHistorical).Count > 0) ? 1 : 0) |
                    ((showOSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.POSP)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.POSP, !showHistorical).Count > 0) ? 1 : 0) |
                    ((showOSPKSRG && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.OSP_KSRG)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.OSP_KSRG, !showHistorical).Count > 0) ? 1 : 0) |
                    ((showOSPKSRG && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.POSP_KSRG)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.POSP_KSRG, !showHistorical).Count > 0) ? 1 : 0) |
                    ((showZSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.ZSP)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.ZSP, !showHistorical).Count > 0) ? 1 : 0) |
                    ((showOther && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.Other)) 
                    && unit.GetChildrenByType(OrganizationUnitTypes.Other, !showHistorical).Count > 0) ? 1 : 0) |
                    (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.PJRG))
                    && unit.GetChildrenByType(OrganizationUnitTypes.PJRG, !showHistorical).Count > 0) ? 1 : 0)) != 0;
            }
            else
            {
                // With a type filter set, child types are checked one by one, KG, KW, KM_KP, JRG,
                // PJRG and Sztab with no show flag and the rest with their flags. With no filter,
                // any child at all counts, and show flags and history are ignored.
                if (visibleOUTypes != null)
                {
                    return (
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.KG))
                        && unit.GetChildrenByType(OrganizationUnitTypes.KG, !showHistorical).Count > 0) ? 1 : 0) |
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.KW))
                        && unit.GetChildrenByType(OrganizationUnitTypes.KW, !showHistorical).Count > 0) ? 1 : 0) |
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.KM_KP))
                        && unit.GetChildrenByType(OrganizationUnitTypes.KM_KP, !showHistorical).Count > 0) ? 1 : 0) |
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.JRG))
                        && unit.GetChildrenByType(OrganizationUnitTypes.JRG, !showHistorical).Count > 0) ? 1 : 0) |
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.PJRG))
                        && unit.GetChildrenByType(OrganizationUnitTypes.PJRG, !showHistorical).Count > 0) ? 1 : 0) |
                        (((visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.Sztab))
                        && unit.GetChildrenByType(OrganizationUnitTypes.Sztab, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showSiOS && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.SiOS)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.SiOS, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showOSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.OSP)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.OSP, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showOSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.POSP)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.POSP, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showOSPKSRG && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.OSP_KSRG)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.OSP_KSRG, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showOSPKSRG && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.POSP_KSRG)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.POSP_KSRG, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showZSP && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.ZSP)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.ZSP, !showHistorical).Count > 0) ? 1 : 0) |
                        ((showOther && (visibleOUTypes == null || visibleOUTypes.Contains(OrganizationUnitTypes.Other)) 
                        && unit.GetChildrenByType(OrganizationUnitTypes.Other, !showHistorical).Count > 0) ? 1 : 0)) != 0;
                }

                return unit.ChildrenCount > 0;
            }
        }

        /// <summary>
        /// Filter used for child units. Units not in visibleOUTypes are always hidden. Units that
        /// are not alive are hidden unless showHistorical is set. For PSP-service units, the type
        /// picks its show flag. Every other unit passes.
        /// </summary>
        private bool CanAddNode(OrganizationUnit childOU)
        {
            if (visibleOUTypes != null && !visibleOUTypes.Contains(childOU.Type.PSPOUType))
                return false;

            if (!showHistorical && !childOU.IsAlive)
                return false;

            if (childOU.IsOUServicePSP)
            {
                // Types not listed here, such as JRG, PJRG or KG, reach the default branch and are
                // always shown.
                switch (childOU.Type.PSPOUType)
                {
                    case OrganizationUnitTypes.SiOS:
                        return showSiOS;
                    case OrganizationUnitTypes.ZSP:
                        return showZSP;
                    case OrganizationUnitTypes.OSP:
                        return showOSP;
                    case OrganizationUnitTypes.POSP:
                        return showOSP;
                    case OrganizationUnitTypes.OSP_KSRG:
                        return showOSPKSRG;
                    case OrganizationUnitTypes.POSP_KSRG:
                        return showOSPKSRG;
                    case OrganizationUnitTypes.Other:
                        return showOther;

                    default:
                        break;
                }
            }
            return true;
        }

        #endregion Server functions

        #region Color

        /// <summary>
        /// Picks one text colour per cell, first match wins: green for cooperating units
        /// (StateImageIndex above 0), red for a unit whose DateTo has passed, blue for a unit whose
        /// DateFrom is still ahead, then the same red and blue rules for service dictionary nodes,
        /// where deleted values are also red. Everything else stays black.
        /// </summary>
        private void OUTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            e.Appearance.ForeColor = System.Drawing.Color.Black;

            OrganizationUnit organizationUnit = e.Node.Tag as OrganizationUnit;
            AbstractSimpleDictionaryValue ouServiceDictionary = e.Node.Tag as AbstractSimpleDictionaryValue;

            e.Appearance.ForeColor = System.Drawing.Color.Black;
            // Jednostka współpracująca na zielono
            if (e.Node.StateImageIndex > 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Green;
            }
            // Jeżeli OU nie aktywna to przez czerwono
            else if (organizationUnit != null && (organizationUnit.DateTo != null && organizationUnit.DateTo < Framework.GetBusinessTime()))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            // Jeżeli OU aktywna dopiero od przyszłej daty to przez niebiesko
            else if (organizationUnit != null && organizationUnit.DateFrom > Framework.GetBusinessTime())
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
            // Red colored items are the ones who are not active
            else if (ouServiceDictionary != null && (ouServiceDictionary.DateTo != null && ouServiceDictionary.DateTo < Framework.GetBusinessTime() || ouServiceDictionary.Deleted == true))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            // Blue colored items are ones which are active from a future date
            else if (ouServiceDictionary != null && ouServiceDictionary.DateFrom > Framework.GetBusinessTime())
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the frame subscription when the control is disposed, provided XACC still
            // exists, so that ProcessOUFrame is no longer called for this control.
            if (disposing && Framework.XACC != null)
                Framework.XACC.RemoveSubscription(new ACCNewFrameEventHandler(this.ProcessOUFrame));
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // OUTreeList
            // 
            this.KeyFieldName = "";
            this.OptionsBehavior.Editable = false;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.ParentFieldName = "";
            this.TreeLevelWidth = 12;
            this.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.OUTreeList_NodeCellStyle);
            this.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.OUTreeList_BeforeExpand);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
