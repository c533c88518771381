/*
 * Turns one loaded grid, tree list, banded tree list, chart, rich text editor or ready report
 * template into a DevExpress XtraReport and prints, previews or exports it. A LoadContent overload
 * must be called first: it stores the object, its element type and the print kind, and the other
 * methods branch on that stored type. PageSetup and PrintPreview check the data size, restore the
 * settings last stored for the print kind, build the report through CreateReport, and then store
 * the settings read back from the printing system. Export instead opens an export form that calls
 * back into LoadExportData to get its content. The report and settings fields are shared across
 * these calls and replaced on each run.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.GUIFramework.ObvetorPageSetup;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.PrintingFramework.Reports;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;

namespace Obvetor.ObraTix.PrintingFramework {
  /// <summary>
  /// Klasa zarzadzania drukowaniem.
  /// </summary>
  public class PrintManager {

    #region Pola prywatne
    /// <summary>
    /// Report built by the last CreateReport call; it is set to null at the start of each build and
    /// is what the print, preview and export steps use.
    /// </summary>
    private XtraReport report;
    /// <summary>
    /// Selects the branch taken by CheckWarningLevel, CreateReport, Export and LoadExportData; it
    /// is set only by the LoadContent overloads.
    /// </summary>
    private PrintedElementType objectType;
    private object objectToPrint;
    private Description description;
    private ObvetorPageSettings settings;
    private string documentTitle;
    /// <summary>
    /// Key under which settings are read in LoadSettings and stored in SaveSettings, so each print
    /// kind remembers its own page setup.
    /// </summary>
    private PrintKind printKind;
    /// <summary>
    /// Read only when a TreeList report is built; overloads for other element types leave it at its
    /// previous value.
    /// </summary>
    private bool selectedOnly;
    #endregion

    public PrintManager() {
      // Placeholder object until a LoadContent overload replaces it.
      objectToPrint = new object();
      description = new Description();
      settings = new ObvetorPageSettings();
      // Only shows a message when printing is unavailable; the instance is still built and later
      // calls still run.
      if (DevExpress.XtraPrinting.ComponentPrinterBase.IsPrintingAvailable(false) == false) {
        XtraMessageBox.Show("Nie znaleziono bilioteki XtraPrinting. Niemożliwe będzie wykonywanie wydruków.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    #region Zdarzenia
    /// <summary>
    /// Zdarzenie wystepujace podczas drukowania dokumentu.
    /// </summary>
    public event EventHandler DocumentPrinting;

    /// <summary>
    /// Zdarzenie wystepujace podczas wykonywania podgladu wydruku dokumentu.
    /// </summary>
    public event EventHandler DocumentPreview;

    /// <summary>
    /// Zdarzenie wystepujace podczas eksportowania dokumentu.
    /// </summary>
    public event EventHandler DocumentExporting;
    #endregion

    #region Wlasciwosci
    /// <summary>
    /// Ustawienia wydruku.
    /// </summary>
    public ObvetorPageSettings Settings {
      get { return settings; }
      set { settings = value; }
    }
    /// <summary>
    /// Opis przekazywany na wydruk.
    /// </summary>
    public Description Description {
      get { return description; }
      set { description = value; }
    }

    /// <summary>
    /// Tytul wydruku.
    /// </summary>
    public string DocumentTitle {
      get { return documentTitle; }
      set { documentTitle = value; }
    }
    #endregion

    /// <summary>
    /// Ladowanie zawartości grida do drukowania
    /// </summary>
    /// <param name="grid">Grid ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    public void LoadContent(GridControl grid, PrintKind printKind) {
      objectToPrint = grid;
      objectType = PrintedElementType.GridControl;
      this.printKind = printKind;
    }

    /// <summary>
    /// Ladowanie zawartości tree'a do drukowania
    /// </summary>
    /// <param name="tree">Tree ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    public void LoadContent(TreeList tree, PrintKind printKind) {
      // Delegates with selectedOnly set to false, so the whole tree is printed.
      LoadContent(tree, printKind, false);
    }
    /// <summary>
    /// Ladowanie zawartości tree'a do drukowania
    /// </summary>
    /// <param name="tree">Tree ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    /// <param name="selectedOnly">Tylko zaznaczone</param>
    public void LoadContent(TreeList tree, PrintKind printKind, bool selectedOnly) {
      objectToPrint = tree;
      objectType = PrintedElementType.TreeList;
      this.printKind = printKind;
      this.selectedOnly = selectedOnly;
    }

    /// <summary>
    /// Ladowanie zawartości banded tree do drukowania
    /// </summary>
    /// <param name="tree">Banded tree ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    public void LoadContent(BandedTreeList tree, PrintKind printKind) {
      objectToPrint = tree;
      objectType = PrintedElementType.BandedTreeList;
      this.printKind = printKind;
    }

    /// <summary>
    /// Ladowanie zawartości wykresu do drukowania
    /// </summary>
    /// <param name="chartContainer">Wykres ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    public void LoadContent(IChartContainer chartContainer, PrintKind printKind) {
      objectToPrint = chartContainer;
      objectType = PrintedElementType.Chart;
      this.printKind = printKind;
    }

    /// <summary>
    /// Ladowanie zawartości edytora tekstu do drukowania
    /// </summary>
    /// <param name="richEdit">Edytor tekstu ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruków</param>
    public void LoadContent(RichEditControl richEdit, PrintKind printKind) {
      objectToPrint = richEdit;
      objectType = PrintedElementType.RichEdit;
      this.printKind = printKind;
    }

    /// <summary>
    /// Ladowanie porwstego raportu do wydruku
    /// </summary>
    /// <param name="report">Raport ze wzorcowymi parametrami do wydruku</param>
    /// <param name="printKind">Rodzaj wydruku</param>
    public void LoadContent(ReportTemplate report, PrintKind printKind) {
      objectToPrint = report;
      objectType = PrintedElementType.Report;
      this.printKind = printKind;
    }

    #region Metody drukujace
    /// <summary>
    /// Wykonanie procesu konfiguracji wydruku
    /// </summary>
    public void PageSetup() {
      // Runs the full page setup with every description field enabled in the dialog.
      PageSetup(true, true, true, true, true);
    }

    /// <summary>
    /// Wykonanie procesu konfiguracji wydruku
    /// </summary>
    public void PageSetup(bool addressEnabled, bool header1Enabled, bool header2Enabled, bool commentsEnabled, bool creatorEnabled) {
      if (CheckWarningLevel() == false) {
        return;
      }

      LoadSettings();

      // The dialog gets the current description and settings; the numeric first argument is passed
      // through to the window manager unchanged.
      var pageSetup = Framework.OpenWindowsManager.CreateForm<ObvetorPageSetup>(-9, new object[] { description, settings });
      pageSetup.AddressEnabled = addressEnabled;
      pageSetup.Header1Enabled = header1Enabled;
      pageSetup.Header2Enabled = header2Enabled;
      pageSetup.CommentsEnabled = commentsEnabled;
      pageSetup.CreatorEnabled = creatorEnabled;
      // Cancelling the dialog leaves description and settings exactly as they were before the
      // call.
      if (pageSetup.ShowDialog() != DialogResult.OK) {
        return;
      }

      // Both values are taken from the dialog only after OK, so the report below is built with
      // what the user chose.
      description = pageSetup.Description;
      settings = pageSetup.Settings;

      if (CreateReport(false) == false) {
        XtraMessageBox.Show("Wystąpił błąd podczas próby wygenerowania wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      // The Preview flag chosen in the dialog decides whether the document goes to the preview
      // window or straight to the printer.
      if (settings.Preview == true) {
        if (DocumentPreview != null) {
          DocumentPreview(this, EventArgs.Empty);
        }

        try {
          report.ShowRibbonPreviewDialog();
          // Settings are read back from the printing system after the preview closes, so changes
          // made inside the preview are what gets stored.
          settings.LoadFromPrintingSystem(report.PrintingSystem);
          SaveSettings();
        } catch (Exception ex) {
          Framework.Logger.Error(ex);
          XtraMessageBox.Show("Wystąpił błąd podczas próby wykonania podglądu wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      } else {
        if (DocumentPrinting != null) {
          DocumentPrinting(this, EventArgs.Empty);
        }

        try {
          // Prints without a dialog to the printer name copied into the report by CreateReport.
          report.Print(report.PrinterName);
          settings.LoadFromPrintingSystem(report.PrintingSystem);
          SaveSettings();
        } catch (Exception ex) {
          Framework.Logger.Error(ex);
          XtraMessageBox.Show("Nieprawidłowe ustawienia dostępu do drukarki.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    /// <summary>
    /// Wykonanie procesu podgladu wydruku
    /// </summary>
    public void PrintPreview() {
      // PrintPreview follows the preview branch of PageSetup but skips the dialog and uses the
      // stored settings for this print kind.
      if (CheckWarningLevel() == false) {
        return;
      }

      LoadSettings();

      if (CreateReport(false) == false) {
        XtraMessageBox.Show("Wystąpił błąd podczas próby wygenerowania wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      if (DocumentPreview != null) {
        DocumentPreview(this, EventArgs.Empty);
      }

      try {
        report.ShowRibbonPreviewDialog();
        // Settings are only stored when the preview call returns normally; after an exception the
        // stored entry is not updated.
        settings.LoadFromPrintingSystem(report.PrintingSystem);
        SaveSettings();
      } catch (Exception ex) {
        Framework.Logger.Error(ex);
        XtraMessageBox.Show("Wystąpił błąd podczas próby wykonania podglądu wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Export does not call LoadSettings, so the report built for it uses whatever settings object
    /// the field holds at that moment.
    /// </summary>
    public void Export(bool image, IWin32Window dialogOwner) {
      if (CheckWarningLevel() == false) {
        return;
      }


      ExportGridForm.ExportType exportType;
      // Picks the form mode from the element type; a banded tree list always maps to Report,
      // whatever the image flag says.
      switch (objectType) {
        case PrintedElementType.GridControl:
          exportType = ExportGridForm.ExportType.Grid;
          break;
        case PrintedElementType.TreeList:
          exportType = ExportGridForm.ExportType.TreeList;
          break;
        case PrintedElementType.BandedTreeList:
          exportType = ExportGridForm.ExportType.Report;
          break;
        default:
          // Every kind not listed above, including chart, rich text and prepared report, maps to
          // ReportImage for image export and to Report otherwise.
          exportType = image ? ExportGridForm.ExportType.ReportImage : ExportGridForm.ExportType.Report;
          break;
      }

      // LoadExportData is handed over as a callback, so the form decides when content is loaded
      // and whether the report is filled with data.
      var form = Framework.OpenWindowsManager.CreateForm<ExportGridForm>(-11, new object[] { exportType, image, new Action<ExportGridForm, bool>(LoadExportData) });
      // With no owner the form opens modeless and DocumentExporting fires right after it appears;
      // with an owner ShowDialog blocks and the event fires only after the form closes.
      if (dialogOwner == null) {
        form.Show();
      } else {
        form.ShowDialog(dialogOwner);
      }
      if (DocumentExporting != null) {
        DocumentExporting(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Uses a modeless export form.
    /// </summary>
    public void Export(bool image) {
      Export(image, null);
    }
    #endregion

    #region Metody prywatne
    /// <summary>
    /// Metoda odczytujaca zapamietane ostatnio ustawienia wydruku.
    /// </summary>
    private void LoadSettings() {
      // The state object is fetched again on each call, so settings come from whatever the state
      // manager holds at that moment.
      var printManagerState = StateManager.GetCustomStateObjectOrDefault<PrintManagerCustomStateObject>();

      // When nothing has been stored for this print kind, the current settings object stays in
      // use; on a fresh instance that is a new default ObvetorPageSettings.
      var savedSettings = printManagerState.GetPrintSettings(printKind);
      if (savedSettings != null) {
        settings = savedSettings;
      }
    }

    /// <summary>
    /// Metoda zapisujaca ustawienia wydruku.
    /// </summary>
    private void SaveSettings() {
      // Stores the current settings for this print kind, then replaces the field with a fresh
      // default object, so the next operation starts from defaults unless LoadSettings finds a
      // stored entry.
      var printManagerState = StateManager.GetCustomStateObjectOrDefault<PrintManagerCustomStateObject>();
      printManagerState.SavePrintSettings(printKind, settings);
      settings = new ObvetorPageSettings();
    }

    /// <summary>
    /// Callback from the export form: raw formats get the control itself where possible, and every
    /// other case gets a report built by CreateReport with loadReport passed through.
    /// </summary>
    private void LoadExportData(ExportGridForm frm, bool loadReport) {
      if (frm.IsRawExportFormat == true) {
        switch (objectType) {
          case PrintedElementType.GridControl:
            frm.LoadContent(objectToPrint as GridControl);
            break;
          case PrintedElementType.TreeList:
            frm.LoadContent(objectToPrint as TreeList);
            break;
          case PrintedElementType.BandedTreeList:
            // Raw export with columns needs the column layout, so a raw-mode banded report is
            // built; otherwise the inner TreeList is exported as it is.
            if (frm.IsRawExportFormatWithColumns == true) {
              if (CreateReport(true, loadReport) == false) {
                XtraMessageBox.Show("Wystąpił błąd podczas próby wygenerowania wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
              }
              frm.LoadContent(report, frm.ReportImage);
            } else {
              frm.LoadContent((objectToPrint as BandedTreeList).TreeList);
            }
            break;
          default:
            // Chart, rich text and report template have no raw form of their own, so they are
            // exported through a normal report even for raw formats.
            if (CreateReport(false, loadReport) == false) {
              XtraMessageBox.Show("Wystąpił błąd podczas próby wygenerowania wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              break;
            }
            frm.LoadContent(report, frm.ReportImage);
            break;
        }
      } else {
        // Formatted export formats always receive a full report with description and margins,
        // whatever the element type.
        if (CreateReport(false, loadReport) == false) {
          XtraMessageBox.Show("Wystąpił błąd podczas próby wygenerowania wydruku.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
        
        frm.LoadContent(report, frm.ReportImage);
      }
    }
    #endregion

    /// <summary>
    /// Metoda sprawdzajaca poziom ostrzegania przed generowaniem duzej ilosci danych do wydruku
    /// </summary>
    /// <returns>True jesli nalezy kontynuowac</returns>
    private bool CheckWarningLevel() {
      // The limit applies to cells, not rows: the count is columns times rows, so 10 columns by
      // 600 rows gives 6000 and triggers the prompt, while 10 by 500 gives exactly 5000 and does
      // not.
      long maximumRowCount = 5000;
      long currentRowCount = 0;

      switch (objectType) {
        case PrintedElementType.GridControl:
          GridControl grid = objectToPrint as GridControl;
          GridView gridView = grid.MainView as GridView;
          // RowCount comes from the grid's main view cast to GridView, so the count reflects the
          // rows that view currently holds.
          currentRowCount = gridView.Columns.Count * gridView.RowCount;
          break;
        case PrintedElementType.BandedTreeList:
          BandedTreeList tree = objectToPrint as BandedTreeList;
          // AllNodesCount counts every node in the tree, so the whole tree is counted, not just
          // the nodes shown.
          currentRowCount = (tree.TreeList.Columns.Count) * tree.TreeList.AllNodesCount;
          break;
        case PrintedElementType.TreeList:
          TreeList list = objectToPrint as TreeList;
          currentRowCount = list.Columns.Count * list.AllNodesCount;
          break;
        default:
          break;
      }
      // The message box only appears when the count is over the limit; chart, rich text and report
      // templates keep a count of 0 and always continue without asking.
      return (currentRowCount <= maximumRowCount) ||
             (XtraMessageBox.Show("Zdefiniowane warunki wyszukiwania definiują zbyt dużą ilość danych.\n" +
                                  "Operacje na tej ilości danych mogą trwać długo.\n\n" +
                                  "Czy chcesz kontynuować ?", "Uwaga",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) ;
    }


    /// <summary>
    /// Wygenerowanie raportu do wydruku
    /// </summary>
    /// <param name="rawDataMode">Czy ma tworzyc wydruk danych</param>
    /// <returns>true jesli sie udalo, false jesli nie</returns>
    private bool CreateReport(bool rawDataMode) {
      // Print and preview always build a fully loaded report.
      return CreateReport(rawDataMode, true);
    }

    /// <summary>
    /// Wygenerowanie raportu do wydruku
    /// </summary>
    /// <param name="rawDataMode">Czy ma tworzyc wydruk danych</param>
    /// <returns>true jesli sie udalo, false jesli nie</returns>
    private bool CreateReport(bool rawDataMode, bool loadReport) {
      // Cleared first so a failed or unmatched build never leaves the previous report in use; an
      // element type with no case leaves it null, and the first access below then throws into the
      // catch.
      report = null;

      bool generated = false;

      try {
        // Each control type gets its own report class; for the Report type the stored template
        // itself becomes the report, so the same object is reused on every call.
        switch (objectType) {
          case PrintedElementType.GridControl:
            var tmpReport = new GridReport();
            // With loadReport false only an empty report of the right type is created, and the
            // whole formatting block below is skipped, yet the method still returns true.
            if (loadReport == true) {
              tmpReport.LoadGrid(objectToPrint as GridControl);
            }
            report = tmpReport;

            break;
          case PrintedElementType.TreeList:
            var tmpReport2 = new TreeListReport();
            if (loadReport == true) {
              tmpReport2.LoadTree(objectToPrint as TreeList, selectedOnly);
            }
            report = tmpReport2;
            break;
          case PrintedElementType.BandedTreeList:
            if (rawDataMode == true) {
              var tmpReport3 = new RawBandedTreeListReport();
              if (loadReport == true) {
                tmpReport3.LoadTree(objectToPrint as BandedTreeList);
              }
              report = tmpReport3;
            } else {
              var tmpReport3 = new BandedTreeListReport();
              if (loadReport == true) {
                tmpReport3.LoadTree(objectToPrint as BandedTreeList);
              }
              report = tmpReport3;
            }
            break;
          case PrintedElementType.Chart:
            var tmpReport4 = new ChartReport();
            if (loadReport == true) {
              tmpReport4.CopyChart(objectToPrint as IChartContainer);
            }
            report = tmpReport4;
            break;
          case PrintedElementType.RichEdit:
            var tmpReport5 = new RichEditReport();
            if (loadReport == true) {
              tmpReport5.LoadRichEdit(objectToPrint as RichEditControl);
            }
            report = tmpReport5;
            break;
          case PrintedElementType.Report:
            report = objectToPrint as ReportTemplate;
            break;
        }

        if (loadReport == true) {
          report.VerticalContentSplitting = VerticalContentSplitting.Smart;

          // Raw data mode skips the description, so raw exports carry no description content and
          // keep the report's own margins.
          if (rawDataMode == false) {
            (report as ReportTemplate).LoadData(description);
          }

          // Domyslna obsluga wydrukow sparametryzowanych
          report.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
          // Removing before adding keeps exactly one handler attached, which matters because a
          // report template is reused across calls and would otherwise collect one handler per
          // build.
          report.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);

          // Page settings are copied from the stored settings, with zero margins passed as the
          // second argument.
          report.PrintingSystem.PageSettings.Assign(settings.PageSettings, new Margins(0, 0, 0, 0));
          report.PrinterName = settings.PageSettings.PrinterSettings.PrinterName;
          report.ExportOptions.PrintPreview.DefaultFileName = GetDocumentName();

          // The top and bottom margin bands are resized to the stored margins so their height
          // matches the page margins set just after.
          if (rawDataMode == false) {
            Band band = report.Bands[BandKind.TopMargin];
            if (band != null) {
              band.HeightF = settings.PageSettings.Margins.Top;
            }

            Band band2 = report.Bands[BandKind.BottomMargin];
            if (band2 != null) {
              band2.HeightF = settings.PageSettings.Margins.Bottom;
            }

            report.Margins.Top = settings.PageSettings.Margins.Top;
            report.Margins.Bottom = settings.PageSettings.Margins.Bottom;
            report.Margins.Left = settings.PageSettings.Margins.Left;
            report.Margins.Right = settings.PageSettings.Margins.Right;
          }

          report.Landscape = settings.Landscape;

          // The document must exist before the fit and scale values below are set, since they act
          // on the generated document.
          report.CreateDocument();

          // A positive page-width fit takes precedence; the scale factor is applied only when no
          // fit is set and the value differs from the current one.
          if (settings.AutoFitToPagesWidth > 0) {
            report.PrintingSystem.Document.AutoFitToPagesWidth = settings.AutoFitToPagesWidth;
          } else if (report.PrintingSystem.Document.ScaleFactor != settings.ScaleFactor) {
            report.PrintingSystem.Document.ScaleFactor = settings.ScaleFactor;
          }
        }
        generated = true;
      } catch (Exception ex) {
        generated = false;
        Framework.Logger.Error(ex);
      }
      return generated;
    }

    /// <summary>
    /// Zwraca nazwe dokumentu (nazwa swoja lub data)
    /// </summary>
    private string GetDocumentName() {
      string name;

      // Used both as the default export file name and as the print job name, so characters from
      // the list are stripped; for example, the title "Plan: 1.5" becomes "Plan 15".
      if (!string.IsNullOrEmpty(documentTitle))
      {
          name = documentTitle;
          string[] invalidChars = new[] { ":", ",", ".", "@", "#", "$", "%", "^", "&", "*" };

          foreach (string ch in invalidChars)
          {
              name = name.Replace(ch, string.Empty);
          }
      }
      else
      {
          // Without a title the name is a fixed prefix plus the business time formatted as day,
          // month, four-digit year, hour and minute with no separators.
          name = "Wydruk_" + Framework.GetBusinessTime().ToString("ddMMyyyyHHmm");
      }

      return name;
    }

    /// <summary>
    /// Runs when the printing system starts printing, after the user's choices in the print dialog
    /// are known.
    /// </summary>
    private void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e) {
      e.PrintDocument.DocumentName = GetDocumentName();
      int currentFromPage = e.PrintDocument.PrinterSettings.FromPage;
      int currentToPage = e.PrintDocument.PrinterSettings.ToPage;
      PrintRange currentPrintRange = e.PrintDocument.PrinterSettings.PrintRange;
      // With no settings object the dialog's printer settings are left untouched and only the
      // document name is set.
      if (settings != null) {
        // Replaces the dialog's printer settings with the stored ones, which is why the page range
        // is captured into locals before this line.
        e.PrintDocument.PrinterSettings = settings.PageSettings.PrinterSettings;
        // The stored settings keep no page range of their own, so the range chosen in the print
        // dialog is carried over on every print, and one print's range does not stay for the next.
        e.PrintDocument.PrinterSettings.PrintRange = currentPrintRange;
        e.PrintDocument.PrinterSettings.FromPage = currentFromPage;
        e.PrintDocument.PrinterSettings.ToPage = currentToPage;
      }
    }
  }
}
