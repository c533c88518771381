using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Gui.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
  /// <summary>
  /// Klasa bazowa dla managerów obsługujących listy elementów.
  /// </summary>
  public class ManagerFrame : GeoToolFrame
  {
    #region [ POLA PRYWATNE ]

    /// <summary>
    /// Pole wskazujące, czy w bieżącym oknie nastąpiły zmiany.
    /// </summary>
    private bool isModified;

    /// <summary>
    /// Grid z wyświetlaną listą.
    /// </summary>
    private GridControl gridControl;

    #endregion

    #region [ AKCESORIA DESIGNERA ]

    private IContainer components;
    private BarManager barManager;
    private PopupMenu auxMenuBarItems;
    private BarButtonItem btnAdd;
    private BarButtonItem btnEdit;
    private BarButtonItem btnRemove;
    private BarButtonItem btnRemoveAll;
    private BarButtonItem btnPersist;
    private BarButtonItem btnWriteToFile;
    private BarButtonItem btnReadFromFile;

    #endregion

    #region [ KONSTRUKTORY ]

    /// <summary>
    /// Konstruktor klasy <see cref="ManagerFrame"/>.
    /// </summary>
    public ManagerFrame()
    {
      this.InitializeComponent();
      // Exposes the popup's button links, with their group separators, in the host's menu bar. It
      // must run after InitializeComponent, which fills LinksPersistInfo.
      this.AppendLinks(GeoToolFrameLinkContainer.MenuBar, (from barLinkInfo in auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>() select barLinkInfo));
    }

    #endregion

    #region [ EVENTY ]

    /// <summary>
    ///  Zdarzenie wywoływane przed zapisaniem konfiguracji.
    /// </summary>
    public event EventHandler ConfigPersisting;

    /// <summary>
    /// Zdarzenie wywoływane po zapisaniu konfiguracji.
    /// </summary>
    public event EventHandler ConfigPersisted;

    #endregion

    #region [ WŁAŚCIWOŚCI CHRONIONE ]

    /// <summary>
    /// Pobiera lub ustawia formatkę z listą danych.
    /// </summary>
    protected GridControl GridControl
    {
      get
      {
        return gridControl;
      }
      set
      {
        // Detaches the handler from the previous grid so a replaced grid no longer triggers
        // editing and no handler is attached twice. Assigning null just detaches.
        if (gridControl != value)
        {
          if (gridControl != null)
            gridControl.DoubleClick -= GridControl_DoubleClick;
          gridControl = value;
          if (gridControl != null)
            gridControl.DoubleClick += GridControl_DoubleClick;
        }
      }
    }

    /// <summary>
    /// Pobiera przycisk dodawania nowego elementu.
    /// </summary>
    protected BarButtonItem BtnAdd
    {
      get
      {
        return btnAdd;
      }
    }

    /// <summary>
    /// Pobiera przycisk edytowania elementu.
    /// </summary>
    protected BarButtonItem BtnEdit
    {
      get
      {
        return btnEdit;
      }
    }

    /// <summary>
    /// Pobiera przycisk usuwania elementu.
    /// </summary>
    protected BarButtonItem BtnRemove
    {
      get
      {
        return btnRemove;
      }
    }

    /// <summary>
    /// Pobiera przycisk usuwania wszystkich elementów.
    /// </summary>
    protected BarButtonItem BtnRemoveAll
    {
      get
      {
        return btnRemoveAll;
      }
    }

    /// <summary>
    /// Pobiera przycisk zapisywania konfiguracji dla aplikacji.
    /// </summary>
    protected BarButtonItem BtnPersist
    {
      get
      {
        return btnPersist;
      }
    }

    /// <summary>
    /// Pobiera przycisk zapisywania konfiguracji do pliku.
    /// </summary>
    protected BarButtonItem BtnWriteToFile
    {
      get
      {
        return btnWriteToFile;
      }
    }

    /// <summary>
    /// Pobiera przycisk wczytywania konfiguracji z pliku.
    /// </summary>
    protected BarButtonItem BtnReadFromFile
    {
      get
      {
        return btnReadFromFile;
      }
    }

    /// <summary>
    /// Pobiera lub ustawia informację, czy w ramce nastąpiły zmiany.
    /// </summary>
    protected bool IsModified
    {
      get
      {
        return isModified;
      }
      set
      {
        isModified = value;
      }
    }

    #endregion

    #region [ METODY CHRONIONE ]

    /// <summary>
    /// Dodaje nowy element do listy.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli dodanie elementu odbyło się pomyślnie.</returns>
    protected virtual bool AddElement()
    {
      // Derived classes must override this. The click and double-click handlers do not catch this
      // exception.
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    /// <summary>
    /// Edytuje istniejący element.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli edytowanie elementu odbyło się pomyślnie.</returns>
    protected virtual bool EditElement()
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    /// <summary>
    /// Usuwa bieżący element.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli usuwanie elementu odbyło się pomyślnie.</returns>
    protected virtual bool RemoveElement()
    {
      // Requires MainView to be a ColumnView and DataSource to be an IList. Otherwise the "as"
      // cast yields null and a NullReferenceException follows. With no focused row, nothing
      // changes and false is returned.
      var elementToBeRemoved = (gridControl.MainView as ColumnView).GetFocusedRow();
      if (elementToBeRemoved != null)
      {
        (gridControl.DataSource as IList).Remove(elementToBeRemoved);
        gridControl.RefreshDataSource();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Usuwa wszystkie elementy listy.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli usuwanie wszystkich elementów odbyło się pomyślnie.</returns>
    protected virtual bool RemoveAllElements()
    {
      // Same IList precondition as RemoveElement. An empty list returns false, so clearing it does
      // not mark the frame as modified.
      var list = (gridControl.DataSource as IList);
      if (list.Count > 0)
      {
        list.Clear();
        gridControl.RefreshDataSource();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Przywraca domyślną listę elementów.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli przywracanie domyślnej listy odbyło się pomyślnie.</returns>
    protected virtual bool RestoreDefaultElements()
    {
      // The base frame has no defaults, so restoring reports no change.
      return false;
    }

    /// <summary>
    /// Przywraca domyślną konfigurację obsługiwaną przez ramkę.
    /// </summary>
    protected override void RestoreDefaults()
    {
      // Uses |= so that a default restore that returns false never clears changes made earlier.
      isModified |= this.RestoreDefaultElements();
    }

    #endregion

    #region [ METODY PUBLICZNE ]

    /// <summary>
    /// Zapisuje obsługiwaną przez ramę konfigurację.
    /// </summary>
    public void PersistConfig()
    {
      try
      {
        this.OnConfigPersisting(EventArgs.Empty);
        // A save that returns false leaves the frame marked as modified, and a successful one
        // clears the flag. If ConfigPersisting or PersistConfigCore throws, IsModified keeps its
        // old value and ConfigPersisted is not raised.
        isModified = this.PersistConfigCore() == false;
        this.OnConfigPersisted(EventArgs.Empty);
      }
      catch (Exception ex)
      {
        CoreFramework.Logger.Error(ex);
        // The exception is logged and only a generic message is shown to the user.
        GeoMessageBox.ShowError("Zapis nie powiódł się.");
      }
    }

    /// <summary>
    /// Zapisuje istniejącą konfigurację ramy.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli zapis konfiguracji odbył się pomyślnie.</returns>
    protected virtual bool PersistConfigCore()
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    /// <summary>
    /// Zapisuje bieżącą konfigurację do pliku.
    /// </summary>
    public void WriteToFile()
    {
      try
      {
        // Exporting to a file does not count as persisting, so IsModified is left unchanged here.
        this.WriteToFileCore();
      }
      catch (System.Exception ex)
      {
        CoreFramework.Logger.Error(ex);
        GeoMessageBox.ShowError("Zapis danych do pliku zakończył się niepowodzeniem.");
      }
    }

    /// <summary>
    /// Zapisuje bieżącą konfigurację do pliku.
    /// </summary>
    protected virtual void WriteToFileCore()
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    /// <summary>
    /// Wczytuje konfigurację z pliku.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli wczytanie plików odbyło się pomyślnie.</returns>
    public bool ReadFromFile()
    {
      try
      {
        var result = this.ReadFromFileCore();
        if (result)
        {
          // The grid is refreshed only when the read reports success. A failed read leaves the
          // displayed list as it was.
          gridControl.RefreshDataSource();
        }
        return result;
      }
      catch (System.Exception ex)
      {
        CoreFramework.Logger.Error(ex);
        GeoMessageBox.ShowError("Wczytywanie danych z pliku zakończyło się niepowodzeniem.");
        // Returning false on an exception keeps BtnReadFromFile_ItemClick from marking the frame
        // as modified.
        return false;
      }
    }

    /// <summary>
    /// Wczytuje konfigurację z pliku.
    /// </summary>
    /// <returns>Zwraca <c>true</c>, jeżeli wczytanie plików odbyło się pomyślnie.</returns>
    protected virtual bool ReadFromFileCore()
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    /// <summary>
    /// Przywraca oryginalny rozmiar ramki.
    /// </summary>
    protected override void RestoreDefaultSize()
    {
      // This default differs from the 400x250 size set in InitializeComponent.
      base.Size = new Size(500, 300);
    }

    /// <summary>
    /// Wykonuje czynności przed zamknięciem formy nadrzędnej.
    /// </summary>
    /// <param name="sender">Obiekt inicjujący zdarzenie.</param>
    /// <param name="e">Parametry zdarzenia.</param>
    protected override void OnParentFormClosing(object sender, FormClosingEventArgs e)
    {
      base.OnParentFormClosing(sender, e);
      // The base handler runs first, and the question is asked only when there are unsaved
      // changes. e.Cancel is not touched here, so the form still closes after a failed save; the
      // error message is the only feedback.
      if (isModified &&
          GeoMessageBox.ShowQuestion("Wykryto modyfikacje, zapisać zmiany trwale?") == System.Windows.Forms.DialogResult.Yes)
      {
        this.PersistConfig();
      }
    }

    /// <summary>
    /// Wywołuje zdarzenie <see cref="ConfigPersisting"/>.
    /// </summary>
    /// <param name="args">Parametry zdarzenia.</param>
    protected virtual void OnConfigPersisting(EventArgs args)
    {
      // Raises ConfigPersisting before PersistConfigCore, so subscribers can prepare data before
      // it is saved.
      if (ConfigPersisting != null)
      {
        ConfigPersisting.Invoke(this, args);
      }
    }

    /// <summary>
    /// Wywołuje zdarzenie <see cref="ConfigPersisted"/>.
    /// </summary>
    /// <param name="args">Parametry zdarzenia.</param>
    protected virtual void OnConfigPersisted(EventArgs args)
    {
      // Raised only after PersistConfigCore returns without throwing, including when it returns
      // false.
      if (ConfigPersisted != null)
      {
        ConfigPersisted.Invoke(this, args);
      }
    }

    #endregion

    #region [ DELEGACJE ]

    private void BtnAddElement_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Each action only sets the flag, never clears it. Only PersistConfig can reset IsModified
      // to false.
      isModified |= this.AddElement();
    }

    private void BtnEditElement_ItemClick(object sender, ItemClickEventArgs e)
    {
      isModified |= this.EditElement();
    }

    private void BtnRemoveElement_ItemClick(object sender, ItemClickEventArgs e)
    {
      isModified |= this.RemoveElement();
    }
    private void BtnRemoveAll_ItemClick(object sender, ItemClickEventArgs e)
    {
      isModified |= this.RemoveAllElements();
    }

    private void BtnPersist_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.PersistConfig();
    }

    private void BtnWriteToFile_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.WriteToFile();
    }

    private void BtnReadFromFile_ItemClick(object sender, ItemClickEventArgs e)
    {
      isModified |= this.ReadFromFile();
    }

    private void GridControl_DoubleClick(object sender, EventArgs e)
    {
      // A double-click on the grid behaves like the Edit button.
      isModified |= this.EditElement();
    }

    #endregion

    #region [ AKCESORIA DESIGNERA ]

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components owns barManager and auxMenuBarItems, so disposing it releases both.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.barManager = new BarManager(this.components);
      this.btnAdd = new BarButtonItem();
      this.btnEdit = new BarButtonItem();
      this.btnRemove = new BarButtonItem();
      this.btnRemoveAll = new BarButtonItem();
      this.btnPersist = new BarButtonItem();
      this.btnWriteToFile = new BarButtonItem();
      this.btnReadFromFile = new BarButtonItem();
      this.auxMenuBarItems = new PopupMenu(this.components);
      ((ISupportInitialize)this.pnlContainer).BeginInit();
      ((ISupportInitialize)(this.barManager)).BeginInit();
      ((ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlContainer
      // 
      this.pnlContainer.Size = new System.Drawing.Size(400, 199);
      // 
      // barManager
      // 
      this.barManager.DockingEnabled = false;
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new BarItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnRemove,
            this.btnRemoveAll,
            this.btnPersist,
            this.btnWriteToFile,
            this.btnReadFromFile});
      this.barManager.MaxItemId = 7;
      // 
      // btnAdd
      // 
      this.btnAdd.Caption = "Dodaj";
      this.btnAdd.Glyph = Resources.Add_16;
      this.btnAdd.Hint = "Dodaj element";
      this.btnAdd.Id = 0;
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.ItemClick += new ItemClickEventHandler(this.BtnAddElement_ItemClick);
      // 
      // btnEdit
      // 
      this.btnEdit.Caption = "Edytuj";
      this.btnEdit.Glyph = Resources.Edit_16;
      this.btnEdit.Hint = "Edytuj element";
      this.btnEdit.Id = 1;
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.ItemClick += new ItemClickEventHandler(this.BtnEditElement_ItemClick);
      // 
      // btnRemove
      // 
      this.btnRemove.Caption = "Usuń";
      this.btnRemove.Glyph = Resources.Remove_16;
      this.btnRemove.Hint = "Usuń element";
      this.btnRemove.Id = 2;
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.ItemClick += new ItemClickEventHandler(this.BtnRemoveElement_ItemClick);
      // 
      // btnRemoveAll
      // 
      this.btnRemoveAll.Caption = "Usuń wszystkie";
      this.btnRemoveAll.Glyph = Resources.RemoveMany_16;
      this.btnRemoveAll.Hint = "Usuń wszystkie elementy";
      this.btnRemoveAll.Id = 3;
      this.btnRemoveAll.Name = "btnRemoveAll";
      this.btnRemoveAll.ItemClick += new ItemClickEventHandler(this.BtnRemoveAll_ItemClick);
      // 
      // btnPersist
      // 
      this.btnPersist.Caption = "Zapisz";
      this.btnPersist.Glyph = Resources.Save_16;
      this.btnPersist.Hint = "Zapisz konfigurację";
      this.btnPersist.Id = 4;
      this.btnPersist.Name = "btnPersist";
      this.btnPersist.ItemClick += new ItemClickEventHandler(this.BtnPersist_ItemClick);
      // 
      // btnWriteToFile
      // 
      this.btnWriteToFile.Caption = "Zapisz do pliku";
      this.btnWriteToFile.Glyph = Resources.Export_16;
      this.btnWriteToFile.Hint = "Zapisz konfigurację do pliku";
      this.btnWriteToFile.Id = 5;
      this.btnWriteToFile.Name = "btnWriteToFile";
      this.btnWriteToFile.ItemClick += new ItemClickEventHandler(this.BtnWriteToFile_ItemClick);
      // 
      // btnReadFromFile
      // 
      this.btnReadFromFile.Caption = "Wczytaj z pliku";
      this.btnReadFromFile.Glyph = Resources.Import_16;
      this.btnReadFromFile.Hint = "Wczytaj konfigurację z pliku";
      this.btnReadFromFile.Id = 6;
      this.btnReadFromFile.Name = "btnReadFromFile";
      this.btnReadFromFile.ItemClick += new ItemClickEventHandler(this.BtnReadFromFile_ItemClick);
      // 
      // auxMenuBarItems
      // 
      this.auxMenuBarItems.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btnAdd, true),
            new LinkPersistInfo(this.btnEdit),
            new LinkPersistInfo(this.btnRemove),
            new LinkPersistInfo(this.btnRemoveAll),
            new LinkPersistInfo(this.btnPersist),
            new LinkPersistInfo(this.btnWriteToFile, true),
            new LinkPersistInfo(this.btnReadFromFile)});
      this.auxMenuBarItems.Manager = this.barManager;
      this.auxMenuBarItems.Name = "auxMenuBarItems";
      // 
      // btnOkSettings
      // 
      this.BtnOkSettings.TabIndex = 99;
      this.BtnOkSettings.Text = "Ok";
      this.BtnOkSettings.Visible = false;
      // 
      // btnCancelSettings
      // 
      this.BtnCancelSettings.TabIndex = 100;
      this.BtnCancelSettings.Text = "Anuluj";
      this.BtnCancelSettings.Visible = false;
      this.ButtonsPanelSettings.Visible = false;
      // 
      // ManagerFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ManagerFrame";
      this.Size = new System.Drawing.Size(400, 250);
      ((ISupportInitialize)this.pnlContainer).EndInit();
      ((ISupportInitialize)(this.barManager)).EndInit();
      ((ISupportInitialize)(this.auxMenuBarItems)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
