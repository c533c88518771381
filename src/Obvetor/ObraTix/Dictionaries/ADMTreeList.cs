using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraTreeList;
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.XACCv3.Frames.XFrame;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.XACCv3.Frames;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Obvetor.ObraTix.GUIFramework.Controls;
using System.ComponentModel;
using Obvetor.ObraTix.GUIFramework;

namespace Obvetor.ObraTix.Dictionaries
{
    #region Definitions

    public class ADMTreeList : ObvetorTreeList, IChoosingControl
    {
        #region Local Variables

        private List<ADM> countries = null;
        private ADM rootADM = null;
        private ADMTreeListView view;
        /// <summary>
        /// Set only between BeginUnboundLoad and EndUnboundLoad of this class; while true,
        /// RaiseFocusedNodeChanged drops the event.
        /// </summary>
        private bool lockFocusedNodeChanged = false;
        private bool showRoot = false;
        private ADMLevel? maxAdmLevel = null;
        private List<ADMLevel> selectableAdmLevels = null;
        /// <summary>
        /// Read only by UnitsViewSettings.ReloadTree, so several settings can be changed without a
        /// reload after each one.
        /// </summary>
        private bool suspendReload = false;
        private UnitsViewSettings unitsViewSettings;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors & Destructors

		public ADMTreeList()
		{
			this.InitializeComponent();
			
			selectableAdmLevels = new List<ADMLevel>();
            view = ADMTreeListView.Default;
            // The settings start with every flag false.
            unitsViewSettings = new UnitsViewSettings(this);
		}

        public ADMTreeList(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            
            selectableAdmLevels = new List<ADMLevel>();
            view = ADMTreeListView.Default;
            unitsViewSettings = new UnitsViewSettings(this);
        }

        /// <summary>
        /// The view is checked because only the IncludeUnits view subscribes to frames.
        /// </summary>
        ~ADMTreeList() {
            if (view == ADMTreeListView.IncludeUnits && Framework.XACC != null)
            {
                Framework.XACC.RemoveSubscription(this.ProcessOUFrame);
            }
        }
        #endregion

        #region Properties

        public bool IsReloadSuspended
        {
            get { return suspendReload; }
        }

        /// <summary>
        /// Główny obiekt ADM (ALL_ADM_GET_ID) załadowany do drzewa. Dla parametru showRoot = false obiektami głównymi są gałęzie ADM poziomu JSO.
        /// </summary>
        public ADM RootADM
        {
            get { return rootADM; }
        }

        /// <summary>
        /// Aktualny widok drzewa.
        /// </summary>
        public ADMTreeListView ActiveView
        {
            get { return view; }
        }

        /// <summary>
        /// Klasa przechowuje ustawienia widoku jednostek w drzewie wyboru obiektów administracyjnych, jeśli
        /// aktywny widok to ADMTreeListView.IncludeUnits.
        /// </summary>
        public UnitsViewSettings UnitsView
        {
            get { return unitsViewSettings; }
        }

        /// <summary>
        /// Ustawia maksymalny poziom ADM do którego możliwe będzie rozwijanie drzewa.
        /// </summary>
        public ADMLevel? MaxAdmLevel
        {
            get { return this.maxAdmLevel; }
            set { this.maxAdmLevel = value; }
        }

        /// <summary>
        /// Lista poziomów ADM, do których możliwy jest wybór w drzewie. Jeśli lista jest pusta (Count = 0) to oznacza, że wybrać
        /// można elementy z dowolnymi poziomami ADM.
        /// </summary>
        public List<ADMLevel> SelectableAdmLevels
        {
            get { return selectableAdmLevels; }
        }

