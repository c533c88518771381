/*
 * Lets the user search and pick one element of the administrative division (ADM) tree, either by
 * browsing the tree or by running a name search whose hits are listed in a grid above it. A search
 * runs on a background worker that fills searchResult, and its completion handler binds the
 * filtered hits, shows per-level counts and ends the tree's unbound load. Clicking or focusing a
 * hit starts a second worker that selects the matching node in the tree. The check buttons for
 * each level only filter what the grid shows; the counters always include every hit. SelectADM
 * validates the focused node and sets DialogResult.OK, after which callers read SelectedADM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Services.Implementation.Dictionaries;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace Obvetor.ObraTix.Dictionaries
{
	/// <remarks>
	/// 21.09.2011 - Dodano sygnalizację filtrów wyszukiwania.
	/// </remarks>
	public partial class ChooseADM : ObvetorForm
	{
		/// <summary>
		/// Set by SelectADM from the focused tree node and cleared on cancel, so it is null unless
		/// the user confirmed a valid choice.
		/// </summary>
		private ADM selectedADM;
		/// <summary>
		/// Tracks whether the filter row is expanded; toggled only by the second editor button.
		/// </summary>
		private bool advancedSearchVisible;
		/// <summary>
		/// Filled by the search worker; stays null until the first search runs, and
		/// RefreshSearchResult treats null and empty the same way.
		/// </summary>
		private List<ADM> searchResult;
		/// <summary>
		/// These six flags mirror the level filter buttons, which all start checked, so every level
		/// is shown until one is turned off.
		/// </summary>
		private bool displayCountries;
		private bool displayRegions;
		private bool displayDistricts;
		private bool displayMunicipalities;
		private bool displayCities;
		private bool displayStreets;
		/// <summary>
		/// Per-level hit counts, recomputed by GetResultItemsToDisplay on each refresh and counted
		/// whether or not the level is filtered out.
		/// </summary>
		private int countriesFound;
		private int regionsFound;
		private int districtsFound;
		private int municipalitiesFound;
		private int citiesFound;
		private int streetsFound;
		private List<string> notAllowedNames = new List<string>();
		/// <summary>
		/// Looked up by name in the constructor; every use checks it for null, so a failed lookup
		/// leaves the result panel size untouched.
		/// </summary>
		private SplitContainerControl splitter;
		/// <summary>
		/// Font height of the result grid, used by BindResult to size the result panel from the row
		/// count.
		/// </summary>
		private float listFontHeight;
		/// <summary>
		/// The second editor button; its Kind flips between Delete and Down to show whether the
		/// filter row is open.
		/// </summary>
		private EditorButton advancedSearchButton;

		/// <summary>
		/// Tworzy nowy formularz.
		/// </summary>
		public ChooseADM()
		{
			InitializeComponent();

			ToolBarCaption = "Katalog ADM";

			ToolBarHint = "Katalog ADM pozwala na wybór elementu drzewiastej struktury ADM.";

			ToolBarVisible = true;

			// Position 0 collapses the result panel so only the tree shows until a search sets a
			// size in BindResult.
			splitter = panelControlSearchResult.Controls["splitContainerControlAdm"] as SplitContainerControl;
			if (splitter != null)
			{
				splitter.SplitterPosition = 0;
			}
			searchResult = null;
			advancedSearchVisible = false;
			// A height of 0 hides the filter row; ButtonEditSearchADM_ButtonClick switches it
			// between 0 and 80.
			tableLayoutPanelSearchADM.RowStyles[0].Height = 0.0F;
			displayCountries = true;
			displayCities = true;
			displayDistricts = true;
			displayMunicipalities = true;
			displayRegions = true;
			displayStreets = true;
			listFontHeight = gridControlSearchResult.Font.GetHeight();
			advancedSearchButton = buttonEditSearchADM.Properties.Buttons[1];

			notAllowedNames.Add("Kraków");
			notAllowedNames.Add("Łódź");
			notAllowedNames.Add("Poznań");
			notAllowedNames.Add("Wrocław");

			SetColumnsAllowShowHide(gridViewSearchResult, false);
		}

		/// <summary>
		/// Tworzy nowy formularz i ustawia najniższy poziom podziału ADM wyświetlany na drzewie.
		/// </summary>
		/// <param name="maxAdmLevel">
		/// Najniższy poziom podziału ADM wyświetlany na drzewie jako wybieralny.
		/// </param>
		public ChooseADM(ADMLevel maxAdmLevel)
			: this()
		{
			// The same level also limits the name search in DoSearchADMByName.
			admTreeList.MaxAdmLevel = maxAdmLevel;
		}

		/// <summary>
		/// Wybrany element ADM.
		/// </summary>
		public ADM SelectedADM
		{
			get
			{
				return selectedADM;
			}
		}

		public override int FormType
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// Ustala wybieralne poziomy podziału ADM.
		/// </summary>
		/// <param name="enabledLevels">
		/// Wybieralne poziomy podziału ADM.
		/// </param>
		public void EnableSelectADM(List<ADMLevel> enabledLevels)
		{
			// The list is replaced, not merged; passing null leaves no selectable levels, so no
			// Polish entry can then be chosen.
			admTreeList.SelectableAdmLevels.Clear();
			if (enabledLevels != null)
			{
				admTreeList.SelectableAdmLevels.AddRange(enabledLevels);
			}
		}

		/// <summary>
		/// Ładuje drzewo ADM.
		/// </summary>
		public void LoadADM()
		{
			Cursor = Cursors.WaitCursor;
			// Switches to a wait cursor only for the duration of this synchronous load.
			admTreeList.LoadADM(ADMTreeListView.Default);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Ładuje drzewo ADM ustawiające od wskazanego elementu ADM.
		/// </summary>
		/// <param name="rootADM">
		/// Element ADM służący budowaniu drzewa.
		/// </param>
		/// <param name="showRoot">
		/// Czy root ma być wyświelany na drzewie.
		/// </param>
		public void LoadFromADM(ADM rootADM, bool showRoot)
		{
			Cursor = Cursors.WaitCursor;
			admTreeList.LoadADM(ADMTreeListView.Default, rootADM, showRoot);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Zaznacza element drzewa o wskazanym ADM.
		/// </summary>
		/// <param name="adm">
		/// Element ADM.
		/// </param>
		public void SelectADM(ADM adm)
		{
			admTreeList.SelectADM(adm);
		}

		#region Obsługa zdarzeń --------------------------------------------------

		private void SimpleButtonSelect_Click(object sender, EventArgs e)
		{
			SelectADM();
		}

		/// <summary>
		/// Shared by the Select button and a double click on the tree; the dialog stays open unless
		/// every check passes.
		/// </summary>
		private void SelectADM()
		{
			if (admTreeList.FocusedNode == null)
			{
				selectedADM = null;
				XtraMessageBox.Show("Nie wybrano elementu ADM!", "Błąd",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// If the node's Tag is not an ADM, selectedADM becomes null and the method ends
				// without a message.
				selectedADM = admTreeList.FocusedNode.Tag as ADM;
			}

			if (selectedADM != null)
			{
				// Polish entries must be on a level listed in SelectableAdmLevels; others are
				// rejected silently, matching the Select button state set in
				// AdmTreeList_FocusedNodeChanged.
				if (ADMCountryCode.POL.Equals(selectedADM.CountryCode) && !admTreeList.SelectableAdmLevels.Contains(selectedADM.AdmLevel))
				{
					return;
				}
				// For levels at or below the municipality, the parent municipality is checked;
				// when its type is CityDelegate or WarsawSubCity the user is warned and must pick
				// another.
				if (selectedADM.AdmLevel >= ADMLevel.Municipality)
				{
					ADM municipality = selectedADM.GetMunicipality();
					if (municipality != null && (municipality.AdmTypeNameId == (long)ADMTypeName.CityDelegate
						|| municipality.AdmTypeNameId == (long)ADMTypeName.WarsawSubCity))
					{
						XtraMessageBox.Show("Wybrana pozycja istnieje dla zachowania zgodności historycznej. " +
							"Proszę wybrać odpowiednią gminę.", "Gmina miejska nieaktualna", MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						return;
					}
				}
				DialogResult = DialogResult.OK;
			}
		}

		private void SimpleButtonCancel_Click(object sender, EventArgs e)
		{
			// Cleared so a caller reading SelectedADM after cancel gets null rather than an
			// earlier choice.
			selectedADM = null;
			DialogResult = DialogResult.Cancel;
		}

		private void AdmTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// Only the default tree view drives the Select button; in other views its state is
			// left unchanged.
			if (admTreeList.ActiveView == ADMTreeListView.Default)
			{
				ADM adm = e.Node.Tag as ADM;
				if (adm != null)
				{
					if (ADMCountryCode.POL.Equals(adm.CountryCode))
					{
						// Example: with SelectableAdmLevels holding only City, focusing a Polish
						// municipality disables Select, while any non-Polish node enables it.
						simpleButtonSelect.Enabled = admTreeList.SelectableAdmLevels.Contains(adm.AdmLevel);
					}
					else
					{
						simpleButtonSelect.Enabled = true;
					}
				}
				else
				{
					simpleButtonSelect.Enabled = false;
				}
			}
		}

		#endregion

		#region Private members

		/// <summary>
		/// false starts a batch update (BeginUnboundLoad and collapse) before a search; true clears
		/// the selection, ends the batch and re-raises FocusedNodeChanged so the Select button is
		/// recomputed for the node now focused.
		/// </summary>
		private void DoUnboundMode(bool loadCompleted)
		{
			if (loadCompleted)
			{
				admTreeList.Selection.Clear();
				admTreeList.EndUnboundLoad();
				admTreeList.ForceRaiseFocusedNodeChanged();
			}
			else
			{
				admTreeList.BeginUnboundLoad();
				admTreeList.CollapseAll();
			}
		}

		private void DoLoadResult(ADM result)
		{
			// Runs on completion of the tree update worker, focusing the tree node for the clicked
			// or focused search hit.
			admTreeList.SelectADM(result, false);
		}

		/// <summary>
		/// Oblicza postęp w procentach.
		/// </summary>
		/// <remarks>
		/// Powstrzymuje zwracanie wartości powyżej 100%.
		/// </remarks>
		/// <param name="value">
		/// Wartość.
		/// </param>
		/// <param name="maxValue">
		/// Wartość maksynalna.
		/// </param>
		/// <returns>
		/// Postęp w procentach.
		/// </returns>
		private int GetProgress(int value, int maxValue)
		{
			int progress = Convert.ToInt16(Math.Round((100.0 * value) / maxValue, 0, MidpointRounding.AwayFromZero));
			return progress <= 100 ? progress : 100;
		}

		#endregion

		#region Obsługa asynchronicznego ładowania -------------------------------

		private void DoLoadADM(object sender, DoWorkEventArgs e)
		{
			// Returns the ADM held by the search item, or null when the argument is null or not an
			// ADMSearchResultItem.
			e.Result = (e.Argument as ADMSearchResultItem)?.AdmObject;
		}

		private void DoWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A null result, such as when no grid row was current, skips selecting a node but
			// still ends the unbound load.
			if (e.Result != null && e.Result is ADM)
			{
				DoLoadResult((ADM)e.Result);
			}
			DoUnboundMode(true);
		}

		#endregion

		#region Wyszukiwanie ADM -------------------------------------------------

		/// <summary>
		/// Asynchroniczne wyszukiwanie ADM.
		/// </summary>
		/// <param name="sender">
		/// Nadawca zdarzenia.
		/// </param>
		/// <param name="e">
		/// Argument opisujący zdarzenie.
		/// </param>
		private void DoSearchADMByName(object sender, DoWorkEventArgs e)
		{
			// The query text comes from the worker argument, trimmed in StartAsyncADMSearch; the
			// similar-names check box and the tree's level limit are passed to the lookup too.
			searchResult = Framework.ADMDictionaryFramework.GetByName(e.Argument.ToString(), admTreeList.MaxAdmLevel,
				false, checkEditAccum.Checked);
		}

		/// <summary>
		/// Obsługuje asynchroniczne zakończenie wyszukiwania ADM.
		/// </summary>
		/// <param name="sender">
		/// Wykonawca zdarzenia.
		/// </param>
		/// <param name="e">
		/// Informacje o zdarzeniu.
		/// </param>
		private void DoSearchADMCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// BindResult must run first because it recounts the hits that DisplayResult then
			// writes to the labels.
			BindResult();
			DisplayResult();
			DoUnboundMode(true);
			// Set after DoUnboundMode(true), so it overrides any state computed from the re-raised
			// FocusedNodeChanged; SelectADM still repeats the level checks on click.
			simpleButtonSelect.Enabled = true;
		}

		/// <summary>
		/// Przygotowuje widok wyników wyszukiwania ADM.
		/// </summary>
		private void PrepareSearchADMByName()
		{
			// Detaching the handlers first keeps the clearing of the data source from starting
			// tree update workers; RefreshSearchResult attaches them again only when there are
			// results.
			gridViewSearchResult.RowClick -= GridViewSearchResult_RowClick;
			gridViewSearchResult.FocusedRowChanged -= GridViewSearchResult_FocusedRowChanged;
			if (bindingSource.DataSource != null)
			{
				bindingSource.DataSource = null;
			}
		}

		/// <summary>
		/// Ustawia wyniki w widoku.
		/// </summary>
		private void BindResult()
		{
			RefreshSearchResult();
			if (splitter != null)
			{
				if (gridViewSearchResult.RowCount > 0)
				{
					// Example: with a font height of 13 and 5 rows, 5*13 + 4*13 = 117, plus 30
					// gives 147; 10 rows give 212, which is capped to 200.
					int value = Convert.ToInt32(gridViewSearchResult.RowCount * listFontHeight + 4 * listFontHeight) + 30;
					if (value > 200)
					{
						value = 200;
					}
					splitter.SplitterPosition = value;
				}
				else
				{
					// With no rows the panel shrinks to 20 so only the result label stays visible.
					splitter.SplitterPosition = 20;
				}
				splitter.Refresh();
			}
		}

		/// <summary>
		/// Wyświetla podsumowanie wyników wyszukiwania.
		/// </summary>
		private void DisplayResult()
		{
			labelControlCountryCount.Text = countriesFound.ToString();
			labelControlRegionCount.Text = regionsFound.ToString();
			labelControlDistrictCount.Text = districtsFound.ToString();
			labelControlMunicipalityCount.Text = municipalitiesFound.ToString();
			labelControlCityCount.Text = citiesFound.ToString();
			labelControlStreetCount.Text = streetsFound.ToString();

			// The total counts hits across all levels, including levels hidden by the filters, so
			// it can exceed the number of grid rows.
			int foundCount = countriesFound + regionsFound + districtsFound + municipalitiesFound
				+ citiesFound + streetsFound;
			if (foundCount > 0)
			{
				labelControlSearchResult.Text = string.Format("Wyniki wyszukiwania. Liczba znalezionych elementów: {0}", foundCount);
				gridControlSearchResult.Enabled = true;
			}
			else
			{
				labelControlSearchResult.Text = "Nie znaleziono elementów ADM spełniających kryterium wyszukiwania.";
				// Disabling the grid when nothing was found keeps stale rows from being clicked.
				gridControlSearchResult.Enabled = false;
			}

			// Refreshed here because the count label may have changed width, which moves the
			// filter warning placed beside it.
			DisplayAdvancedSearchWarning();
		}

		private void ButtonEditSearchADM_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Button 0 is the search button (enabled by ButtonEditSearchADM_TextChanged) and
			// button 1 toggles the filter row.
			switch (e.Button.Index)
			{
				// Szukaj
				case 0:
					StartAsyncADMSearch();
					break;

				// Zaawansowane
				case 1:
					if (advancedSearchVisible)
					{
						tableLayoutPanelSearchADM.RowStyles[0].Height = 0.0F;
						// Hidden filter buttons are removed from the tab order so keyboard focus
						// does not land on controls of zero height.
						checkButtonSearchCities.TabStop = false;
						checkButtonSearchCountries.TabStop = false;
						checkButtonSearchDistricts.TabStop = false;
						checkButtonSearchMunicipalities.TabStop = false;
						checkButtonSearchRegions.TabStop = false;
						checkButtonSearchStreets.TabStop = false;
						advancedSearchButton.Kind = ButtonPredefines.Delete;
					}
					else
					{
						tableLayoutPanelSearchADM.RowStyles[0].Height = 80.0F;
						checkButtonSearchCities.TabStop = true;
						checkButtonSearchCountries.TabStop = true;
						checkButtonSearchDistricts.TabStop = true;
						checkButtonSearchMunicipalities.TabStop = true;
						checkButtonSearchRegions.TabStop = true;
						checkButtonSearchStreets.TabStop = true;
						advancedSearchButton.Kind = ButtonPredefines.Down;
					}
					advancedSearchVisible = !advancedSearchVisible;
					break;
			}
			// Opening or closing the filter row changes whether the warning label should be
			// visible.
			DisplayAdvancedSearchWarning();
		}

		private void ButtonEditSearchADM_KeyDown(object sender, KeyEventArgs e)
		{
			// Only leading spaces are removed before the length check, so "  ab" (two letters)
			// does not start a search.
			if (e.KeyCode == Keys.Enter && buttonEditSearchADM.Text.TrimStart(' ').Length > 2)
			{
				StartAsyncADMSearch();
			}
		}

		private void StartAsyncADMSearch()
		{
			// Collapses the tree and starts a batch update; DoSearchADMCompleted ends it via
			// DoUnboundMode(true).
			DoUnboundMode(false);
			PrepareSearchADMByName();
			// Kept disabled while the search runs and re-enabled in DoSearchADMCompleted.
			simpleButtonSelect.Enabled = false;
			CreateAndStartBackgroundWorker(DoSearchADMByName, DoSearchADMCompleted, buttonEditSearchADM.Text.Trim(),
				"Trwa wyszukiwanie elementów ADM...", true);
		}

		private void DisplayAdvancedSearchWarning()
		{
			// The warning shows only when at least one level is filtered out and the filter row is
			// collapsed, so the user is reminded of filters they cannot see.
			if (displayCountries && displayCities && displayDistricts && displayMunicipalities
				&& displayRegions && displayStreets)
			{
				labelControlActiveFilters.Visible = false;
			}
			else if (!advancedSearchVisible)
			{
				Point labelLocation = labelControlSearchResult.Location;
				// Placed 10 pixels to the right of the result label, whose width changes with its
				// text.
				labelLocation.X += labelControlSearchResult.Width + 10;
				labelControlActiveFilters.Location = labelLocation;
				labelControlActiveFilters.Visible = true;
			}
			else
			{
				labelControlActiveFilters.Visible = false;
			}
		}

		/// <summary>
		/// Włącza lub wyłącza przycisk wyszukiwania.
		/// </summary>
		/// <remarks>
		/// Do wyszukiwania wymagane jest wypełnienie pola tekstowego oraz by wpisany tekst miał co najmniej trzy znaki.
		/// </remarks>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void ButtonEditSearchADM_TextChanged(object sender, EventArgs e)
		{
			// Example: "ab" leaves search disabled, "abc" enables it; surrounding spaces are not
			// counted.
			buttonEditSearchADM.Properties.Buttons[0].Enabled = buttonEditSearchADM.Text.Trim().Length > 2;
		}

		private void ButtonEditSearchADM_Enter(object sender, EventArgs e)
		{
			// While typing, the form has no accept button so Enter reaches
			// ButtonEditSearchADM_KeyDown and searches instead of confirming the selection.
			AcceptButton = null;
		}

		private void ButtonEditSearchADM_Leave(object sender, EventArgs e)
		{
			// Restores Enter as the shortcut for Select once focus leaves the search box.
			AcceptButton = simpleButtonSelect;
		}

		private void ListBoxControlAdmResult_SelectedValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Ustawia filtr wyszukiwania ulic.
		/// </summary>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void CheckButtonSearchStreets_CheckedChanged(object sender, EventArgs e)
		{
			// Each level filter follows the same pattern: store the flag, paint the count red when
			// the level is excluded, and rebuild the grid only if that level had hits, since
			// otherwise the displayed list would not change.
			displayStreets = checkButtonSearchStreets.Checked;
			labelControlStreetCount.ForeColor = displayStreets ? Color.Black : Color.Red;
			if (streetsFound > 0)
			{
				RefreshSearchResult();
			}
		}

		/// <summary>
		/// Ustawia filtr wyszukiwania miejscowości.
		/// </summary>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void CheckButtonSearchCities_CheckedChanged(object sender, EventArgs e)
		{
			// Also covers SubCity entries, which GetResultItemsToDisplay counts with cities.
			displayCities = checkButtonSearchCities.Checked;
			labelControlCityCount.ForeColor = displayCities ? Color.Black : Color.Red;
			if (citiesFound > 0)
			{
				RefreshSearchResult();
			}
		}

		/// <summary>
		/// Ustawia filtr wyszukiwania gmin.
		/// </summary>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void CheckButtonSearchMunicipalities_CheckedChanged(object sender, EventArgs e)
		{
			// Also covers SubMunicipality entries, which are counted with municipalities.
			displayMunicipalities = checkButtonSearchMunicipalities.Checked;
			labelControlMunicipalityCount.ForeColor = displayMunicipalities ? Color.Black : Color.Red;
			if (municipalitiesFound > 0)
			{
				RefreshSearchResult();
			}
		}

		/// <summary>
		/// Ustawia filtr wyszukiwania powiatów.
		/// </summary>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void CheckButtonSearchDistricts_CheckedChanged(object sender, EventArgs e)
		{
			displayDistricts = checkButtonSearchDistricts.Checked;
			labelControlDistrictCount.ForeColor = displayDistricts ? Color.Black : Color.Red;
			if (districtsFound > 0)
			{
				RefreshSearchResult();
			}
		}

		/// <summary>
		/// Ustawia filtr wyszukiwania województw.
		/// </summary>
		/// <param name="sender">Obiekt zdarzenia.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void CheckButtonSearchRegions_CheckedChanged(object sender, EventArgs e)
		{
			displayRegions = checkButtonSearchRegions.Checked;
			labelControlRegionCount.ForeColor = displayRegions ? Color.Black : Color.Red;
			if (regionsFound > 0)
			{
				RefreshSearchResult();
			}
		}

		private void CheckButtonSearchCountries_CheckedChanged(object sender, EventArgs e)
		{
			// Countries use the same pattern as the other levels; this button starts checked like
			// the rest.
			displayCountries = checkButtonSearchCountries.Checked;
			labelControlCountryCount.ForeColor = displayCountries ? Color.Black : Color.Red;
			if (countriesFound > 0)
			{
				RefreshSearchResult();
			}
		}

		/// <summary>
		/// Ustawia widok wyników wyszukiwania.
		/// </summary>
		private void RefreshSearchResult()
		{
			Cursor = Cursors.WaitCursor;
			// Dla każdego kliknięcia na pasek w gridzie wykonywane są odwołania do żródła danych,
			// stąd tymczasowe wyłączanie zdarzeń i ponownie po zakończeniu.
			if (searchResult != null && searchResult.Count > 0)
			{
				gridViewSearchResult.RowClick -= GridViewSearchResult_RowClick;
				gridViewSearchResult.FocusedRowChanged -= GridViewSearchResult_FocusedRowChanged;
				if (bindingSource.DataSource != null)
				{
					bindingSource.DataSource = null;
				}
				// Handlers are attached again before the new list is bound, so grid focus changes
				// after binding start tree updates.
				gridViewSearchResult.RowClick += GridViewSearchResult_RowClick;
				gridViewSearchResult.FocusedRowChanged += GridViewSearchResult_FocusedRowChanged;
				bindingSource.DataSource = GetResultItemsToDisplay();
			}
			else
			{
				// With no results the counters are zeroed so DisplayResult reports nothing found;
				// the grid was already cleared by PrepareSearchADMByName.
				countriesFound = 0;
				regionsFound = 0;
				districtsFound = 0;
				municipalitiesFound = 0;
				citiesFound = 0;
				streetsFound = 0;
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Case-insensitive substring test that returns true if any phrase occurs in the text; an
		/// empty phrase list returns false. Example: "Stara Wola" with phrases "wola" and "góra"
		/// returns true.
		/// </summary>
		private bool CheckSearchItem(string text, List<string> phrases)
		{
			bool found = false;
			foreach (string phrase in phrases)
			{
				found |= text.ToLower().Contains(phrase.ToLower());
			}
			return found;
		}

		private List<ADMSearchResultItem> GetResultItemsToDisplay()
		{
			countriesFound = 0;
			regionsFound = 0;
			districtsFound = 0;
			municipalitiesFound = 0;
			citiesFound = 0;
			streetsFound = 0;

			// The query is cleaned by the dictionary service, split on spaces, and empty pieces
			// are dropped before matching.
			string[] phrases = ADMDictionaryServiceImpl.GetClearSearchPhrase(buttonEditSearchADM.Text.Trim()).Split(' ');
			List<string> found = new List<string>();
			foreach (string phrase in phrases)
			{
				if (!string.IsNullOrEmpty(phrase.Trim()))
				{
					found.Add(phrase);
				}
			}

			List<ADMSearchResultItem> result = new List<ADMSearchResultItem>();
			foreach (ADM item in searchResult)
			{
				// The level is converted through its string form with Enum.Parse; levels with no
				// case in the switch below are neither counted nor displayed.
				ADMLevel itemLevel = (ADMLevel)Enum.Parse(typeof(ADMLevel), item.AdmLevel.ToString());
				bool displayItem = false;
				bool itemFound = false;
				switch (itemLevel)
				{
					case ADMLevel.Country:
						// Each hit is counted even when its level filter is off; only displayItem
						// depends on the filter.
						itemFound = CheckSearchItem(item.Name, found);
						displayItem = displayCountries && itemFound;
						if (itemFound)
						{
							countriesFound++;
						}
						break;

					case ADMLevel.Region:
						itemFound = CheckSearchItem(item.Name, found);
						displayItem = displayRegions && itemFound;
						if (itemFound)
						{
							regionsFound++;
						}
						break;

					case ADMLevel.District:
						itemFound = CheckSearchItem(item.Name, found);
						displayItem = displayDistricts && itemFound;
						if (itemFound)
						{
							districtsFound++;
						}
						break;

					// SubMunicipality entries are counted and filtered together with municipalities.
					case ADMLevel.Municipality:
					case ADMLevel.SubMunicipality:
						itemFound = CheckSearchItem(item.Name, found);
						displayItem = displayMunicipalities && itemFound;
						if (itemFound)
						{
							municipalitiesFound++;
						}
						break;

					// SubCity entries are counted and filtered together with cities.
					case ADMLevel.City:
					case ADMLevel.SubCity:
						itemFound = CheckSearchItem(item.Name, found);
						displayItem = displayCities && itemFound;
						if (itemFound)
						{
							citiesFound++;
						}
						break;

					case ADMLevel.Street:
						// Streets are matched against their full street name instead of Name.
						itemFound = CheckSearchItem(item.FullStreetName, found);
						displayItem = displayStreets && itemFound;
						if (itemFound)
						{
							streetsFound++;
						}
						break;
				}

				if (displayItem)
				{
					// Items are numbered from 1 in display order, so numbering changes whenever a
					// filter hides earlier items.
					result.Add(new ADMSearchResultItem(item, result.Count + 1));
				}
			}

			return result;
		}

		private void GridViewSearchResult_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			// A click and a focus change both start a tree update for the current grid item, so
			// one click on a new row can start two workers.
			CreateAndStartBackgroundWorker(DoLoadADM, DoWorkerCompleted, bindingSource.Current as ADMSearchResultItem,
				"Trwa aktualizacja drzewa ADM...", true);
		}

		private void GridViewSearchResult_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			CreateAndStartBackgroundWorker(DoLoadADM, DoWorkerCompleted, bindingSource.Current as ADMSearchResultItem,
				"Trwa aktualizacja drzewa ADM...", true);
		}

		private void AdmTreeList_DoubleClick(object sender, System.EventArgs e)
		{
			// A double click on the tree confirms the focused node with the same checks as the
			// Select button.
			SelectADM();
		}

		#endregion
	}
}
