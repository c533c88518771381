/*
 * Wraps an ADM tree list as a filter block: users check nodes, and each check is pushed down to
 * all descendants and up through the parents, with parents shown as Indeterminate when their
 * children differ. GetFilter walks the check states from the roots and turns them into additions
 * and removals on a FilterADM, which is returned inside a FilterList. Check states are saved as a
 * map from ADM id to non-unchecked state and restored later; states for deeper levels are applied
 * the first time an indeterminate node is expanded. A search panel looks up ADMs by name and steps
 * through the results with previous and next buttons. Whenever code sets check states itself, it
 * first detaches the check handlers so that their propagation and the ValueChanged event do not
 * run again.
 */
using System.Windows.Forms;
using Obvetor.ObraTix.Dictionaries;
using Obvetor.ObraTix.Filters;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
	/// <summary>
	/// Komponent drzewa ADM do filtrów
	/// </summary>
	public partial class AdmTreeListFilterBlock : AbstractFilterBlock, ITreeFilterComponent
	{
		#region fields
		/// <summary>
		/// Ids of indeterminate nodes whose children have already received their restored states in
		/// AdmTreeList_AfterExpand, so later expansions do not overwrite what the user has changed
		/// since. These are TreeListNode ids, not ADM ids.
		/// </summary>
		private List<int> expandedNodesIds = new List<int>();

		/// <summary>
		/// Position in searchADMs of the result currently selected in the tree; -1 until a search
		/// returns results.
		/// </summary>
		private int actualSearchADM = -1;
		private List<ADM> searchADMs;
		/// <summary>
		/// Settings from the last RestoreComponent call; while null, expanding an indeterminate
		/// node unchecks all of its children.
		/// </summary>
		private AdmTreeListFilterBlockSettings settings;

		/// <summary>
		/// Working lists that CheckNodesTree fills during GetFilter and that are cleared at the
		/// start of every call; checked nodes become filter additions and unchecked nodes become
		/// removals.
		/// </summary>
		List<TreeListNode> checkedNodes = new List<TreeListNode>();
		List<TreeListNode> uncheckedNodes = new List<TreeListNode>();

		/// <summary>
		/// logika kontrolki
		/// </summary>
		private EnumFilterLogic filterLogic = EnumFilterLogic.OR;

		private bool addRootFilter = true;
		private bool coalesceDeleted = true;
		#endregion
	
		/// <summary>
		/// domyślny konstruktor komponentu
		/// </summary>
		public AdmTreeListFilterBlock()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Konstruktor komponentu z kontenerem
		/// </summary>
		/// <param name="container">Kontroler</param>
		public AdmTreeListFilterBlock(IContainer container)
		{
			// Adding the control to the container means it is disposed together with that
			// container.
			container.Add(this);
			InitializeComponent();
		}

		#region properties
		/// <summary>
		/// zdarzenie zmiany zawartości kontrolki
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Zewnętrzny dostęp do kontrolki TreeList
		/// </summary>
		public ADMTreeList ADMTreeListComponent
		{
			get { return admTreeList1; }
		}

		/// <summary>
		/// contains ids of expanded nodes
		/// </summary>
		public List<int> ExpandedNodesIds
		{
			get { return expandedNodesIds; }
		}

		/// <summary>
		/// Informuje czy jakikolwiek element kontrolki jest zaznaczony
		/// </summary>
		public override bool IsFilterActive
		{
			get { return admTreeList1.IsAnyNodeChecked; }
		}

		/// <summary>
		/// Czy widoczny jest obszar szukania
		/// </summary>
		public bool SearchVisible
		{
			get { return layoutControlItemPanelSearch.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
			set
			{ 
				// Multi-selection is allowed only while search is visible; Clear turns it off
				// again.
				layoutControlItemPanelSearch.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				admTreeList1.OptionsSelection.MultiSelect = value;
			}
		}

		/// <summary>
		/// Czy widoczna jest obszar check "pokaż kraje"
		/// </summary>
		public bool CheckCountryVisible
		{
			get { return layoutControlItemShowAllCountries.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
			set { layoutControlItemShowAllCountries.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never; }
		}

		/// <summary>
		/// zwraca lub ustawia logikę kontrolki (and or not)
		/// </summary>
		public EnumFilterLogic FilterLogic
		{
			get { return filterLogic; }
			set { filterLogic = value; }
		}
		/// <summary>
		/// drzewo
		/// </summary>
		public DevExpress.XtraTreeList.TreeList FilterTree
		{
			get { return admTreeList1; }
		}

		/// <summary>
		/// Passed to the tree and also used by SelectNodes to limit which levels the name search
		/// returns.
		/// </summary>
		public ADMLevel? MaxAdmLevel
		{
			get
			{
				return admTreeList1.MaxAdmLevel;
			}
			set
			{
				admTreeList1.MaxAdmLevel = value;
			}
		}
		#endregion
		#region public methods

		/// <summary>
		/// zwraca zaznaczone elementy
		/// </summary>
		/// <param name="prefix">prefix schematu bazy</param>
		/// <returns>filtr</returns>
		public IFilterList GetFilter(string prefix)
		{
			return GetFilter(false, prefix);
		}

		/// <summary>
		/// Czy rozszerzyć filtr o filtr root jeżeli nie wybrano żadnych ADM
		/// </summary>
		public bool AddRootFilter
		{
			get	{return addRootFilter;	}
			set	{addRootFilter = value;	}
		}

		/// <summary>
		/// ignoreujące flage Deleted z DataModelu
		/// </summary>
		public bool CoalesceDeleted
		{
			get	{return coalesceDeleted;}
			set{ coalesceDeleted = value; }
		}

		/// <summary>
		/// zwraca zaznaczone elementy
		/// </summary>
		/// <param name="lockUpdate">czy blokować aktualizcję</param>
		/// <param name="prefix">prefix schematu bazy</param>
		/// <returns>filtr</returns>
		public IFilterList GetFilter(bool lockUpdate, string prefix)
		{
			// The node lists are shared fields, so leftovers from the previous call must be
			// removed before the traversal.
			checkedNodes.Clear();
			uncheckedNodes.Clear();

			FilterADM filter = new FilterADM();
			filter.CoalesceDeleted = coalesceDeleted;
			if (prefix != null)
				filter.Prefix = prefix;

			if (admTreeList1.Nodes == null)
				return null;

			// Painting is suspended because CheckNodesTree may expand and collapse indeterminate
			// nodes while it reads their children.
			if (lockUpdate)
				admTreeList1.BeginUpdate();
			List<TreeListNode> AdmRootNodes = new List<TreeListNode>();
			for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
				AdmRootNodes.Add(admTreeList1.Nodes[i]);

			foreach (var a in AdmRootNodes)
				CheckNodesTree(a);

			if (lockUpdate)
				admTreeList1.EndUpdate();

			// Additions come before removals, so a parent added as a whole can then have its few
			// unchecked children taken out again.
			for ( int i = 0; i < checkedNodes.Count; i++ )
			{
				filter.Add((ADM) checkedNodes[i].Tag);
			}

			for ( int i = 0; i < uncheckedNodes.Count; i++ )
			{
				filter.Remove((ADM) uncheckedNodes[i].Tag);
			}

			// When nothing is checked, the loaded root ADM is used instead, so the filter still
			// limits results to that root.
			if (addRootFilter && filter.IsFilterEmpty && ADMTreeListComponent.RootADM != null)
				filter.Add(ADMTreeListComponent.RootADM);

			// The filter is always added here, even when it is empty, unlike the overload that
			// takes withDeleted.
			FilterList retFilter = new FilterList();
			retFilter.Add(filter);
			return retFilter;
		}

		/// <summary>
		/// zwraca zaznaczone elementy z filtrowaniem całej listy
		/// </summary>
		/// <param name="prefix">prefix schematu bazy</param>
		/// <param name="withDeleted">flaga pokazuj skasowane</param>
		/// <returns>filtr</returns>
		public IFilterList GetFilter(string prefix, bool withDeleted)
		{
			return GetFilter(false, prefix, withDeleted);
		}
		/// <summary>
		/// zwraca zaznaczone elementy
		/// </summary>
		/// <param name="lockUpdate">czy blokować aktualizcję</param>
		/// <param name="prefix">prefix schematu bazy</param>
		/// <param name="withDeleted">flaga pokazuj skasowane</param>
		/// <returns>filtr</returns>
		public IFilterList GetFilter(bool lockUpdate, string prefix, bool withDeleted)
		{
			checkedNodes.Clear();
			uncheckedNodes.Clear();

			FilterADM filter = new FilterADM();
			filter.CoalesceDeleted = coalesceDeleted;
			if (prefix != null)
				filter.Prefix = prefix;

			if (admTreeList1.Nodes == null)
				return null;

			if (lockUpdate)
				admTreeList1.BeginUpdate();
			List<TreeListNode> AdmRootNodes = new List<TreeListNode>();
			for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
				AdmRootNodes.Add(admTreeList1.Nodes[i]);

			foreach (var a in AdmRootNodes)
				CheckNodesTree(a);

			if (lockUpdate)
				admTreeList1.EndUpdate();

			for (int i = 0; i < checkedNodes.Count; i++)
			{
				filter.Add((ADM)checkedNodes[i].Tag);
			}

			for (int i = 0; i < uncheckedNodes.Count; i++)
			{
				filter.Remove((ADM)uncheckedNodes[i].Tag);
			}

			if (addRootFilter && filter.IsFilterEmpty && ADMTreeListComponent.RootADM != null)
				filter.Add(ADMTreeListComponent.RootADM);

			FilterList retFilter = new FilterList();
			// An empty filter is left out, so the returned list has no ADM condition at all;
			// withDeleted is handed to the list together with the filter.
			if (!filter.IsFilterEmpty)
				retFilter.Add(filter, withDeleted);
			return retFilter;
		}

		/// <summary>
		/// metoda przywracająca zapisane ustawienia
		/// </summary>
		/// <param name="settings"></param>
		public void RestoreComponent(IFilterComponentSettings settings)
		{
			// An explicit cast, so settings of any other type throw InvalidCastException.
			this.settings = (AdmTreeListFilterBlockSettings)settings;
			// Only the roots and their direct children are visited here; deeper levels receive
			// their states through SetCheckedChildNodes below or later in AdmTreeList_AfterExpand.
			List<TreeListNode> nodes = new List<TreeListNode>();
			for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
			{
				nodes.Add(admTreeList1.Nodes[i]);
				for (int j = admTreeList1.Nodes[i].Nodes.Count - 1; j >= 0; j--)
				{
					nodes.Add(admTreeList1.Nodes[i].Nodes[j]);
				}
			}

			foreach (var a in nodes)
			{
				var adm = (ADM) a.Tag;
				if (this.settings.NodeStates.ContainsKey(adm.Id) && this.settings.NodeStates[adm.Id] != CheckState.Unchecked)
				{
					// Handlers are detached so that setting CheckState neither toggles the state
					// nor starts parent propagation or ValueChanged.
					this.admTreeList1.BeforeCheckNode -= AdmTreeList_BeforeCheckNode;
					this.admTreeList1.AfterCheckNode -= AdmTreeList_AfterCheckNode;
					a.CheckState = this.settings.NodeStates[adm.Id]; 
					// A checked node passes its state to every descendant; an indeterminate node
					// leaves its children to be filled from settings when it is expanded.
					if (a.CheckState != CheckState.Indeterminate)
						SetCheckedChildNodes(a, a.CheckState);
					this.admTreeList1.BeforeCheckNode += AdmTreeList_BeforeCheckNode;
					this.admTreeList1.AfterCheckNode += AdmTreeList_AfterCheckNode;
				}
			}
			// Only the background is refreshed; ValueChanged is not raised after a restore.
			admTreeList1.SetBackgroundColorAfterCheckNodes();
		}

		/// <summary>
		/// zwraca ustawienia kontrolki
		/// </summary>
		/// <returns></returns>
		public IFilterComponentSettings GetUpdatedSettings()
		{
			AdmTreeListFilterBlockSettings settings = new AdmTreeListFilterBlockSettings();
			var nodes = new SerializableDictionary<long, CheckState>();
			for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
			{
				// Roots are read in reverse order; GetNodesCheckState descends only where the
				// states below need to be stored.
				GetNodesCheckState(admTreeList1.Nodes[i], ref nodes);
			}
			settings.NodeStates = nodes;
			return settings;
		}

		/// <summary>
		/// Czyści zaznaczenie w kontrolce
		/// </summary>
		public override void Clear()
		{
			// Resets the search panel only; check states stay as they are (ClearChecks resets
			// those).
			this.textEditSearch.Text = String.Empty;
			this.admTreeList1.Selection.Clear();
			this.admTreeList1.OptionsSelection.MultiSelect = false;
			this.simpleButtonNext.Enabled = false;
			this.simpleButtonPrev.Enabled = false;
			this.simpleButonClearFilter.Enabled = false;
			this.simpleButtonSearch.Enabled = false;
			this.textEditSearch.Focus();
		}

		/// <summary>
		/// Czyści zaznaczenie w kontrolce
		/// </summary>
		public void ClearChecks()
		{
			if (admTreeList1.Nodes != null)
				for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
				{
					// Each root is unchecked and the state is pushed down explicitly, because
					// check handlers do not run for CheckState set in code.
					admTreeList1.Nodes[i].CheckState = CheckState.Unchecked;
					SetCheckedChildNodes(admTreeList1.Nodes[i], CheckState.Unchecked);
				}
			RaiseOnValueChanged();
		}



		/// <summary>
		/// Wczytuje dane do drzewa ADM
		/// </summary>
		/// <param name="view">ADMTreeListView</param>
		public void LoadAdm(ADMTreeListView view)
		{
			// Every load creates new root nodes, so country visibility is applied again to match
			// the checkbox.
			this.admTreeList1.LoadADM(view);
			ShowAllCountry();
		}
		public void LoadAdm(ADMTreeListView view, bool lockNodeChange)
		{
			this.admTreeList1.LoadADM(view, lockNodeChange);
			ShowAllCountry();
		}
		public void LoadAdm(ADMTreeListView view, ADM admRoot, bool showRoot)
		{
			this.admTreeList1.LoadADM(view, admRoot, showRoot);
			ShowAllCountry();
		}
		public void LoadAdm(ADMTreeListView view, ADM admRoot, bool showRoot, bool lockNodeChange)
		{
			this.admTreeList1.LoadADM(view, admRoot, showRoot, lockNodeChange);
			ShowAllCountry();
		}
		#endregion

		#region public overrides
		/// <summary>
		/// zwraca kontrolki, które nie będą resetowane po zmianie stanu
		/// </summary>
		/// <returns>lista ignorowanych kontrolek</returns>
		public override List<System.Windows.Forms.Control> GetIgnoredControls()
		{
			// The search box keeps its text when the other controls are reset.
			List<Control> b = new List<Control>(new Control[] {
				textEditSearch
			});
			return b;
		}
		#endregion
		#region private methods
		/// <summary>
		/// Stores every node that is not unchecked. It recurses only into indeterminate nodes,
		/// because a checked node implies that all its descendants are checked. Example: root
		/// Indeterminate with child A Checked and child B Unchecked gives {root: Indeterminate, A:
		/// Checked}.
		/// </summary>
		private void GetNodesCheckState(TreeListNode parent, ref SerializableDictionary<long, CheckState> nodes)
		{
			var adm = (ADM)parent.Tag;
			if (!nodes.ContainsKey(adm.Id) && parent.CheckState != CheckState.Unchecked)
				nodes.Add(adm.Id, parent.CheckState);
			if (parent.CheckState == CheckState.Indeterminate)
				for (int i = parent.Nodes.Count - 1; i >= 0; i--)
				{
					GetNodesCheckState(parent.Nodes[i], ref nodes);
				}
		}

		/// <summary>
		/// sprawdza stan zaznaczenia w podrzędnych nodach
		/// </summary>
		/// <param name="parentNode">wezeł rzędzic</param>
		private void CheckNodesTree(TreeListNode parentNode)
		{
			// A checked node is added whole without descending. For an indeterminate node the
			// children are sorted into checked, unchecked and indeterminate; indeterminate
			// children are handled recursively. Unchecked nodes add nothing.
			List<TreeListNode> checkedChildren = new List<TreeListNode>();
			List<TreeListNode> uncheckedChildren = new List<TreeListNode>();
			bool hasIndeterminateChildren = false;
			
			if (parentNode.Nodes == null)
				return;

			if (parentNode.Checked)
			{
				checkedNodes.Add(parentNode);
			}
			else if (parentNode.CheckState == CheckState.Indeterminate)
			{
				//sprawdzanie podrzędnych nodów
				bool Expanded = parentNode.Expanded;
				// Expanding raises AfterExpand, which on a first expansion copies stored states
				// onto the children before they are read here; DoEvents processes pending window
				// messages first.
				if (!Expanded)
				{
					parentNode.Expanded = true;
					Application.DoEvents();
				}
				for (int i = parentNode.Nodes.Count - 1; i >= 0; i--)
				{
					if (parentNode.Nodes[i].Checked)
					{
						checkedChildren.Add(parentNode.Nodes[i]);
					}
					else if (parentNode.Nodes[i].CheckState == CheckState.Indeterminate)
					{
						CheckNodesTree(parentNode.Nodes[i]);
						hasIndeterminateChildren = true;
					}
					else
					{
						uncheckedChildren.Add(parentNode.Nodes[i]);
					}
				}
				// The node goes back to its original expansion state, so the user does not see the
				// temporary expansion.
				parentNode.Expanded = Expanded;

				// If most children are checked and none is indeterminate, the parent is added and
				// its unchecked children are removed. Example: 4 checked and 1 unchecked gives
				// add(parent) and remove(child); 2 checked and 3 unchecked, or a tie, adds the
				// checked children one by one.
				if (!hasIndeterminateChildren && uncheckedChildren.Count < checkedChildren.Count)
				{
					uncheckedNodes.AddRange(uncheckedChildren);
					checkedNodes.Add(parentNode);
				}
				else
				{
					checkedNodes.AddRange(checkedChildren);
				}
			}
		}

		private void AdmTreeList_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// An indeterminate node does not say what its children are, so on its first expansion
			// they are taken from the settings. Without settings they are all unchecked; children
			// missing from the settings keep their current state.
			if (e.Node.CheckState == CheckState.Indeterminate)
			{
				if (!expandedNodesIds.Contains(e.Node.Id))
				{
					this.admTreeList1.BeforeCheckNode -= AdmTreeList_BeforeCheckNode;
					this.admTreeList1.AfterCheckNode -= AdmTreeList_AfterCheckNode;
					for (int i = e.Node.Nodes.Count - 1; i >= 0; i--)
					{
						var adm = e.Node.Nodes[i].Tag as ADM;
						if(settings == null || settings.NodeStates == null || adm == null)
							e.Node.Nodes[i].CheckState = CheckState.Unchecked;
						else if(settings.NodeStates.ContainsKey(adm.Id) && settings.NodeStates[adm.Id] != CheckState.Unchecked)
							e.Node.Nodes[i].CheckState = settings.NodeStates[adm.Id];  
					}
					this.admTreeList1.BeforeCheckNode +=AdmTreeList_BeforeCheckNode;
					this.admTreeList1.AfterCheckNode += AdmTreeList_AfterCheckNode;
					expandedNodesIds.Add(e.Node.Id);
				}
			}
			else
			{
				// A checked or unchecked node passes its state to every descendant, so newly shown
				// children match their parent.
				SetCheckedChildNodes(e.Node, e.Node.CheckState);
			}
		}

		private void AdmTreeList_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
		{
			// A click only switches between Checked and Unchecked; from Indeterminate it goes to
			// Checked, because only a PrevState of Checked leads to Unchecked.
			e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
		}
		private void AdmTreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// Handlers are detached while the children and parents are updated in code, so those
			// updates do not trigger this handler again.
			this.admTreeList1.BeforeCheckNode -= AdmTreeList_BeforeCheckNode;
			this.admTreeList1.AfterCheckNode -= AdmTreeList_AfterCheckNode;
			SetCheckedChildNodes(e.Node, e.Node.CheckState);
			SetCheckedParentNodes(e.Node, e.Node.CheckState);
			this.admTreeList1.BeforeCheckNode += AdmTreeList_BeforeCheckNode;
			this.admTreeList1.AfterCheckNode += AdmTreeList_AfterCheckNode;
			RaiseOnValueChanged();
		}
		/// <summary>
		/// metoda zgłaszająca zdarzenie zmiany elementów
		/// </summary>
		private void RaiseOnValueChanged()
		{
			// Subscribers are notified first; the check background colours are refreshed
			// afterwards.
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			this.admTreeList1.SetBackgroundColorAfterCheckNodes();
		}
		/// <summary>
		/// rekurencyjnie sprawdza wszystkie elementy potomne ustawiony zadany stan
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="check">stan do ustawienia</param>
		private void SetCheckedChildNodes(TreeListNode node, CheckState check)
		{
			// Sets every descendant depth first; the recursion is as deep as the subtree.
			for (int i = node.Nodes.Count - 1; i >= 0; i--)
			{
				node.Nodes[i].CheckState = check;
				SetCheckedChildNodes(node.Nodes[i], check);
			}
		}
		/// <summary>
		/// metoda ustawia zaznaczenie parenta na podstawie aktualnego zaznaczenia
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="check">stan</param>
		private void SetCheckedParentNodes(TreeListNode node, CheckState check)
		{
			// If any sibling, the node itself included, differs from check, the parent becomes
			// Indeterminate; otherwise it takes check. The walk goes up to the root. Example: node
			// Checked with a sibling Unchecked makes the parent Indeterminate; one level up the
			// Indeterminate parent differs from Checked, so the grandparent becomes Indeterminate
			// too.
			if (node.ParentNode != null)
			{
				bool isChange = false;
				for (int i = node.ParentNode.Nodes.Count - 1; i >= 0; i--)
				{
					CheckState aa = node.ParentNode.Nodes[i].CheckState;
					if (!check.Equals(aa))
					{
						isChange = !isChange;
						break;
					}
				}
				node.ParentNode.CheckState = isChange ? CheckState.Indeterminate : check;
				SetCheckedParentNodes(node.ParentNode, check);
			}
		}
		#region new

		private void SimpleButtonSearch_Click(object sender, EventArgs e)
		{
			DoSearch();
		}

		private void DoSearch()
		{
			// The term is lowercased, leading whitespace only is trimmed, and single quotes are
			// doubled; that same term is used both for the query and for the Contains filter in
			// SelectNodes.
			var termSource = this.textEditSearch.Text.ToLower();
			termSource = termSource.TrimStart(' ', '\t', '\r', '\n');
			string termDest = termSource.Replace("'", "''");
			searchADMs = this.SelectNodes(termDest);
			// Unless all countries are shown, country-level results whose CountryCode is not
			// ADMCountryCode.POL are dropped; i-- makes sure the item moved into the freed slot is
			// still checked.
			if (!checkEditShowAllCountries.Checked)
				for (int i = 0; i < searchADMs.Count; i++)
				{
					if (searchADMs[i].AdmLevel == ADMLevel.Country && !ADMCountryCode.POL.Equals(searchADMs[i].CountryCode))
					{
						searchADMs.RemoveAt(i);
						i--;
					}
				}
			// With no results the tree selection and the button states stay as they were.
			if (searchADMs.Count > 0)
			{
				admTreeList1.SelectADM(searchADMs[0]);
				actualSearchADM = 0;
				this.simpleButtonPrev.Enabled = false;
				this.simpleButonClearFilter.Enabled = true;
				if (searchADMs.Count > 1)
				{
					this.simpleButtonNext.Enabled = true;
				}
				else
				{
					this.simpleButtonNext.Enabled = false;
				}
			}
		}

		private void CheckEditAllCountry_CheckedChanged(object sender, EventArgs e)
		{
			ShowAllCountry();
		}

		/// <summary>
		/// Only root nodes are shown or hidden; the unbound-load bracket applies all visibility
		/// changes as a single batch.
		/// </summary>
		private void ShowAllCountry()
		{
			if (checkEditShowAllCountries.Checked)
			{
				this.admTreeList1.BeginUnboundLoad();
				for ( int i = admTreeList1.Nodes.Count - 1; i >= 0; i-- )
				{
					admTreeList1.Nodes[i].Visible = true;
				}
				this.admTreeList1.EndUnboundLoad();
			}
			else
			{
				this.admTreeList1.BeginUnboundLoad();
				for (int i = admTreeList1.Nodes.Count - 1; i >= 0; i--)
				{
					if (ADMCountryCode.POL.Equals(((ADM)admTreeList1.Nodes[i].Tag).CountryCode))
					{
						admTreeList1.Nodes[i].Visible = true;
					}
					else
					{
						admTreeList1.Nodes[i].Visible = false;
					}
				}
				this.admTreeList1.EndUnboundLoad();
			}
		}

		/// <summary>
		/// Wybiera elementy z kontrolki na podstawie kluczowego ciągu znaków
		/// </summary>
		/// <param name="search">szukany ciąg znaków</param>
		/// <returns>uchwyty do elementów</returns>
		private List<ADM> SelectNodes(string search)
		{
			// Takes the dictionary matches up to MaxAdmLevel and keeps only those whose lowercased
			// Name contains the term.
			return DataFramework.AdmDictionaryFramework.GetByName(search, MaxAdmLevel, true, false).Where(adm => adm.Name.ToLower().Contains(search)).ToList();
		}

		private void SimpleButonClearFilter_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void TextEditSearch_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter starts a search even while the Search button is disabled, which is the case
			// for terms under three characters.
			if (e.KeyCode == Keys.Return)
			{
				DoSearch();
			}
		}
		
		private void SimpleButtonPrev_Click(object sender, EventArgs e)
		{
			// Prev is disabled once the first result is reached; Next is enabled again because
			// moving back always leaves a later result.
			actualSearchADM--;
			if (actualSearchADM <= 0)
			{
				this.simpleButtonPrev.Enabled = false;
			}
			if (!this.simpleButtonNext.Enabled)
			{
				this.simpleButtonNext.Enabled = true;
			}
			admTreeList1.SelectADM(searchADMs[actualSearchADM]);
		}

		private void SimpleButtonNext_Click(object sender, EventArgs e)
		{
			// Example with 3 results: Next moves 0 to 1 (Next stays enabled), then 1 to 2, where 2
			// >= 2 disables Next.
			actualSearchADM++;
			if (actualSearchADM >= searchADMs.Count - 1)
			{
				this.simpleButtonNext.Enabled = false;
			}
			if (!this.simpleButtonPrev.Enabled)
			{
				this.simpleButtonPrev.Enabled = true;
			}
			admTreeList1.SelectADM(searchADMs[actualSearchADM]);
		}

		/// <summary>
		/// Wired to both the search box and the tree's TextChanged. Any change drops the current
		/// search navigation and the tree selection.
		/// </summary>
		private void TextEditSearch_EditValueChanged(object sender, EventArgs e)
		{
			this.simpleButtonNext.Enabled = false;
			this.simpleButtonPrev.Enabled = false;
			this.simpleButonClearFilter.Enabled = false;
			admTreeList1.Selection.Clear();

			var termSource = this.textEditSearch.Text;
			termSource = termSource.TrimStart(' ', '\t', '\r', '\n');
			// Search is enabled only for more than 2 characters after leading whitespace is
			// trimmed; "  ab" becomes "ab", length 2, which keeps the button disabled.
			if (!String.IsNullOrEmpty(termSource) && termSource.Length > 2)
			{
				this.simpleButtonSearch.Enabled = true;
			}
			else
			{
				this.simpleButtonSearch.Enabled = false;
			}
		}
		#endregion
		#endregion
		#region nested

		/// <summary>
		/// Serializable snapshot of the check states, keyed by ADM id; GetUpdatedSettings stores
		/// only states that are not Unchecked, and a missing id counts as unchecked when the
		/// settings are restored.
		/// </summary>
		[Serializable]
		public class AdmTreeListFilterBlockSettings : IFilterComponentSettings
		{
			private SerializableDictionary<long,CheckState> nodeStates;

			/// <summary>
			/// Konstruktor
			/// </summary>
			public AdmTreeListFilterBlockSettings()
			{
				nodeStates = new SerializableDictionary<long, CheckState>();
			}
			/// <summary>
			/// Lista stanów check tree list
			/// </summary>
			public SerializableDictionary<long, CheckState> NodeStates
			{
				get { return nodeStates; }
				set { nodeStates = value; }
			}
		} 
		#endregion
	}
}