        /// <summary>
        /// Czy w ADMTreeList nie wybrano żadnego z wierszy (nie ma w selekcji żadnego elementu)?
        /// </summary>
        public bool IsSelectionEmpty
        {
            // Only ADM nodes count, so a selection made only of unit rows reports as empty.
            get { return (GetSelectedItems().Count == 0); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Zwraca listę zaznaczonych obiektów administracyjnych. Lista będzie pusta jeśli nie zaznaczono żadnego obiektu.
        /// </summary>
        /// <returns></returns>
        public List<Object> GetSelectedItems()
        {
            List<Object> result = new List<Object>();

            foreach (TreeListNode node in Selection)
            {
                // Unit nodes are skipped, so the list holds ADM objects only.
                if (node.Tag != null && node.Tag is ADM)
                {
                    result.Add(node.Tag);
                }
            }

            return result;
        }

        /// <summary>
        /// Zaznacza obiekt administracyjny jeśli istnieje w drzewie.
        /// </summary>
        /// <param name="item">Obiekt do zaznaczenia.</param>
        /// <param name="expand">Czy po zaznaczeniu rozwinąć zaznaczony obiekt?</param>
        /// <returns></returns>
        public bool SelectItem(Object item, bool expand)
        {
            if (item != null && item is ADM && SelectADM(item as ADM))
            {
                if (expand)
                {
                    // Every selected node is expanded, not only the node of the given item.
                    foreach (TreeListNode node in Selection)
                    {
                        node.Expanded = true;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pobiera tekst, jaki ma być wyświetlony dla zaznaczonego obiektu administracyjnego.
        /// </summary>
        /// <param name="obj">Zaznaczony obiekt administracyjny.</param>
        /// <param name="columnNumber">Numer kolumny z tekstem.</param>
        /// <returns></returns>
        public string GetSelectedItemDisplayText(object obj, int columnNumber)
        {
            // Only entities whose node is already loaded return text; otherwise the result is an
            // empty string.
            if (obj != null && obj is StandardPersistentEntity)
            {
                TreeListNode node = FindNodeByTag(obj);
                if (node != null)
                {
                    return node.GetDisplayText(columnNumber);
                }
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Zawiesza przeładowanie drzewa obiektów ADM.
        /// </summary>
        public void SuspendReload()
        {
            this.suspendReload = true;
        }

        /// <summary>
        /// Wznawia przeładowanie drzewa obiektów ADM.
        /// </summary>
        public void ResumeReload()
        {
            this.suspendReload = false;
        }

        /// <summary>
        /// Ładuje obiekty ADM do drzewa tak, by możliwe było przejście w dół do poziomu widocznego jeśli to możliwe.
        /// Drzewo wyświetla od razu dane załadowane z DAO.
        /// </summary>
        /// <param name="view">Aktualny widok drzewa.</param>
        public void LoadADM(ADMTreeListView view)
        {
            this.LoadADM(view, false);
        }

        /// <summary>
        /// Ładuje obiekty ADM do drzewa tak, by możliwe było przejście w dół do poziomu widocznego jeśli to możliwe.
        /// Drzewo wyświetla od razu dane załadowane z DAO.
        /// </summary>
        /// <param name="view">Aktualny widok drzewa.</param>
        /// <param name="lockNodeChange">Parametr blokujący zdarzenie FocusedNodeChanged po zakończeniu ładowania drzewa.</param>
        public void LoadADM(ADMTreeListView view, bool lockNodeChange)
        {
            this.view = view;

            // This overload loads countries with no root area.
            this.rootADM = null;
            this.countries = Framework.ADMDictionaryFramework.GetCountries();

            //blokada wywołania procedury rysującej odnawiającej całe drzewo przy każdym dodaniu kolejnego wiersza
            this.BeginUnboundLoad();
            //wyczyszczenie wszystkich węzłów z drzewa
            this.ClearNodes();

            //inicjalizacja wszystkich kolumn w drzewie
            this.InitializeColumns();

            try
            {
                if (this.countries.Count > 0)
                {
                    foreach (ADM country in this.countries)
                    {
                        // In Default view the && short-circuits, so CheckADMBranchForOUs is not
                        // called and the value is false.
                        bool GetChildren = ((this.view == ADMTreeListView.IncludeUnits) && Framework.ADMDictionaryFramework.CheckADMBranchForOUs(country, true, this.GetExcludedTypes(), unitsViewSettings.ShowOnlyPSP));

                        // Default view shows every country. IncludeUnits shows only countries that
                        // have units passing the filters, and when ShowAllOUs is off, only POL.
                        if (this.view == ADMTreeListView.Default ||
                            (this.view == ADMTreeListView.IncludeUnits && !this.unitsViewSettings.ShowAllOUs && Obvetor.ObraTix.Model.Entities.Dictionaries.ADMCountryCode.POL.Equals(country.CountryCode) && GetChildren) ||
                            (this.view == ADMTreeListView.IncludeUnits && this.unitsViewSettings.ShowAllOUs && GetChildren))
                        {
                            TreeListNode node = this.AppendNode(new Object[] { country.Name, null }, null, country);
                            // A country node gets an expand button either from its own children or
                            // from units found under it. The children are then loaded on expand by
                            // BeforeExpand.
                            node.HasChildren = country.HasChildren || ((this.view == ADMTreeListView.IncludeUnits) && GetChildren);
                            node.Expanded = false;
                        }
                    }
                }
            }
            finally
            {
                // With lockNodeChange set, base.EndUnboundLoad skips this class's override, so
                // lockFocusedNodeChanged stays true after the load. FocusedNodeChanged then stays
                // suppressed until a later call of this class's EndUnboundLoad clears the flag.
                if (lockNodeChange)
                {
                    //odblokowanie wywołania procedury rysującej odnawiającej całe drzewo przy każdym dodaniu kolejnego wiersza
                    base.EndUnboundLoad();
                }
                else
                {
                    //odblokowanie wywołania procedury rysującej odnawiającej całe drzewo przy każdym dodaniu kolejnego wiersza
                    this.EndUnboundLoad();
                    //aktualizacja znacznika ctl zgodna zmieną węzła focusa
                    this.RaiseFocusedNodeChanged(null, this.FocusedNode);
                }
            }
        }

        /// <summary>
        /// Ładuje obiekty ADM do drzewa z uwzględnieniem roota, dzięki czemu załadowanie gałęzi zaczyna się od węzła rootADM ustawionego na końcu gałęzi. 
        /// Drzewo wyświetla od razu dane załadowane z DAO.
        /// </summary>
        /// <param name="view">Aktualny widok drzewa.</param>
        /// <param name="rootADM">Główny obiekt administracyjny ALL_ADM_GET_ID (usa). Może być nulem, wtedy uwzględniane są wszystkie obiekty ADM nie biorąc pod uwagę żadnego.</param>
        /// <param name="showRoot">
        /// Parametr decydujący o tym, czy drzewo ma ładować obiekty podległe, czy też powinien załadować się tylko obiekt główny (root). 
        /// Przydatny m.in. do ładowania obiektów ADM do tzw. "mapy administracyjnej obszarów".
        /// </param>
        public void LoadADM(ADMTreeListView view, ADM rootADM, bool showRoot)
        {
            this.LoadADM(view, rootADM, showRoot, false);
        }

        /// <summary>
        /// Ładuje obiekty ADM do drzewa z uwzględnieniem roota, dzięki czemu załadowanie gałęzi zaczyna się od węzła rootADM ustawionego na końcu gałęzi. 
        /// Drzewo wyświetla od razu dane załadowane z DAO.
        /// </summary>
        /// <param name="view">Aktualny widok drzewa.</param>
        /// <param name="rootADM">Główny obiekt administracyjny ALL_ADM_GET_ID (usa). Może być nulem, wtedy uwzględniane są wszystkie obiekty ADM nie biorąc pod uwagę żadnego.</param>
        /// <param name="showRoot">
        /// Parametr decydujący o tym, czy drzewo ma ładować obiekty podległe, czy też powinien załadować się tylko obiekt główny (root). 
        /// Przydatny m.in. do ładowania obiektów ADM do tzw. "mapy administracyjnej obszarów".
        /// </param>
        /// <param name="lockNodeChange">Parametr blokujący zdarzenie FocusedNodeChanged po zakończeniu ładowania drzewa.</param>
        public void LoadADM(ADMTreeListView view, ADM rootADM, bool showRoot, bool lockNodeChange)
        {
            this.view = view;

            this.showRoot = showRoot;
            this.rootADM = rootADM;

            //blokada wywołania procedury rysującej odnawiającej całe drzewo przy każdym dodaniu kolejnego wiersza
            this.BeginUnboundLoad();

            //wyczyszczenie wszystkich węzłów z drzewa
            this.ClearNodes();

            //inicjalizacja wszystkich kolumn w drzewie
            this.InitializeColumns();

            try
            {
                if (this.showRoot)
                {
                    // With showRoot true, rootADM must not be null, since it is dereferenced here.
                    if (this.view == ADMTreeListView.Default || (this.view == ADMTreeListView.IncludeUnits && Framework.ADMDictionaryFramework.CheckADMBranchForOUs(this.rootADM, true, this.GetExcludedTypes(), unitsViewSettings.ShowOnlyPSP)))
                    {
                        string name = this.rootADM.Name;
                        // Streets are shown as "Name2 Name".
                        if (this.rootADM.AdmLevel == ADMLevel.Street)
                        {
                            name = string.Format("{0} {1}", rootADM.Name2, rootADM.Name);
                        }

                        string TypeName = string.Empty;
                        // A subtype name takes precedence over the type name. A street shows a
                        // type only when it has a subtype.
                        if (this.rootADM.AdmSubTypeName != null)
                        {
                            TypeName = this.rootADM.AdmSubTypeName.Name;
                        }
                        else if (this.rootADM.AdmTypeName != null && this.rootADM.AdmLevel != ADMLevel.Street)
                        {
                            TypeName = this.rootADM.AdmTypeName.Name;
                        }
                        TreeListNode node = this.AppendNode(new Object[] { name, TypeName }, null, this.rootADM);
                        node.HasChildren = this.rootADM.HasChildren;
                        node.Expanded = true;
                    }
                }
                else
                {
                    foreach (ADM adm in Framework.ADMDictionaryFramework.GetChildren(rootADM))
                    {
                        if (this.view == ADMTreeListView.Default || (this.view == ADMTreeListView.IncludeUnits && Framework.ADMDictionaryFramework.CheckADMBranchForOUs(adm, true, this.GetExcludedTypes(), unitsViewSettings.ShowOnlyPSP)))
                        {
                            string TypeName = string.Empty;
                            if (adm.AdmSubTypeName != null)
                            {
                                TypeName = adm.AdmSubTypeName.Name;
                            }
                            else if (adm.AdmLevel != ADMLevel.Street)
                            {
                                TypeName = adm.AdmTypeName.Name;
                            }

                            string name = adm.Name;
                            if (adm.AdmLevel == ADMLevel.Street)
                            {
                                name = string.Format("{0} {1}", adm.Name2, adm.Name);
                            }

                            TreeListNode node = this.AppendNode(new Object[] { name, TypeName }, null, adm);
                            node.HasChildren = adm.HasChildren;
                        }
                    }
                }
            }
            finally
            {
                //odblokowanie wywołania procedury rysującej odnawiającej całe drzewo przy każdym dodaniu kolejnego wiersza
                if (lockNodeChange)
                {
                    base.EndUnboundLoad();
                }
                else
                {
                    // EndUnboundLoad comes first so the lock flag is cleared before the event is
                    // raised. Otherwise RaiseFocusedNodeChanged would drop it.
                    this.EndUnboundLoad();
                    //aktualizacja znacznika ctl zgodna zmieną węzła focusa
                    this.RaiseFocusedNodeChanged(null, this.FocusedNode);
                }
            }
        }

        /// <summary>
        /// Blokuje zdarzenie FocusedNodeChanged i rozpoczyna ładowanie danych do drzewa.
        /// </summary>
        public override void BeginUnboundLoad()
        {
            // The lock is a plain flag, not a counter. Any EndUnboundLoad of this class clears it,
            // including one that runs inside another load, for example through an expand triggered
            // during SelectADM.
            this.lockFocusedNodeChanged = true;
            base.BeginUnboundLoad();
        }

        /// <summary>
        /// Odświeża drzewo danymi i odblokowuje zdarzenie FocusedNodeChanged. Wymagane wywołanie w celu prawidłowej pracy drzewa.
        /// </summary>
        public override void EndUnboundLoad()
        {
            base.EndUnboundLoad();
            this.lockFocusedNodeChanged = false;
        }

        /// <summary>
        /// Wyszukuje w drzewie i zaznacza dany obiekt Jednostki Organizacyjnej ładując odpowiednie części drzewa wcześniej niezbędne.
        /// </summary>
        /// <param name="ou">Obiekt Jednostki Organizacyjnej do wyszukania (zaznaczenia).</param>
        public void SelectOU(OrganizationUnit ou)
        {
            this.SelectOU(ou, false);
        }

        /// <summary>
        /// Wyszukuje w drzewie i zaznacza dany obiekt Jednostki Organizacyjnej ładując odpowiednie części drzewa wcześniej niezbędne.
        /// </summary>
        /// <param name="ou">Obiekt Jednostki Organizacyjnej do wyszukania (zaznaczenia).</param>
        /// <param name="lockNodeChange">Parametr blokujący zdarzenie FocusedNodeChanged po zakończeniu ładowania drzewa.</param>
        public void SelectOU(OrganizationUnit ou, bool lockNodeChange)
        {
            // Unit nodes exist only in the IncludeUnits view.
            if (view == ADMTreeListView.Default)
            {
                throw new System.InvalidOperationException("Aktualny widok drzewa nie obsługuje jednostek organizacyjnych.");
            }

            this.Selection.Clear();

            if (ou != null)
            {
                // The area's path is expanded without focusing it, so the unit's node exists when
                // it is looked up next.
                this.SelectADM(ou.ADMElement, true);

                this.BeginUnboundLoad();
                TreeListNode ouNode = FindNodeByTag(ou);
                this.SetFocusedNode(ouNode, true);
                this.EndUnboundLoad();
                if (!lockNodeChange)
                {
                    //aktualizacja znacznika ctl zgodna zmieną węzła focusa
                    this.RaiseFocusedNodeChanged(null, this.FocusedNode);
                }

            }
        }
        
        /// <summary>
        /// Wyszukuje w drzewie i zaznacza dany obiekt Administracyjny ładując odpowiednie części drzewa wcześniej niezbędne.
        /// </summary>
        /// <param name="adm">Obiekt Administracyjny do wyszukania (zaznaczenia).</param>
        public bool SelectADM(ADM adm)
        {
            return SelectADM(adm, false);
        }
        /// <summary>
        /// Wyszukuje w drzewie i zaznacza dany obiekt Administracyjny ładując odpowiednie części drzewa wcześniej niezbędne.
        /// </summary>
        /// <param name="adm">Obiekt Administracyjny do wyszukania (zaznaczenia).</param>
        /// <param name="lockNodeChange">Parametr blokujący zdarzenie FocusedNodeChanged po zakończeniu ładowania drzewa.</param>
        public bool SelectADM(ADM adm, bool lockNodeChange)
        {
            this.BeginUnboundLoad();
            try
            {
                this.Selection.Clear();

                if (adm != null)
                {
                    TreeListNode admNode = null;

                    // Zaznaczane gałęzie w drzewie to tylko obiekty ADM
                    //  Zatem jeżeli jest zaznaczona np. JSL to dla wyszukania bierzemy gałąź JSO (kraj)
                    //  jest to konieczne ze względu na sposób załadowania informacji do drzewa (dane pobierane 
                    //  są z zasady w górę (z dołu nie ma info o obiektach wyżej) do całkowitego zaczytania drzewa ze względów wydajności
                    if (adm.AdmLevel == ADMLevel.Country)
                    {
                        admNode = this.FindNodeByTag(adm);
                    }
                    else
                    {
                        admNode = this.FindByTagAndExpand(adm.GetCountry());
                    }

                    // Each block walks one level down the area's path. If the area sits at that
                    // level its own node is looked up; otherwise the ancestor at that level is
                    // found and expanded, which lazily loads the next level through BeforeExpand.
                    // The order must go from top to bottom, because a child node exists only after
                    // its parent has been expanded. An empty code skips the level and keeps the
                    // previous node.
                    if (!String.IsNullOrEmpty(adm.MacroRegion))
                    {
                        if(adm.AdmLevel==ADMLevel.MacroRegion)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetMacroRegion());
                        }
                    }

                    if (!String.IsNullOrEmpty(adm.Region))
                    {
                        if(adm.AdmLevel==ADMLevel.Region)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetRegion());
                        }
                    }

                    if (!String.IsNullOrEmpty(adm.Subregion))
                    {
                        if (adm.AdmLevel == ADMLevel.SubRegion)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetSubRegion());
                        }
                    }

                    if (!String.IsNullOrEmpty(adm.District))
                    {
                        if(adm.AdmLevel==ADMLevel.District)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetDistrict());
                        }
                    }

                    if (!String.IsNullOrEmpty(adm.Municipality))
                    {
                        // In IncludeUnits the municipality is expanded even when it is the target
                        // itself, so its unit nodes get loaded for SelectOU.
                        if (adm.AdmLevel == ADMLevel.Municipality && view == ADMTreeListView.Default)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetMunicipality());
                        }
                    }

                    // SubMunicipality is tested by its object rather than by a code string like
                    // the other levels.
                    if (adm.GetSubMunicipality() != null)
                    {
                        if (adm.AdmLevel == ADMLevel.SubMunicipality && view == ADMTreeListView.Default)
                        {
                            admNode = this.FindNodeByTag(adm);
                        }
                        else
                        {
                            admNode = this.FindByTagAndExpand(adm.GetSubMunicipality());
                        }
                    }

                    // City and sub-city levels are walked only in Default view. In IncludeUnits a
                    // Polish municipality's children are units, not areas, so the result there is
                    // the deepest expanded ancestor. For example, selecting a city returns and
                    // focuses its municipality.
                    if (view == ADMTreeListView.Default)
                    {
                        if (!String.IsNullOrEmpty(adm.CityCode))
                        {
                            if (adm.AdmLevel == ADMLevel.City)
                            {
                                admNode = this.FindNodeByTag(adm);
                            }
                            else
                            {
                                admNode = this.FindByTagAndExpand(adm.GetCity());
                            }
                        }

                        if (!String.IsNullOrEmpty(adm.SubcityCode))
                        {
                            if (adm.AdmLevel == ADMLevel.SubCity)
                            {
                                admNode = this.FindNodeByTag(adm);
                            }
                            else
                            {
                                admNode = this.FindByTagAndExpand(adm.GetSubCity());
                            }
                        }

                        // In Default view this final lookup decides the result. It is null when
                        // the area's own node was never loaded, for example when it lies below
                        // MaxAdmLevel.
                        admNode = this.FindNodeByTag(adm);
                    }

                    // With lockNodeChange the path is expanded but nothing is focused.
                    if (!lockNodeChange && admNode!=null)
                    {
                        this.SetFocusedNode(admNode, true);
                    }

                    return admNode!=null;
                }
                return false;
            }
            finally
            {
                // EndUnboundLoad must run before RaiseFocusedNodeChanged, because it is what
                // clears lockFocusedNodeChanged. In the other order the event would be swallowed
                // by the override. The finally block also covers both return paths.
                this.EndUnboundLoad();
                if (!lockNodeChange)
                {
                    //aktualizacja znacznika ctl zgodna zmieną węzła focusa
                    this.RaiseFocusedNodeChanged(null, this.FocusedNode);
                }
            }
        }

        /// <summary>
        /// This still goes through the override, so it is suppressed while a load holds the lock.
        /// </summary>
        public void ForceRaiseFocusedNodeChanged()
        {
            this.RaiseFocusedNodeChanged(null, this.FocusedNode);
        }

        /// <summary>
        /// Wyszukuje węzeł drzewa o podanym obiekcie i rozwija go, gdy taki istnieje. Rozwinięcie wiąże się z załadowaniem bezpośrednich podelementów
        /// danego obiektu. Metoda używana wyłącznie do wyszukania i załadowania podległych obiektów ADM (adm.LoadChildren()).
        /// </summary>
        /// <param name="tag">Obiekt ADM do znalezienia w widocznej części drzewa.</param>
        /// <returns>Obiekt TreeListNode powiązany z wyszukiwanym obiektem ADM.</returns>
        public TreeListNode FindByTagAndExpand(object tag)
        {
            // Only nodes already loaded can be found. Expanding one raises BeforeExpand, which
            // loads its direct children.
            if (tag != null)
            {
                TreeListNode result = this.FindNodeByTag(tag);
                if (result != null)
                {
                    result.Expanded = true;
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Default view always loads child areas. In IncludeUnits, Polish areas above Municipality
        /// load child areas, while Polish municipalities and areas of any other country load units.
        /// The node's Tag must be an ADM.
        /// </summary>
        public void ExpandNode(TreeListNode node)
        {
            this.Cursor = Cursors.WaitCursor;

            ADM adm  = (ADM)node.Tag;
            if (this.view == ADMTreeListView.Default || (this.view == ADMTreeListView.IncludeUnits && Obvetor.ObraTix.Model.Entities.Dictionaries.ADMCountryCode.POL.Equals(adm.CountryCode) && adm.AdmLevel < ADMLevel.Municipality))
            {
                this.BeginUnboundLoad();
                LoadChildADMNodes(node);
                this.EndUnboundLoad();
            }
            else
            {
                this.BeginUnboundLoad();
                LoadOUsForADM(node);
                this.EndUnboundLoad();
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// While lockFocusedNodeChanged is set the event is dropped, not queued. That is why every
        /// load method raises it again explicitly after EndUnboundLoad.
        /// </summary>
        protected override void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode)
        {
            if (!this.lockFocusedNodeChanged)
            {
                base.RaiseFocusedNodeChanged(oldNode, newNode);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Inicjalizuje kolumny w drzewie.
        /// </summary>
        private void InitializeColumns()
        {
            // Columns are rebuilt on every load with fixed positions: 0 name, 1 area type, 2 unit
            // kind, 3 number. ProcessOUFrame writes to these indexes, and unit rows leave column 1
            // null.
            this.Columns.Clear();

            //kolumna z nazwami obiektów administracyjnych
            TreeListColumn TreeListColName = this.Columns.Add();
            TreeListColName.Caption = "Nazwa";
            TreeListColName.Visible = true;
            TreeListColName.VisibleIndex = 0;
            TreeListColName.Width = 300;
            TreeListColName.AbsoluteIndex = 0;
            
            //kolumna z typami obiektów administracyjnych
            TreeListColumn TreeListColADMType = this.Columns.Add();
            TreeListColADMType.Caption = "Typ";
            TreeListColADMType.Visible = true;
            TreeListColADMType.VisibleIndex = 1;
            TreeListColADMType.Width = 200;

            if (this.view == ADMTreeListView.IncludeUnits)
            {
                //kolumna z typami jednostek organizacyjnych
                TreeListColumn TreeListColOUType = this.Columns.Add();
                TreeListColOUType.Caption = "Rodzaj";
                TreeListColOUType.Visible = true;
                TreeListColOUType.VisibleIndex = 2;
                TreeListColOUType.Width = 200;

                //kolumna z numerami obiektów jednostek organizacyjnych
                TreeListColumn TreeListColOUNumber = this.Columns.Add();
                TreeListColOUNumber.Caption = "Numer";
                TreeListColOUNumber.Visible = true;
                TreeListColOUNumber.VisibleIndex = 3;
                TreeListColOUNumber.Width = 200;

                // subskrybcja nasłuchu na frame'y - modyfikacja jednostki
                Framework.XACC.RemoveSubscription(this.ProcessOUFrame);
                Framework.XACC.AddSubscription(XCommandClass.Entity, this.ProcessOUFrame);
            }
        }

        /// <summary>
        /// Odbiera nowe frame-y z danymi i wykonuje w zależności od typu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void ProcessOUFrame(object sender, Obvetor.XACCv3.FrameDataEventArgs eventArgs)
        {
            // Every Entity frame is cast to XOrganizationUnitData, so it must carry that data
            // type. Modify and Update refresh an already loaded node in place, writing the fixed
            // column indexes 0, 2 and 3.
            if (eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Modify ||
                eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Update)
            {
                OrganizationUnit modifiedOU = Framework.OUDictionaryFramework.GetOUById(((XOrganizationUnitFrame.XOrganizationUnitData)eventArgs.FrameData).RecordID);
                if (modifiedOU != null)
                {
                    TreeListNode findNode = this.FindNodeByTag(modifiedOU);
                    if (findNode != null)
                    {
                        findNode.Tag = null;
                        findNode.Tag = modifiedOU;
                        findNode.SetValue(this.Columns[0], modifiedOU.Name);
                        findNode.SetValue(this.Columns[2], (modifiedOU.Type != null ? modifiedOU.Type.Name : String.Empty));
                        findNode.SetValue(this.Columns[3], modifiedOU.Number);
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.New ||
                eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Remove)
            {
                OrganizationUnit changedOU = Framework.OUDictionaryFramework.GetOUById(((XOrganizationUnitFrame.XOrganizationUnitData)eventArgs.FrameData).RecordID);
                if (changedOU != null)
                {
                    ADM parent = changedOU.ADMElement;
                    if (parent != null)
                    {
                        TreeListNode findParent = this.FindNodeByTag(parent);
                        if (findParent != null)
                        {
                            // New is applied only when the parent area is already loaded;
                            // otherwise the unit appears on its first expand. An existing node is
                            // removed first, so a repeated New frame does not leave two rows.
                            if (eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.New && CanAddOUNode(changedOU))
                            {
                                TreeListNode tempNode = this.FindNodeByTag(changedOU);
                                if (tempNode != null)
                                {
                                    findParent.Nodes.Remove(tempNode);
                                }

                                // A New frame for a deleted unit only removes its row.
                                if (!changedOU.Deleted)
                                {
                                    string type = (changedOU.Type != null) ? changedOU.Type.Name : String.Empty;
                                    tempNode = AppendNode(new Object[] { changedOU.Name, null, type, changedOU.Number }, findParent, changedOU);
                                    tempNode.HasChildren = changedOU.ChildrenCount > 0;
                                }
                            }
                            else if (eventArgs.FrameData.CommandNumber == Obvetor.XACCv3.Frames.XFrame.XEntityFrameData.XEntityCommands.Remove)
                            {
                                TreeListNode findDeleted = this.FindNodeByTag(changedOU);
                                if (findDeleted != null)
                                {
                                    findParent.Nodes.Remove(findDeleted);
                                }
                            }
                        }
                    }
                }
            }
        }

        // checks with user filter
        private bool CanAddOUNode(OrganizationUnit ou)
        {
            // The history and PSP-only checks come first. PSP kinds then map to the same flags as
            // in GetExcludedTypes, so the two must be kept in step. Non-PSP units and PSP kinds
            // outside the switch always pass.
            if (unitsViewSettings.ShowOnlyPSP && !ou.IsOUServicePSP) return false;
            if (!unitsViewSettings.ShowHistorical && !ou.IsAlive) return false;

            if (ou.IsOUServicePSP)
            {
                switch (ou.Type.PSPOUType)
                {
                    case OrganizationUnitTypes.ZSP: return unitsViewSettings.ShowZSP;
                    case OrganizationUnitTypes.OSP: return unitsViewSettings.ShowOSP;
                    case OrganizationUnitTypes.OSP_KSRG: return unitsViewSettings.ShowOSPKSRG;
                    case OrganizationUnitTypes.Other: return unitsViewSettings.ShowOther;
                    // The combined kinds follow the same flag as in GetExcludedTypes: guard with
                    // central service goes with ShowOSP, and central guard with central service
                    // goes with ShowOSPKSRG.
                    case OrganizationUnitTypes.POSP: return unitsViewSettings.ShowOSP;
                    case OrganizationUnitTypes.POSP_KSRG: return unitsViewSettings.ShowOSPKSRG;
                }
            }

            return true;
        }

        /// <summary>
        /// Zdarzenie występujące w trakcie rozwijania obiektu drzewa.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ADMTreeList_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            // Only area nodes load children lazily; unit nodes never do.
            if ((e.Node.Tag as ADM) != null)
            {
                this.ExpandNode(e.Node);
            }
        }

        private void LoadOUsForADM(TreeListNode parentNode)
        {
            ADM adm = (ADM)parentNode.Tag;

            // Children are loaded only once, on the first expand. Collapsing and expanding again
            // does not refresh them, so a filter change needs a full reload.
            if (parentNode.Nodes.Count == 0)
            {
                // Units are listed only under areas of countries other than POL, at any level, or
                // under Polish municipalities.
                if (!Obvetor.ObraTix.Model.Entities.Dictionaries.ADMCountryCode.POL.Equals(adm.CountryCode) || (Obvetor.ObraTix.Model.Entities.Dictionaries.ADMCountryCode.POL.Equals(adm.CountryCode) && adm.AdmLevel == ADMLevel.Municipality))
                {
                    List<OrganizationUnit> children = new List<OrganizationUnit>();
                    // ShowHistorical chooses the larger list. CanAddOUNode still rejects units
                    // that are not alive when it is off.
                    if (unitsViewSettings.ShowHistorical)
                    {
                        children = adm.AllOrganizationUnits;
                    }
                    else
                    {
                        children = adm.OrganizationUnits;
                    }
                    foreach (OrganizationUnit orgUnit in children)
                    {
                        // tu check z ustawieniami
                        if (CanAddOUNode(orgUnit))
                        {
                            TreeListNode node = this.AppendNode(
                                new Object[] { orgUnit.Name, null, orgUnit.Type.Name, orgUnit.Number }, parentNode, orgUnit);

                            node.HasChildren = false;
                            node.Expanded = false;

                            if (this.UnitsView.ShowCooperatingOU)
                            {
                                // Connecting units are added as leaf children of the unit without
                                // passing through CanAddOUNode. StateImageIndex 1 marks them, and
                                // NodeCellStyle paints them green.
                                foreach (OrganizationUnit subOrgUnit in orgUnit.GetCooperatingUnitListByType(Obvetor.ObraTix.Model.Entities.Dictionaries.UnitsCooperationType.IncidentExchange))
                                {
                                    TreeListNode subnode = this.AppendNode(
                                        new Object[] { subOrgUnit.Name, null, subOrgUnit.Type.Name, subOrgUnit.Number }, node, subOrgUnit);

                                    subnode.HasChildren = false;
                                    subnode.Expanded = false;
                                    subnode.StateImageIndex = 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ładuje podległe obiekty pod węzłem drzewa z oferowanym poziomem głębokości.
        /// </summary>
        /// <param name="parentNode">Węzeł drzewa, pod którym ładowane mają być podelementy.</param>
        private void LoadChildADMNodes(TreeListNode parentNode)
        {
            ADM parentADM = (ADM)parentNode.Tag;
            List<ADM> admList = null;

            if (parentNode.Nodes.Count == 0)
            {
                admList = Framework.ADMDictionaryFramework.GetChildren(parentADM);

                if (admList.Count > 0)
                {
                    foreach (ADM adm in admList)
                    {
                        string name = string.Empty;
                        string typeName = string.Empty;

                        // Streets take their name and type column from the street-specific fields.
                        if (adm.AdmLevel == ADMLevel.Street)
                        {
                            name = adm.FullStreetName;
                            typeName = adm.StreetPrefix;
                        }
                        else
                        {
                            name = adm.Name;
                            if (adm.AdmSubTypeName != null)
                            {
                                typeName = adm.AdmSubTypeName.Name;
                            }
                            else if (adm.AdmLevel != ADMLevel.Street)
                            {
                                typeName = adm.AdmTypeName.Name;
                            }
                        }

                        // In IncludeUnits, areas with no units passing the filters are not added
                        // at all.
                        if (this.view == ADMTreeListView.Default || (this.view == ADMTreeListView.IncludeUnits && Framework.ADMDictionaryFramework.CheckADMBranchForOUs(adm, true, GetExcludedTypes(), unitsViewSettings.ShowOnlyPSP)))
                        {
                            TreeListNode node = this.AppendNode(new Object[] { name, typeName }, parentNode, adm);

                            if (this.view == ADMTreeListView.Default)
                            {
                                node.HasChildren = adm.HasChildren;

                                // MaxAdmLevel relies on enum ordering. For example, with District
                                // as the maximum, a District node gets no expand button.
                                if (node.HasChildren && maxAdmLevel.HasValue)
                                {
                                    node.HasChildren = adm.AdmLevel < maxAdmLevel.Value;
                                }
                            }
                            else
                            {
                                // In IncludeUnits every area node gets an expand button. Whether
                                // anything is actually beneath it is decided only on expand.
                                node.HasChildren = true;
                            }
                        }
                    }
                }
            }
        }

        private void ADMTreeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            // After a collapse, the focused node is scrolled back into view.
            if (this.FocusedNode != null && this.FocusedNode == e.Node)
            {
                this.MakeNodeVisible(this.FocusedNode);
            }
        }

        private void ADMTreeList_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            TreeListNode expandingNode = e.Node;
            // If the focused node is a direct child of the collapsing node, focus moves up to it
            // so it is not left on a hidden row. Only direct children are checked.
            if (this.FocusedNode != null && this.FocusedNode.ParentNode != null && this.FocusedNode.ParentNode == expandingNode)
            {
                this.FocusedNode = expandingNode;
            }
        }

        private void ADMTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Colour rules are applied in order, and later ones win: black by default, green for
            // connecting units, then red for expired units or blue for units not yet valid.
            e.Appearance.ForeColor = Color.Black;

            ADM adm = e.Node.Tag as ADM;
            if (adm != null)
            {
                // The Polish country node is drawn bold.
                if (adm.AdmLevel == ADMLevel.Country && Obvetor.ObraTix.Model.Entities.Dictionaries.ADMCountryCode.POL.Equals(adm.CountryCode))
                {
                    Font f = new Font(e.Appearance.Font, FontStyle.Bold);
                    e.Appearance.Font = f;
                }
            }
            else
            {
                if (e.Node.Tag as OrganizationUnit != null)
                {
                    OrganizationUnit ou = (OrganizationUnit)e.Node.Tag;

                    if (e.Node.StateImageIndex > 0)
                    {
                        e.Appearance.ForeColor = Color.Green;
                    }

                    // A null DateTo means no end date. Dates are compared with the business time,
                    // not the local clock.
                    if (ou.DateTo != null && ou.DateTo.GetValueOrDefault() < Framework.GetBusinessTime())
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    else if (ou.DateFrom > Framework.GetBusinessTime())
                    {
                        e.Appearance.ForeColor = Color.Blue;
                    }

                }
            }
        }

        /// <summary>
        /// The result lists the unit kinds whose flag is off. A fresh UnitsViewSettings has every
        /// flag false, so all 6 kinds are excluded: 2 for OSP, 2 for OSPKSRG, 1 for Other and 1 for
        /// ZSP.
        /// </summary>
        private List<OrganizationUnitTypes> GetExcludedTypes()
        {
            List<OrganizationUnitTypes> result = new List<OrganizationUnitTypes>();
            if (!unitsViewSettings.ShowOSP)
            {
                result.Add(OrganizationUnitTypes.OSP);
                result.Add(OrganizationUnitTypes.POSP);
            }

            if (!unitsViewSettings.ShowOSPKSRG)
            {
                result.Add(OrganizationUnitTypes.OSP_KSRG);
                result.Add(OrganizationUnitTypes.POSP_KSRG);
            }

            if (!unitsViewSettings.ShowOther)
            {
                result.Add(OrganizationUnitTypes.Other);
            }

            if (!unitsViewSettings.ShowZSP)
            {
                result.Add(OrganizationUnitTypes.ZSP);
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && view == ADMTreeListView.IncludeUnits && Framework.XACC != null)
            {
                Framework.XACC.RemoveSubscription(this.ProcessOUFrame);
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ADMTreeList
            // 
            this.OptionsBehavior.Editable = false;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.TreeLevelWidth = 12;
            this.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(ADMTreeList_NodeCellStyle);
            this.AfterCollapse += new NodeEventHandler(ADMTreeList_AfterCollapse);
            this.BeforeCollapse += new BeforeCollapseEventHandler(ADMTreeList_BeforeCollapse);
            this.BeforeExpand += new BeforeExpandEventHandler(ADMTreeList_BeforeExpand);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Klasa przechowuje ustawienia widoku jednostek w drzewie wyboru obiektów administracyjnych, jeśli
        /// aktywny widok to ADMTreeListView.IncludeUnits.
        /// </summary>
        public class UnitsViewSettings
        {
            #region Local Variables

            /// <summary>
            /// Back-reference used to reload and reselect in the owning tree.
            /// </summary>
            private ADMTreeList parentTree;

            private bool showCooperatingOU;
            private bool showOSP;
            private bool showOSPKSRG;
            private bool showZSP;
            private bool showOther;
            private bool showAllOUs;

            private bool showOnlyPSP;
            private bool showHistorical;

            #endregion

            #region Constructors

            public UnitsViewSettings(ADMTreeList parentTree)
            {
                this.parentTree = parentTree;
            }

            #endregion

            #region Properties

            public bool ShowCooperatingOU
            {
                get { return showCooperatingOU; }
                // Each setter reloads only on an actual change. Every change still rebuilds the
                // whole tree. Call SuspendReload on the tree to change several flags and then
                // reload once.
                set
                {
                    if (showCooperatingOU != value)
                    {
                        showCooperatingOU = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowOSP
            {
                get { return showOSP; }
                set
                {
                    if (showOSP != value)
                    {
                        showOSP = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowOSPKSRG
            {
                get { return showOSPKSRG; }
                set
                {
                    if (showOSPKSRG != value)
                    {
                        showOSPKSRG = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowZSP
            {
                get { return showZSP; }
                set
                {
                    if (showZSP != value)
                    {
                        showZSP = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowOther
            {
                get { return showOther; }
                set
                {
                    if (showOther != value)
                    {
                        showOther = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowAllOUs
            {
                get { return showAllOUs; }
                set
                {
                    if (showAllOUs != value)
                    {
                        showAllOUs = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowOnlyPSP
            {
                get { return showOnlyPSP; }
                set
                {
                    if (showOnlyPSP != value)
                    {
                        showOnlyPSP = value;
                        ReloadTree();
                    }
                }
            }

            public bool ShowHistorical
            {
                get { return showHistorical; }
                set
                {
                    if (showHistorical != value)
                    {
                        showHistorical = value;
                        ReloadTree();
                    }
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// With ShowAllOUs every country is loaded. Otherwise the tree is rooted at the area of
            /// the logged user's unit. Both calls pass lockNodeChange = true, leaving focus events
            /// blocked until the SelectOU calls in ReloadTree end their own unbound load.
            /// </summary>
            public void LoadOUsInADMTree()
            {
                if (showAllOUs)
                {
                    parentTree.LoadADM(ADMTreeListView.IncludeUnits, true);
                }
                else
                {
                    // Enum.Parse accepts the numeric string even when it matches no defined
                    // member. Such a value falls to the default branch of the switch below.
                    OrganizationUnitTypes typ = (OrganizationUnitTypes)Enum.Parse(typeof(OrganizationUnitTypes), Framework.LoggedUser.OU.TypeId.ToString());
                    OrganizationUnit unit = Framework.LoggedUser.OU;
                    ADM level = null;
                    if (unit.ADMElement != null)
                    {
                        // Headquarters maps to the country, regional units to the region and
                        // district units to the district. Other PSP units map to their
                        // municipality, and all remaining units to their own ADM element. If any
                        // of these yields null, the whole country list is loaded instead.
                        switch (typ)
                        {
                            case OrganizationUnitTypes.KG:
                                level = unit.ADMElement.GetCountry();
                                break;
                            case OrganizationUnitTypes.KW:
                                level = unit.ADMElement.GetRegion();
                                break;
                            case OrganizationUnitTypes.KM_KP:
                                level = unit.ADMElement.GetDistrict();
                                break;
                            default:
                                if (unit.IsOUServicePSP)
                                {
                                    level = unit.ADMElement.GetMunicipality();
                                }
                                else
                                {
                                    level = unit.ADMElement;
                                }
                                break;
                        }
                    }

                    if (level != null)
                    {
                        parentTree.LoadADM(ADMTreeListView.IncludeUnits, level, true, true);
                    }
                    else
                    {
                        parentTree.LoadADM(ADMTreeListView.IncludeUnits, true);
                    }
                }
            }

            /// <summary>
            /// The focused unit is remembered before the reload and focused again afterwards. The
            /// last SelectOU call decides the final focus.
            /// </summary>
            public void ReloadTree()
            {
                if (!parentTree.IsReloadSuspended)
                {
                    OrganizationUnit selectedOU = null;
                    if (parentTree.FocusedNode != null)
                    {
                        selectedOU = parentTree.FocusedNode.Tag as OrganizationUnit;
                    }

                    // When the focus is on an ADM node or on nothing, the logged user's unit is
                    // used instead. A focused ADM area is therefore not restored after a reload.
                    if (selectedOU == null)
                    {
                        selectedOU = Framework.LoggedUser.OU;
                    }

                    LoadOUsInADMTree();

                    // When the remembered unit is not the logged user's unit, the user's unit is
                    // selected first and the remembered unit second.
                    if (selectedOU.Id!=Framework.LoggedUser.OUId)
                    {
                        parentTree.SelectOU(Framework.LoggedUser.OU);
                    }

                    // LoadOUsInADMTree has just switched the view to IncludeUnits, so the view
                    // check in SelectOU passes here.
                    parentTree.SelectOU(selectedOU);
                }
            }

            #endregion
        }
    }

    #endregion
}
