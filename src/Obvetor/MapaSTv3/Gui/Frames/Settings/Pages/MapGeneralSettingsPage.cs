/*
 * Lets the user view and change the general map settings (units, resize and wheel-zoom modes,
 * feature search radius and limit, map tips, cache size and cache clear mode), along with the
 * workspace and cache folder paths. The enum lookups get their item lists in InitializeCore.
 * LoadSettingsCore copies values from MapSettings.General and from CoreFramework.UserConfig into
 * the editors, and SaveSettingsCore writes them back. The folder paths are handled apart from the
 * rest: a path is applied only when the edited text differs from the stored one, through
 * AssignWorkspaceDirs or AssignCacheDirs, which create the folders, log the change and report
 * success. The button handlers only change editor text, except two: save-as-global writes the
 * global config at once, and clear empties the tile cache. RefreshCacheUsed keeps the cache labels
 * current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.WinApi;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Validation;

using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Properties;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień mapy ogólnych.
    /// </summary>
    public class MapGeneralSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapGeneralSettingsPage()
            : this(null)
        {
            
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapGeneralSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // The designer controls must exist before the validation rules below are attached. The
            // save-as-global visibility is also set below and is evaluated only once, here.
            // Because && binds tighter than ||, a service user always sees the button, while an
            // administrator sees it only if the left Ctrl key is held while the page is
            // constructed.
            InitializeComponent();
            
            // Ustawienie walidacji dla pol, ścieżki
            var workspaceDirRule = new ConditionValidationRuleEx();
            // An empty workspace path is flagged with the error text. The editor hides its text
            // box, so its value comes only from the folder dialog or the restore buttons.
            workspaceDirRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
            workspaceDirRule.ErrorText = "Proszę wybrać ścieżkę";
            ValidationProvider.SetValidationRule(edtWorkspaceDirPath, workspaceDirRule);

            // The cache path gets the same non-blank rule as the workspace path.
            var cacheDirRule = new ConditionValidationRuleEx();
            cacheDirRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
            cacheDirRule.ErrorText = "Proszę wybrać ścieżkę";
            ValidationProvider.SetValidationRule(edtCacheDirPath, cacheDirRule);

            // Widoczność przycisków zapisania i przywracania statycznych ścieżek
            itmWorkspaceDirsSaveAsGlobal.Visibility =
                  CoreFramework.LoggedUser.IsServiceUser
                  || CoreFramework.LoggedUser.IsAdministrator && KeyboardApi.IsKeyDown(Keys.LControlKey) ? LayoutVisibility.Always : LayoutVisibility.Never;

        }

        #endregion

        #region Metody (protected)

        /// <summary>
        /// Zdarzenie wywoływane podczas inicjalizacji odpowiednich elementów
        /// okna danymi użytkownika.
        /// </summary>
        protected override void InitializeCore()
        {
            base.InitializeCore();
            
            // Each lookup gets an enum list whose items expose Name and Value, matching the
            // DisplayMember and ValueMember set in the designer. LoadSettingsCore and
            // RestoreDefaultsCore then pick items by assigning long values.
            cmbMapDistanceUnit.Properties.DataSource = EnumWrapper<Core.DistanceUnitEx>.GetListByEnum();
            cmbMapAreaUnit.Properties.DataSource = EnumWrapper<Core.AreaUnitEx>.GetListByEnum();
            
            cmbMapResizeMode.Properties.DataSource = EnumWrapper<MapResizeModeEx>.GetListByEnum();
            cmbMouseWheelZoomMode.Properties.DataSource = EnumWrapper<MapMouseWheelZoomMode>.GetListByEnum();

            cmbCacheClearMode.Properties.DataSource = EnumWrapper<CacheClearMode>.GetListByEnum();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();
            
            // Enum settings are cast to long so they match the lookup's Value member.
            // SaveSettingsCore reverses this with Convert.ToInt64 followed by a cast back to the
            // enum.
            cmbMapDistanceUnit.EditValue = (long)MapSettings.General.DistanceUnit;
            cmbMapAreaUnit.EditValue = (long)MapSettings.General.AreaUnit;

            cmbMapResizeMode.EditValue = (long)MapSettings.General.MapResizeMode;
            cmbMouseWheelZoomMode.EditValue = (long)MapSettings.General.MouseWheelZoomMode;
            
            // The spin editors are limited to 1..999 in the designer.
            spinNearestFeatureSearchRadius.EditValue = MapSettings.General.FeaturesSearchRadius;
            spinNearestFeatureSearchLimit.EditValue = MapSettings.General.FeaturesSearchLimit;

            chckUserTipsVisible.Checked = MapSettings.General.UserTipsVisible;

            // The paths are read from the user config, not from MapSettings. SaveSettingsCore
            // compares the editor text against these same config values to decide whether a path
            // changed.
            edtCacheDirPath.EditValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DirectoryPath;
            edtWorkspaceDirPath.EditValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DirectoryPath;
            
            cmbCacheClearMode.EditValue  = (long)MapSettings.General.CacheClearMode;
            trackCacheSize.Value     = MapSettings.General.CacheSizeMB;

            // Runs after the slider is set, so the limit label shows the loaded cache size rather
            // than the designer text.
            RefreshCacheUsed();
        }
        
        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // Convert.ToInt64 returns 0 for a null EditValue, so a lookup with nothing selected is
            // saved as the enum member with value 0.
            MapSettings.General.DistanceUnit = (DistanceUnitEx)Convert.ToInt64(cmbMapDistanceUnit.EditValue);
            MapSettings.General.AreaUnit = (AreaUnitEx)Convert.ToInt64(cmbMapAreaUnit.EditValue);

            MapSettings.General.MapResizeMode = (MapResizeModeEx)Convert.ToInt64(cmbMapResizeMode.EditValue);
            MapSettings.General.MouseWheelZoomMode = (MapMouseWheelZoomMode)Convert.ToInt64(cmbMouseWheelZoomMode.EditValue);

            // The spin EditValue is converted to int. The designer range keeps it within 1..999.
            MapSettings.General.FeaturesSearchRadius = Convert.ToInt32(spinNearestFeatureSearchRadius.EditValue);
            MapSettings.General.FeaturesSearchLimit = Convert.ToInt32(spinNearestFeatureSearchLimit.EditValue);

            MapSettings.General.UserTipsVisible = chckUserTipsVisible.Checked;

            MapSettings.General.CacheSizeMB = trackCacheSize.Value;
            MapSettings.General.CacheClearMode = (CacheClearMode)Convert.ToInt64(cmbCacheClearMode.EditValue);

            // This is an ordinary string comparison, so equal text skips folder creation and
            // saving entirely. On failure, AssignWorkspaceDirs has already put the config's
            // current path back into the editor, and the path entry is not saved in that branch.
            if (CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DirectoryPath != edtWorkspaceDirPath.Text)
            {
                if (AssignWorkspaceDirs())
                {
                    CoreFramework.UserConfig.WorkspacePathEntry.Save();
                }
                else
                {
                    GeoMessageBox.ShowInformation("Nie można utworzyć folderu roboczego w podanej lokalizacji.<BR>Ustawiono ścieżkę domyślną.");
                }
            }

            // This check is independent of the workspace check. When both paths change, the path
            // entry is saved twice.
            if (CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DirectoryPath != edtCacheDirPath.Text)
            {
                if (AssignCacheDirs())
                {
                    CoreFramework.UserConfig.WorkspacePathEntry.Save();
                }
                else
                {
                    GeoMessageBox.ShowInformation("Nie można utworzyć folderu buforowania w podanej lokalizacji.<BR>Ustawiono ścieżkę domyślną.");
                }
            }
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            // Defaults go into the editors only; MapSettings is untouched until SaveSettingsCore
            // runs. The two path editors and the cache-size slider keep their current values.
            base.RestoreDefaultsCore();
            
            cmbMapDistanceUnit.EditValue = 0L;
            cmbMapAreaUnit.EditValue = 1L;
            
            cmbMapResizeMode.EditValue = 3L;
            cmbMouseWheelZoomMode.EditValue = 1L;

            // Both defaults fall inside the spin editors' 1..999 range.
            spinNearestFeatureSearchRadius.EditValue = 20;
            spinNearestFeatureSearchLimit.EditValue = 10;
            
            chckUserTipsVisible.Checked = true;
            cmbCacheClearMode.EditValue = 0L;
        }
        
        #endregion

        #region Metody (private)

        /// <summary>
        /// Asks the user config to adopt the edited workspace path and create its folders. On
        /// failure, the editor is resynchronised with whatever path the config then holds and false
        /// is returned. On success, the user and the old and new paths are logged and true is
        /// returned. The user config entry is not saved here; callers decide that.
        /// </summary>
        private bool AssignWorkspaceDirs()
        {
            // The stored path is read before the assignment call so that the log line shows the
            // previous value.
            string originalValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DirectoryPath;
            string selectedValue =  edtWorkspaceDirPath.Text;

            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.AssignAndCreateDirectories(selectedValue))
            {
                edtWorkspaceDirPath.EditValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DirectoryPath;
                return false;
            }
            else
            {
                string format = "Zmiana ścieżki roboczej aplikacji przez użytkownika: {0}. Zmiana wartości: '{1}' => '{2}'";
                CoreFramework.Logger.Info(String.Format(format, CoreFramework.LoggedUser.ToString(), originalValue, selectedValue));
                return true;
            }
        }

        /// <summary>
        /// Works the same way as AssignWorkspaceDirs, but for the cache folder, using
        /// AssignAndCreateCacheDirectories.
        /// </summary>
        private bool AssignCacheDirs()
        {
            string originalValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DirectoryPath;
            string selectedValue = edtCacheDirPath.Text;

            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.AssignAndCreateCacheDirectories(selectedValue))
            {
                edtCacheDirPath.EditValue = CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DirectoryPath;
                return false;
            }
            else
            {
                string format = "Zmiana ścieżki buforowania aplikacji przez użytkownika: {0}. Zmiana wartości: '{1}' => '{2}'";
                CoreFramework.Logger.Info(String.Format(format, CoreFramework.LoggedUser.ToString(), originalValue, selectedValue));
                return true;
            }
        }

        /// <summary>
        /// Converts the tile cache Size from bytes to megabytes with one decimal and invariant
        /// culture, so 157286400 bytes shows as "150.0". The second label pairs the slider value
        /// with total memory rounded up to whole megabytes: 8589934592 bytes gives "8192", and with
        /// the slider at 250 the label reads "250 MB / 8192 MB".
        /// </summary>
        private void RefreshCacheUsed()
        {
            string cacheSize = ConvertHelper.ToString((double)CoreFramework.GeoBitmapTileCache.Size / (1024 * 1024), "0.0", CultureInfo.InvariantCulture);

            labCacheUsed.Text = String.Format("W użyciu: {0} MB", cacheSize);
            labCacheSize.Text = String.Format("{0} MB / {1} MB", trackCacheSize.Value, Math.Ceiling((double) (SystemApi.GetTotalMemorySize()) / (1024*1024)));
        }

        private void EdtWorkspaceDirPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Trailing backslashes are trimmed before the existence check, so "C:\Data\" is
            // checked as "C:\Data". An empty path fails Directory.Exists and the dialog opens at
            // its default location.
            var initDirPath  = edtWorkspaceDirPath.Text.TrimEnd('\\');
            var dialog       = new FolderBrowserDialog();
        
            // W przypadku istnienia folderu, ustawiamy jako pierwotną ścieżkę
            if (Directory.Exists(initDirPath)) dialog.SelectedPath = initDirPath;

            // Only OK changes the editor text; Cancel leaves it as it was. The config is updated
            // later, by SaveSettingsCore.
            if (dialog.ShowDialog() == DialogResult.OK) edtWorkspaceDirPath.Text = dialog.SelectedPath;
        }

        private void EdtCacheDirPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Mirrors the workspace folder picker, but for the cache path editor.
            var initDirPath = edtCacheDirPath.Text.TrimEnd('\\');
            var dialog = new FolderBrowserDialog();

            // W przypadku istnienia folderu, ustawiamy jako pierwotną ścieżkę
            if (Directory.Exists(initDirPath)) dialog.SelectedPath = initDirPath;

            if (dialog.ShowDialog() == DialogResult.OK) edtCacheDirPath.Text = dialog.SelectedPath;
        }
        #endregion

        private void BtnWorkspaceDirsRestoreGlobal_Click(object sender, EventArgs e)
        {
            // A null or empty global path leaves the editor unchanged and only shows a notice.
            if (String.IsNullOrEmpty(CoreFramework.GlobalConfig.WorkspacePathEntry.WorkspacePath))
            {
                GeoMessageBox.ShowInformation(@"Brak ustawionej ścieżki globalnej.");
                return;
            }
            // Only the editor text changes here; the path is applied when the settings are saved.
            edtWorkspaceDirPath.Text = CoreFramework.GlobalConfig.WorkspacePathEntry.WorkspacePath;
        }

        private void BtnWorkspaceDirsRestoreDefault_Click(object sender, EventArgs e)
        {
            // Takes the default path from the user config; it is applied on save like any other
            // edit.
            edtWorkspaceDirPath.Text = CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DefaultDirectoryPath;
        }

        private void BtnCacheDirsRestoreDefault_Click(object sender, EventArgs e)
        {
            // Takes the cache default path from the user config; it is applied on save.
            edtCacheDirPath.Text = CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DefaultDirectoryPath;
        }

        private void BtnWorkspaceDirsSaveAsGlobal_Click(object sender, EventArgs e)
        {
            // The edited workspace path is applied to the user config immediately, without saving
            // the user entry. After a successful call, DirectoryPath holds the new path, which is
            // copied to the global entry and saved. On failure, the global config is left
            // untouched.
            if (AssignWorkspaceDirs())
            {
                CoreFramework.GlobalConfig.WorkspacePathEntry.WorkspacePath = CoreFramework.UserConfig.WorkspacePathEntry.Config.WorkspaceDirectory.DirectoryPath;
                CoreFramework.GlobalConfig.WorkspacePathEntry.Save();
                GeoMessageBox.ShowInformation("Ścieżka globalna została zapisana.");
            }
            else
            {
                GeoMessageBox.ShowInformation("Nie można utworzyć folderu roboczego w podanej lokalizacji.<BR>Ustawiono ścieżkę domyślną.");
            }
        }

        private void TrackCacheSize_Properties_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the size label in step as the slider moves.
            RefreshCacheUsed();
        }

        private void BtnCacheClear_Click(object sender, EventArgs e)
        {
            // After the tiles are cleared, the labels are refreshed so the in-use figure shows the
            // reduced size.
            CoreFramework.GeoBitmapTileCache.ClearTiles();
            RefreshCacheUsed();
        }

        private void BtnCacheSave_Click(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container disposed in Dispose. InitializeComponent never assigns it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbMapDistanceUnit;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbMapAreaUnit;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbMapResizeMode;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbMouseWheelZoomMode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit chckUserTipsVisible;
        private DevExpress.XtraEditors.SpinEdit spinNearestFeatureSearchLimit;
        private DevExpress.XtraEditors.SpinEdit spinNearestFeatureSearchRadius;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton btnWorkspaceDirsSaveAsGlobal;
        private DevExpress.XtraEditors.ButtonEdit edtWorkspaceDirPath;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// Layout item holding the save-as-global button; the constructor sets its Visibility.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem itmWorkspaceDirsSaveAsGlobal;
        private DevExpress.XtraEditors.SimpleButton btnWorkspaceDirsRestoreDefault;
        private DevExpress.XtraEditors.SimpleButton btnWorkspaceDirsRestoreGlobal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Slider limited to 100..1024 in the designer; its value is stored as CacheSizeMB.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackCacheSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        /// <summary>
        /// Its text is replaced by RefreshCacheUsed with the slider value and total memory.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem labCacheSize;
        /// <summary>
        /// Its text is replaced by RefreshCacheUsed with the current tile cache usage.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem labCacheUsed;
        private DevExpress.XtraEditors.SimpleButton btnCacheClear;
        private System.Windows.Forms.FlowLayoutPanel pnlCache;
        private DevExpress.XtraEditors.SimpleButton btnCacheSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton btnCacheDirsRestoreDefault;
        private DevExpress.XtraEditors.ButtonEdit edtCacheDirPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbCacheClearMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose() and a container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers: path editor ButtonClick, the restore, save
        /// and clear Click events, and the slider's ValueChanged. It then places the controls in
        /// three groups: basic settings, folders and cache. Both path editors use HideTextEditor,
        /// so their text is set only by code.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTipCacheRestoreDefault = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem titleCacheRestoreDefault = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem itemCacheRestoreDefault = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipWorkspaceRestoreGlobal = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem titleWorkspaceRestoreGlobal = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem itemWorkspaceRestoreGlobal = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipWorkspaceRestoreDefault = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem titleWorkspaceRestoreDefault = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem itemWorkspaceRestoreDefault = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipWorkspaceSaveAsGlobal = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem titleWorkspaceSaveAsGlobal = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem itemWorkspaceSaveAsGlobal = new DevExpress.Utils.ToolTipItem();
            this.cmbMapDistanceUnit = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnCacheDirsRestoreDefault = new DevExpress.XtraEditors.SimpleButton();
            this.edtCacheDirPath = new DevExpress.XtraEditors.ButtonEdit();
            this.trackCacheSize = new DevExpress.XtraEditors.TrackBarControl();
            this.pnlCache = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCacheSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCacheClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkspaceDirsRestoreGlobal = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkspaceDirsRestoreDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkspaceDirsSaveAsGlobal = new DevExpress.XtraEditors.SimpleButton();
            this.edtWorkspaceDirPath = new DevExpress.XtraEditors.ButtonEdit();
            this.chckUserTipsVisible = new DevExpress.XtraEditors.CheckEdit();
            this.spinNearestFeatureSearchLimit = new DevExpress.XtraEditors.SpinEdit();
            this.cmbMouseWheelZoomMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.spinNearestFeatureSearchRadius = new DevExpress.XtraEditors.SpinEdit();
            this.cmbMapAreaUnit = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.cmbMapResizeMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmWorkspaceDirsSaveAsGlobal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labCacheSize = new DevExpress.XtraLayout.SimpleLabelItem();
            this.labCacheUsed = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbCacheClearMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapDistanceUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCacheDirPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCacheSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCacheSize.Properties)).BeginInit();
            this.pnlCache.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtWorkspaceDirPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckUserTipsVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNearestFeatureSearchLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMouseWheelZoomMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNearestFeatureSearchRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapAreaUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapResizeMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itmWorkspaceDirsSaveAsGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labCacheSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labCacheUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCacheClearMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMapDistanceUnit
            // 
            this.cmbMapDistanceUnit.Location = new System.Drawing.Point(204, 30);
            this.cmbMapDistanceUnit.Name = "cmbMapDistanceUnit";
            this.cmbMapDistanceUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMapDistanceUnit.Properties.DisplayMember = "Name";
            this.cmbMapDistanceUnit.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbMapDistanceUnit.Properties.NullText = "[wybierz wartość]";
            this.cmbMapDistanceUnit.Properties.ShowFooter = false;
            this.cmbMapDistanceUnit.Properties.ShowHeader = false;
            this.cmbMapDistanceUnit.Properties.ValueMember = "Value";
            this.cmbMapDistanceUnit.Size = new System.Drawing.Size(535, 20);
            this.cmbMapDistanceUnit.StyleController = this.layoutControl;
            this.cmbMapDistanceUnit.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbCacheClearMode);
            this.layoutControl.Controls.Add(this.btnCacheDirsRestoreDefault);
            this.layoutControl.Controls.Add(this.edtCacheDirPath);
            this.layoutControl.Controls.Add(this.trackCacheSize);
            this.layoutControl.Controls.Add(this.pnlCache);
            this.layoutControl.Controls.Add(this.btnWorkspaceDirsRestoreGlobal);
            this.layoutControl.Controls.Add(this.btnWorkspaceDirsRestoreDefault);
            this.layoutControl.Controls.Add(this.btnWorkspaceDirsSaveAsGlobal);
            this.layoutControl.Controls.Add(this.edtWorkspaceDirPath);
            this.layoutControl.Controls.Add(this.chckUserTipsVisible);
            this.layoutControl.Controls.Add(this.cmbMapDistanceUnit);
            this.layoutControl.Controls.Add(this.spinNearestFeatureSearchLimit);
            this.layoutControl.Controls.Add(this.cmbMouseWheelZoomMode);
            this.layoutControl.Controls.Add(this.spinNearestFeatureSearchRadius);
            this.layoutControl.Controls.Add(this.cmbMapAreaUnit);
            this.layoutControl.Controls.Add(this.cmbMapResizeMode);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1120, 181, 250, 350);
            this.layoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // btnCacheDirsRestoreDefault
            // 
            this.btnCacheDirsRestoreDefault.Image = Resources.DirectoryUser_16;
            this.btnCacheDirsRestoreDefault.Location = new System.Drawing.Point(707, 254);
            this.btnCacheDirsRestoreDefault.Name = "btnCacheDirsRestoreDefault";
            this.btnCacheDirsRestoreDefault.Size = new System.Drawing.Size(26, 22);
            this.btnCacheDirsRestoreDefault.StyleController = this.layoutControl;
            titleCacheRestoreDefault.Text = "Przywróć domyślny";
            itemCacheRestoreDefault.LeftIndent = 6;
            itemCacheRestoreDefault.Text = "Umożliwia przywrócenie domyślnej ścieżki folderu buforowania aplikacji.";
            superToolTipCacheRestoreDefault.Items.Add(titleCacheRestoreDefault);
            superToolTipCacheRestoreDefault.Items.Add(itemCacheRestoreDefault);
            this.btnCacheDirsRestoreDefault.SuperTip = superToolTipCacheRestoreDefault;
            this.btnCacheDirsRestoreDefault.TabIndex = 17;
            this.btnCacheDirsRestoreDefault.Click += new System.EventHandler(this.BtnCacheDirsRestoreDefault_Click);
            // 
            // edtCacheDirPath
            // 
            this.edtCacheDirPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCacheDirPath.Location = new System.Drawing.Point(204, 254);
            this.edtCacheDirPath.Name = "edtCacheDirPath";
            this.edtCacheDirPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCacheDirPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.edtCacheDirPath.Size = new System.Drawing.Size(499, 20);
            this.edtCacheDirPath.StyleController = this.layoutControl;
            this.edtCacheDirPath.TabIndex = 9;
            this.edtCacheDirPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EdtCacheDirPath_ButtonClick);
            // 
            // trackCacheSize
            // 
            this.trackCacheSize.EditValue = 100;
            this.trackCacheSize.Location = new System.Drawing.Point(204, 331);
            this.trackCacheSize.Name = "trackCacheSize";
            this.trackCacheSize.Properties.Maximum = 1024;
            this.trackCacheSize.Properties.Minimum = 100;
            this.trackCacheSize.Properties.ValueChanged += new System.EventHandler(this.TrackCacheSize_Properties_ValueChanged);
            this.trackCacheSize.Size = new System.Drawing.Size(455, 45);
            this.trackCacheSize.StyleController = this.layoutControl;
            this.trackCacheSize.TabIndex = 19;
            this.trackCacheSize.Value = 100;
            // 
            // pnlCache
            // 
            this.pnlCache.Controls.Add(this.btnCacheSave);
            this.pnlCache.Controls.Add(this.btnCacheClear);
            this.pnlCache.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlCache.Location = new System.Drawing.Point(661, 378);
            this.pnlCache.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCache.Name = "pnlCache";
            this.pnlCache.Size = new System.Drawing.Size(130, 30);
            this.pnlCache.TabIndex = 2;
            // 
            // btnCacheSave
            // 
            this.btnCacheSave.Image = Resources.Save_16;
            this.btnCacheSave.Location = new System.Drawing.Point(103, 3);
            this.btnCacheSave.Name = "btnCacheSave";
            this.btnCacheSave.Size = new System.Drawing.Size(24, 24);
            this.btnCacheSave.TabIndex = 2;
            this.btnCacheSave.Text = "Zrzut";
            this.btnCacheSave.Visible = false;
            this.btnCacheSave.Click += new System.EventHandler(this.BtnCacheSave_Click);
            // 
            // btnCacheClear
            // 
            this.btnCacheClear.Image = Resources.Remove_16;
            this.btnCacheClear.Location = new System.Drawing.Point(73, 3);
            this.btnCacheClear.Name = "btnCacheClear";
            this.btnCacheClear.Size = new System.Drawing.Size(24, 24);
            this.btnCacheClear.TabIndex = 20;
            this.btnCacheClear.Text = "Wyczyść";
            this.btnCacheClear.Click += new System.EventHandler(this.BtnCacheClear_Click);
            // 
            // btnWorkspaceDirsRestoreGlobal
            // 
            this.btnWorkspaceDirsRestoreGlobal.Image = Resources.DirectoryGlobal_16;
            this.btnWorkspaceDirsRestoreGlobal.Location = new System.Drawing.Point(737, 226);
            this.btnWorkspaceDirsRestoreGlobal.Name = "btnWorkspaceDirsRestoreGlobal";
            this.btnWorkspaceDirsRestoreGlobal.Size = new System.Drawing.Size(24, 24);
            this.btnWorkspaceDirsRestoreGlobal.StyleController = this.layoutControl;
            titleWorkspaceRestoreGlobal.Appearance.Options.UseImage = true;
            titleWorkspaceRestoreGlobal.Text = "Przywróć globalny";
            itemWorkspaceRestoreGlobal.LeftIndent = 6;
            itemWorkspaceRestoreGlobal.Text = "Umożliwia przywrócenie globalnej ścieżki folderu roboczego aplikacji.";
            superToolTipWorkspaceRestoreGlobal.Items.Add(titleWorkspaceRestoreGlobal);
            superToolTipWorkspaceRestoreGlobal.Items.Add(itemWorkspaceRestoreGlobal);
            this.btnWorkspaceDirsRestoreGlobal.SuperTip = superToolTipWorkspaceRestoreGlobal;
            this.btnWorkspaceDirsRestoreGlobal.TabIndex = 15;
            this.btnWorkspaceDirsRestoreGlobal.Click += new System.EventHandler(this.BtnWorkspaceDirsRestoreGlobal_Click);
            // 
            // btnWorkspaceDirsRestoreDefault
            // 
            this.btnWorkspaceDirsRestoreDefault.Image = Resources.DirectoryUser_16;
            this.btnWorkspaceDirsRestoreDefault.Location = new System.Drawing.Point(707, 226);
            this.btnWorkspaceDirsRestoreDefault.Name = "btnWorkspaceDirsRestoreDefault";
            this.btnWorkspaceDirsRestoreDefault.Size = new System.Drawing.Size(24, 24);
            this.btnWorkspaceDirsRestoreDefault.StyleController = this.layoutControl;
            titleWorkspaceRestoreDefault.Appearance.Options.UseImage = true;
            titleWorkspaceRestoreDefault.Text = "Przywróć domyślny";
            itemWorkspaceRestoreDefault.LeftIndent = 6;
            itemWorkspaceRestoreDefault.Text = "Umożliwia przywrócenie domyślnej ścieżki folderu roboczego aplikacji.";
            superToolTipWorkspaceRestoreDefault.Items.Add(titleWorkspaceRestoreDefault);
            superToolTipWorkspaceRestoreDefault.Items.Add(itemWorkspaceRestoreDefault);
            this.btnWorkspaceDirsRestoreDefault.SuperTip = superToolTipWorkspaceRestoreDefault;
            this.btnWorkspaceDirsRestoreDefault.TabIndex = 16;
            this.btnWorkspaceDirsRestoreDefault.Click += new System.EventHandler(this.BtnWorkspaceDirsRestoreDefault_Click);
            // 
            // btnWorkspaceDirsSaveAsGlobal
            // 
            this.btnWorkspaceDirsSaveAsGlobal.Image = Resources.Save_16;
            this.btnWorkspaceDirsSaveAsGlobal.Location = new System.Drawing.Point(765, 226);
            this.btnWorkspaceDirsSaveAsGlobal.Name = "btnWorkspaceDirsSaveAsGlobal";
            this.btnWorkspaceDirsSaveAsGlobal.Size = new System.Drawing.Size(24, 24);
            this.btnWorkspaceDirsSaveAsGlobal.StyleController = this.layoutControl;
            titleWorkspaceSaveAsGlobal.Appearance.Options.UseImage = true;
            titleWorkspaceSaveAsGlobal.Text = "Zapisz jako globalny";
            itemWorkspaceSaveAsGlobal.LeftIndent = 6;
            itemWorkspaceSaveAsGlobal.Text = "Umożliwia zapisanie aktualnie ustalonej ścieżki jako ścieżki globalnej.";
            superToolTipWorkspaceSaveAsGlobal.Items.Add(titleWorkspaceSaveAsGlobal);
            superToolTipWorkspaceSaveAsGlobal.Items.Add(itemWorkspaceSaveAsGlobal);
            this.btnWorkspaceDirsSaveAsGlobal.SuperTip = superToolTipWorkspaceSaveAsGlobal;
            this.btnWorkspaceDirsSaveAsGlobal.TabIndex = 17;
            this.btnWorkspaceDirsSaveAsGlobal.Click += new System.EventHandler(this.BtnWorkspaceDirsSaveAsGlobal_Click);
            // 
            // edtWorkspaceDirPath
            // 
            this.edtWorkspaceDirPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtWorkspaceDirPath.Location = new System.Drawing.Point(204, 226);
            this.edtWorkspaceDirPath.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.edtWorkspaceDirPath.Name = "edtWorkspaceDirPath";
            this.edtWorkspaceDirPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtWorkspaceDirPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.edtWorkspaceDirPath.Size = new System.Drawing.Size(499, 20);
            this.edtWorkspaceDirPath.StyleController = this.layoutControl;
            this.edtWorkspaceDirPath.TabIndex = 8;
            this.edtWorkspaceDirPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EdtWorkspaceDirPath_ButtonClick);
            // 
            // chckUserTipsVisible
            // 
            this.chckUserTipsVisible.Location = new System.Drawing.Point(11, 174);
            this.chckUserTipsVisible.Name = "chckUserTipsVisible";
            this.chckUserTipsVisible.Properties.Caption = "Wyświetlaj wskazówki na mapie";
            this.chckUserTipsVisible.Size = new System.Drawing.Size(728, 19);
            this.chckUserTipsVisible.StyleController = this.layoutControl;
            this.chckUserTipsVisible.TabIndex = 10;
            // 
            // spinNearestFeatureSearchLimit
            // 
            this.spinNearestFeatureSearchLimit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinNearestFeatureSearchLimit.Location = new System.Drawing.Point(204, 150);
            this.spinNearestFeatureSearchLimit.Name = "spinNearestFeatureSearchLimit";
            this.spinNearestFeatureSearchLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinNearestFeatureSearchLimit.Properties.IsFloatValue = false;
            this.spinNearestFeatureSearchLimit.Properties.Mask.EditMask = "N00";
            this.spinNearestFeatureSearchLimit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinNearestFeatureSearchLimit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinNearestFeatureSearchLimit.Size = new System.Drawing.Size(535, 20);
            this.spinNearestFeatureSearchLimit.StyleController = this.layoutControl;
            this.spinNearestFeatureSearchLimit.TabIndex = 9;
            // 
            // cmbMouseWheelZoomMode
            // 
            this.cmbMouseWheelZoomMode.Location = new System.Drawing.Point(204, 102);
            this.cmbMouseWheelZoomMode.Name = "cmbMouseWheelZoomMode";
            this.cmbMouseWheelZoomMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMouseWheelZoomMode.Properties.DisplayMember = "Name";
            this.cmbMouseWheelZoomMode.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbMouseWheelZoomMode.Properties.NullText = "[wybierz wartość]";
            this.cmbMouseWheelZoomMode.Properties.ShowFooter = false;
            this.cmbMouseWheelZoomMode.Properties.ShowHeader = false;
            this.cmbMouseWheelZoomMode.Properties.ValueMember = "Value";
            this.cmbMouseWheelZoomMode.Size = new System.Drawing.Size(535, 20);
            this.cmbMouseWheelZoomMode.StyleController = this.layoutControl;
            this.cmbMouseWheelZoomMode.TabIndex = 0;
            // 
            // spinNearestFeatureSearchRadius
            // 
            this.spinNearestFeatureSearchRadius.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinNearestFeatureSearchRadius.Location = new System.Drawing.Point(204, 126);
            this.spinNearestFeatureSearchRadius.Name = "spinNearestFeatureSearchRadius";
            this.spinNearestFeatureSearchRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinNearestFeatureSearchRadius.Properties.IsFloatValue = false;
            this.spinNearestFeatureSearchRadius.Properties.Mask.EditMask = "N00";
            this.spinNearestFeatureSearchRadius.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinNearestFeatureSearchRadius.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinNearestFeatureSearchRadius.Size = new System.Drawing.Size(535, 20);
            this.spinNearestFeatureSearchRadius.StyleController = this.layoutControl;
            this.spinNearestFeatureSearchRadius.TabIndex = 8;
            // 
            // cmbMapAreaUnit
            // 
            this.cmbMapAreaUnit.Location = new System.Drawing.Point(204, 54);
            this.cmbMapAreaUnit.Name = "cmbMapAreaUnit";
            this.cmbMapAreaUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMapAreaUnit.Properties.DisplayMember = "Name";
            this.cmbMapAreaUnit.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbMapAreaUnit.Properties.NullText = "[wybierz wartość]";
            this.cmbMapAreaUnit.Properties.ShowFooter = false;
            this.cmbMapAreaUnit.Properties.ShowHeader = false;
            this.cmbMapAreaUnit.Properties.ValueMember = "Value";
            this.cmbMapAreaUnit.Size = new System.Drawing.Size(535, 20);
            this.cmbMapAreaUnit.StyleController = this.layoutControl;
            this.cmbMapAreaUnit.TabIndex = 0;
            // 
            // cmbMapResizeMode
            // 
            this.cmbMapResizeMode.Location = new System.Drawing.Point(204, 78);
            this.cmbMapResizeMode.Name = "cmbMapResizeMode";
            this.cmbMapResizeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMapResizeMode.Properties.DisplayMember = "Name";
            this.cmbMapResizeMode.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbMapResizeMode.Properties.NullText = "[wybierz wartość]";
            this.cmbMapResizeMode.Properties.ShowFooter = false;
            this.cmbMapResizeMode.Properties.ShowHeader = false;
            this.cmbMapResizeMode.Properties.ValueMember = "Value";
            this.cmbMapResizeMode.Size = new System.Drawing.Size(535, 20);
            this.cmbMapResizeMode.StyleController = this.layoutControl;
            this.cmbMapResizeMode.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem4,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Podstawowe";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.simpleLabelItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(792, 196);
            this.layoutControlGroup2.Text = "Podstawowe";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbMapDistanceUnit;
            this.layoutControlItem1.CustomizationFormText = "Jednostka odległości";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem1.Text = "Jednostka odległości";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbMapAreaUnit;
            this.layoutControlItem2.CustomizationFormText = "Jednostka powierzchni";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem2.Text = "Jednostka powierzchni";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbMapResizeMode;
            this.layoutControlItem3.CustomizationFormText = "Tryb zmiany rozmiaru";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem3.Text = "Tryb zmiany rozmiaru";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbMouseWheelZoomMode;
            this.layoutControlItem4.CustomizationFormText = "Tryb pracy kółka myszy";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem4.Text = "Tryb pracy kółka myszy";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinNearestFeatureSearchRadius;
            this.layoutControlItem5.CustomizationFormText = "Promień wyszukiwania obiektów";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem5.Text = "Promień wyszukiwania obiektów";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinNearestFeatureSearchLimit;
            this.layoutControlItem6.CustomizationFormText = "Ogranicz ilość znalezionych obiektów do";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem6.Text = "Ogranicz ilość znalezionych obiektów do";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chckUserTipsVisible;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(732, 23);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = "[pikseli]";
            this.simpleLabelItem1.Location = new System.Drawing.Point(732, 96);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(50, 24);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(50, 24);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.ShowInCustomizationForm = false;
            this.simpleLabelItem1.Size = new System.Drawing.Size(50, 24);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "[pikseli]";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(732, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(50, 96);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(732, 120);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(50, 47);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Folder roboczy";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem10,
            this.itmWorkspaceDirsSaveAsGlobal,
            this.layoutControlItem9,
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 196);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(792, 105);
            this.layoutControlGroup3.Text = "Folder roboczy";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.edtWorkspaceDirPath;
            this.layoutControlItem8.CustomizationFormText = "Ścieżka folderu roboczego";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(696, 28);
            this.layoutControlItem8.Text = "Ścieżka folderu roboczego";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnWorkspaceDirsRestoreDefault;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(696, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(30, 28);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnWorkspaceDirsRestoreGlobal;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(726, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(28, 76);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // itmWorkspaceDirsSaveAsGlobal
            // 
            this.itmWorkspaceDirsSaveAsGlobal.Control = this.btnWorkspaceDirsSaveAsGlobal;
            this.itmWorkspaceDirsSaveAsGlobal.CustomizationFormText = "layoutControlItem9";
            this.itmWorkspaceDirsSaveAsGlobal.Location = new System.Drawing.Point(754, 0);
            this.itmWorkspaceDirsSaveAsGlobal.MaxSize = new System.Drawing.Size(28, 28);
            this.itmWorkspaceDirsSaveAsGlobal.MinSize = new System.Drawing.Size(28, 28);
            this.itmWorkspaceDirsSaveAsGlobal.Name = "itmWorkspaceDirsSaveAsGlobal";
            this.itmWorkspaceDirsSaveAsGlobal.Size = new System.Drawing.Size(28, 76);
            this.itmWorkspaceDirsSaveAsGlobal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itmWorkspaceDirsSaveAsGlobal.Text = "itmWorkspaceDirsSaveAsGlobal";
            this.itmWorkspaceDirsSaveAsGlobal.TextSize = new System.Drawing.Size(0, 0);
            this.itmWorkspaceDirsSaveAsGlobal.TextToControlDistance = 0;
            this.itmWorkspaceDirsSaveAsGlobal.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.edtCacheDirPath;
            this.layoutControlItem9.CustomizationFormText = "Ścieżka folderu buforowania";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem9.Text = "Ścieżka folderu buforowania";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnCacheDirsRestoreDefault;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(696, 28);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(30, 48);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 409);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(792, 33);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Bufor";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.labCacheSize,
            this.labCacheUsed,
            this.layoutControlItem13});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 301);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(792, 108);
            this.layoutControlGroup4.Text = "Bufor";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.trackCacheSize;
            this.layoutControlItem12.CustomizationFormText = "Rozmiar bufora w pamięci";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(652, 79);
            this.layoutControlItem12.Text = "Rozmiar bufora w pamięci";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(190, 13);
            // 
            // labCacheSize
            // 
            this.labCacheSize.AllowHotTrack = false;
            this.labCacheSize.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labCacheSize.AppearanceItemCaption.Options.UseFont = true;
            this.labCacheSize.AppearanceItemCaption.Options.UseTextOptions = true;
            this.labCacheSize.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labCacheSize.CustomizationFormText = "LabCacheSize";
            this.labCacheSize.Location = new System.Drawing.Point(652, 0);
            this.labCacheSize.MaxSize = new System.Drawing.Size(130, 25);
            this.labCacheSize.MinSize = new System.Drawing.Size(130, 25);
            this.labCacheSize.Name = "labCacheSize";
            this.labCacheSize.Size = new System.Drawing.Size(130, 25);
            this.labCacheSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labCacheSize.Text = "250 MB";
            this.labCacheSize.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.labCacheSize.TextSize = new System.Drawing.Size(50, 20);
            // 
            // labCacheUsed
            // 
            this.labCacheUsed.AllowHotTrack = false;
            this.labCacheUsed.AppearanceItemCaption.Options.UseTextOptions = true;
            this.labCacheUsed.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labCacheUsed.CustomizationFormText = "LabCacheSizeMB";
            this.labCacheUsed.Location = new System.Drawing.Point(652, 25);
            this.labCacheUsed.MaxSize = new System.Drawing.Size(80, 24);
            this.labCacheUsed.MinSize = new System.Drawing.Size(80, 24);
            this.labCacheUsed.Name = "labCacheUsed";
            this.labCacheUsed.Size = new System.Drawing.Size(130, 24);
            this.labCacheUsed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labCacheUsed.Text = "W użyciu: 100 MB";
            this.labCacheUsed.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.labCacheUsed.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.pnlCache;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(652, 49);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(104, 30);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem13.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // cmbCacheClearMode
            // 
            this.cmbCacheClearMode.Location = new System.Drawing.Point(204, 278);
            this.cmbCacheClearMode.Name = "cmbCacheClearMode";
            this.cmbCacheClearMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCacheClearMode.Properties.DisplayMember = "Name";
            this.cmbCacheClearMode.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbCacheClearMode.Properties.NullText = "[wybierz wartość]";
            this.cmbCacheClearMode.Properties.ShowFooter = false;
            this.cmbCacheClearMode.Properties.ShowHeader = false;
            this.cmbCacheClearMode.Properties.ValueMember = "Value";
            this.cmbCacheClearMode.Size = new System.Drawing.Size(499, 20);
            this.cmbCacheClearMode.StyleController = this.layoutControl;
            this.cmbCacheClearMode.TabIndex = 2;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cmbCacheClearMode;
            this.layoutControlItem15.CustomizationFormText = "Opróżniaj bufor";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem15.Text = "Opróżniaj bufor";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapGeneralSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapGeneralSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapDistanceUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtCacheDirPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCacheSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCacheSize)).EndInit();
            this.pnlCache.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtWorkspaceDirPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckUserTipsVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNearestFeatureSearchLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMouseWheelZoomMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNearestFeatureSearchRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapAreaUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMapResizeMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itmWorkspaceDirsSaveAsGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labCacheSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labCacheUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCacheClearMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
