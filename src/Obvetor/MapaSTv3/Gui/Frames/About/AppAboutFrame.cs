/*
 * Shows an about window inside a parent form: a fixed upper area with a logo, contact links and
 * three buttons, and a lower tab control that can be folded away, whose grids list parameters,
 * modules and logged-in users. The constructor links each tab page to its list and grid through a
 * tag object and binds each grid to its list once, so new data must go into those same list
 * instances. When the parent form is shown, or another tab is selected, the frame raises
 * ReloadDetailsRequest with that tab's kind and then refreshes the grid. The height of the detail
 * section is taken from resizes, written to the frame state and used again the next time the
 * section is opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Properties;
using DevExpress.XtraTab;

namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    public class AppAboutFrame : GeoFrame
    {
        /// <summary>
        /// These three lists are bound as grid data sources in the constructor and never
        /// reassigned, so the bindings stay valid for the life of the frame.
        /// </summary>
        private List<ParameterGridRow> parameters = new List<ParameterGridRow>();
        private List<ModuleGridRow> modules = new List<ModuleGridRow>();
        private List<UserGridRow> users = new List<UserGridRow>();

        /// <summary>
        /// True while the lower detail panel is shown; BtnDetails_Click flips it through
        /// SetDetailsVisibitity.
        /// </summary>
        private bool detailsVisible;
        /// <summary>
        /// Height in pixels of the detail section below the upper panel; 0 means no height is known
        /// yet, and expanding then falls back to 150.
        /// </summary>
        private int detailsHeight;
        /// <summary>
        /// Set while SetDetailsVisibitity resizes the parent, so OnSizeChanged does not overwrite
        /// detailsHeight with the sizes the frame passes through on the way.
        /// </summary>
        private bool suppressSizeChanged;

        public AppAboutFrame()
        {
            InitializeComponent();

            // kojarzenie kart danych szczegółowych z danymi w formatce
            tabParameters.Tag = new DetailsTabTag()
                                {
                                    DetailsKind = AppDetailsKind.Parameters,
                                    Details = parameters,
                                    Grid = gridParameters
                                };
            tabModules.Tag = new DetailsTabTag()
                             {
                                 DetailsKind = AppDetailsKind.Modules,
                                 Details = modules,
                                 Grid = gridModules
                             };
            tabUsers.Tag = new DetailsTabTag()
                           {
                               DetailsKind = AppDetailsKind.Users, 
                               Details = users,
                               Grid = gridUsers
                           };

            // pozostawienie referencji do danych w gridach
            foreach (XtraTabPage tabPage in tabCtrlDetails.TabPages)
            {
                // Every page in tabCtrlDetails needs a DetailsTabTag from the lines above, because
                // the result of the cast is used without a null check.
                var tag = tabPage.Tag as DetailsTabTag;
                // The grid keeps a reference to the list, so later changes to the list appear
                // after RefreshDataSource in ReloadDetails.
                tag.Grid.DataSource = tag.Details;
            }
        }

        # region Zdarzenia

        /// <summary>
        /// A handler is expected to fill the matching list before it returns, because ReloadDetails
        /// refreshes the grid right after raising the event.
        /// </summary>
        public event AppDetailsReloadEventHandler ReloadDetailsRequest;

        # endregion Zdarzenia

        # region Właściwości

        public List<ParameterGridRow> Parameters
        {
            get { return parameters; }
        }

        public List<ModuleGridRow> Modules
        {
            get { return modules; }
        }

        public List<UserGridRow> Users
        {
            get { return users; }
        }

        /// <summary>
        /// The designer starts this page hidden, so the users tab appears only when a caller sets
        /// this to true.
        /// </summary>
        public bool TabUsersVisible
        {
            get { return tabUsers.PageVisible; }
            set { tabUsers.PageVisible = value; }
        }

        # endregion Właściwości

        # region Metody wirtualne (chronione)

        protected override Type GetFrameStateType()
        {
            return typeof(AppAboutFrameState);
        }

        /// <summary>
        /// The cast relies on the state object being the type that GetFrameStateType returns.
        /// </summary>
        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            base.WriteStateObject(stateObject);

            (stateObject as AppAboutFrameState).DetailsHeight = detailsHeight;
        }

        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);

            var state = stateObject as AppAboutFrameState;
            // The restored height is used at the next expand; a stored 0 again falls back to 150.
            detailsHeight = state.DetailsHeight;
        }

        # endregion Meoty wirtualne (chronione)

        # region Metody niewirtualne (chronione)

        /// <summary>
        /// Opening sets the parent client height to the upper panel height plus detailsHeight: with
        /// Panel1 at 300 and detailsHeight 0 that gives 450, and with detailsHeight 200 it gives
        /// 500. Closing first stores the current detail height (client height minus Panel1 height),
        /// then shrinks the parent to the upper panel alone. ParentForm must already be set.
        /// </summary>
        protected void SetDetailsVisibitity(bool detailsVisible)
        {
            this.detailsVisible = detailsVisible;
            // Both branches resize the parent, which can trigger OnSizeChanged; the flag keeps
            // detailsHeight as set here.
            suppressSizeChanged = true;

            if (detailsVisible)
            {
                btnDetails.Text = "Szczegóły <<";

                // odpowiednie wymiary okna nadrzędnego
                var parentHeight = pnlSplitterMain.Panel1.Height + (detailsHeight == 0 ? 150 : detailsHeight);
                ParentForm.ClientSize = new System.Drawing.Size(ParentForm.ClientSize.Width, parentHeight);
                pnlSplitterMain.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
            else
            {
                btnDetails.Text = "Szczegóły >>";

                // odczytywanie z okna nadrzędnego obecnej wysokości sekcji szczegółów i ewentualne zapisanie w stanie
                detailsHeight = ParentForm.ClientSize.Height - pnlSplitterMain.Panel1.Height;
                // odpowiednie wymiary okna nadrzędnego
                ParentForm.ClientSize = new System.Drawing.Size(ParentForm.ClientSize.Width, pnlSplitterMain.Panel1.Height);
                pnlSplitterMain.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            }

            // From here on, manual resizes by the user update detailsHeight again.
            suppressSizeChanged = false;
        }

        # endregion Metody niewirtualne (chronione)

        # region Zdarzenia rodzica

        /// <summary>
        /// Folds the details away first, then loads data for the tab selected at start, which the
        /// designer sets to Parameters.
        /// </summary>
        protected override void OnParentFormShown(object sender, EventArgs e)
        {
            base.OnParentFormShown(sender, e);

            // ukrycie sekcji szczegółów
            SetDetailsVisibitity(false);
            // pobranie szczegółowych danych do wyświetlenia
            ReloadDetails();
        }

        /// <summary>
        /// Uses the frame's own Height: a frame 450 high with a 300-high Panel1 stores 150. The
        /// null check skips size notifications that arrive before the splitter exists.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // odczytanie wysokości okna panelu szczegółów - wyliczane jest z podstawienia wysokości okna nadrzędnego
            // odjęcie wysokości panelu aplikacji
            if (pnlSplitterMain != null && suppressSizeChanged == false)
            {
                detailsHeight = Height - pnlSplitterMain.Panel1.Height;
            }
        }

        # endregion Zdarzenia rodzica

        # region Metody wirtualne 

        /// <summary>
        /// With no subscriber nothing is loaded, and the grid just redraws the unchanged list.
        /// </summary>
        protected virtual void OnReloadDetailsRequest(AppDetailsReloadEventArgs args)
        {
            if (ReloadDetailsRequest != null)
                ReloadDetailsRequest(this, args);
        }

        # endregion Metody wirtualne 

        # region Metody prywatne

        private void ReloadDetails()
        {
            var tabPage = tabCtrlDetails.SelectedTabPage;
            // The tag tells which data kind to request and which grid to refresh, with no per-tab
            // branching.
            var tag = tabPage.Tag as DetailsTabTag;

            OnReloadDetailsRequest(new AppDetailsReloadEventArgs(tag.DetailsKind));
            // Runs after the event so the grid shows rows the handler has just put into the list.
            tag.Grid.RefreshDataSource();
        }

        # endregion Metody prywatne

        # region Zdarzenia kontrolek

        /// <summary>
        /// Reads the log file from a log subfolder of the per-user local application data folder
        /// and shows it in a memo dialog, or a message when the file does not exist.
        /// </summary>
        private void BtnShowLog_Click(object sender, EventArgs e)
        {
            // pobranie logowanych informacji i wyświetlenie ich w oknie dialogowym
            string path = System.Windows.Forms.Application.LocalUserAppDataPath + @"\log\" + "aktualny_obvetor.log";
            if (File.Exists(path))
            {
                // odczytanie zawartości pliku logu
                string content = null;
                // Line endings are normalized in two passes: CRLF becomes LF, then every LF
                // becomes CRLF, so a mixed text such as a CRLF b LF c comes out as a CRLF b CRLF c
                // with no doubled CR.
                using (TextReader reader = new StreamReader(path))
                {
                    // podmiana znaków zakończenia linii
                    content = reader.ReadToEnd().
                        Replace("\r\n", "\n").
                        Replace("\n", "\r\n");

                    reader.Close();
                }

                MemoDialog.ShowDialog("Log błędów aplikacji", content);
            }
            else
            {
                GeoMessageBox.ShowInformation("Aplikacja nie zalogowała żadnych błędów");
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting form, not only this frame.
            ParentForm.Close();
        }

        private void BtnDetails_Click(object sender, EventArgs e)
        {
            SetDetailsVisibitity(!detailsVisible);
        }

        private void TabCtrlDetails_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Each tab switch requests that tab's data again rather than reusing what was loaded
            // before.
            ReloadDetails();
        }

        # endregion Zdarzenia kontrolek

        # region Zdarzenia hiperłączy

        private void HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Attached only to the two e-mail links in the designer; adding the mailto prefix
            // makes opening the link start an e-mail, while the web link has no handler and opens
            // its value as is.
            e.EditValue = "mailto:" + e.EditValue;
        }

        # endregion Zdarzenia hiperłączy

        # region Typy zagnieżdżone

        /// <summary>
        /// Links a tab page to its data kind, its list and its grid, so ReloadDetails can work from
        /// the selected page alone.
        /// </summary>
        private class DetailsTabTag
        {
            public AppDetailsKind DetailsKind { get; set; }
            public System.Collections.IList Details { get; set; }
            public DevExpress.XtraGrid.GridControl Grid { get; set; }
        }

        # endregion Typy zagnieżdżone

        # region Kod projektanta

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 of the splitter holds the layout control, fixed at 390 by 300, and Panel2 holds
        /// the tab control; this fixed upper height is what SetDetailsVisibitity treats as the
        /// folded client height.
        /// </summary>
        private void InitializeComponent()
        {
            pnlSplitterMain = new Obvetor.Geo.Gui.Controls.Editors.SplitPanelControl();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            btnDetails = new DevExpress.XtraEditors.SimpleButton();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnShowLog = new DevExpress.XtraEditors.SimpleButton();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            hyperLinkEdit3 = new DevExpress.XtraEditors.HyperLinkEdit();
            hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            hyperLinkEdit2 = new DevExpress.XtraEditors.HyperLinkEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            imgLogo = new DevExpress.XtraEditors.PictureEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            tabCtrlDetails = new DevExpress.XtraTab.XtraTabControl();
            tabParameters = new DevExpress.XtraTab.XtraTabPage();
            gridParameters = new DevExpress.XtraGrid.GridControl();
            gridViewParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcolParamName = new DevExpress.XtraGrid.Columns.GridColumn();
            gcolParamValue = new DevExpress.XtraGrid.Columns.GridColumn();
            tabModules = new DevExpress.XtraTab.XtraTabPage();
            gridModules = new DevExpress.XtraGrid.GridControl();
            gridViewModules = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcolModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            gcolModuleEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            tabUsers = new DevExpress.XtraTab.XtraTabPage();
            gridUsers = new DevExpress.XtraGrid.GridControl();
            gridViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcolUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            gcolUserIP = new DevExpress.XtraGrid.Columns.GridColumn();
            gcolApplication = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(pnlContainer)).BeginInit();
            pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlSplitterMain)).BeginInit();
            pnlSplitterMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imgLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabCtrlDetails)).BeginInit();
            tabCtrlDetails.SuspendLayout();
            tabParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewParameters)).BeginInit();
            tabModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewModules)).BeginInit();
            tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewUsers)).BeginInit();
            SuspendLayout();
            // 
            // pnlContainer
            // 
            pnlContainer.Controls.Add(pnlSplitterMain);
            pnlContainer.Size = new System.Drawing.Size(390, 450);
            // 
            // pnlSplitterMain
            // 
            pnlSplitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSplitterMain.Location = new System.Drawing.Point(0, 0);
            pnlSplitterMain.Name = "pnlSplitterMain";
            pnlSplitterMain.Panel1.Controls.Add(layoutControl);
            pnlSplitterMain.Panel2.Controls.Add(tabCtrlDetails);
            pnlSplitterMain.Size = new System.Drawing.Size(390, 450);
            pnlSplitterMain.SplitterPosition = 300;
            pnlSplitterMain.TabIndex = 0;
            pnlSplitterMain.Text = "splitPanelControl1";
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(btnDetails);
            layoutControl.Controls.Add(btnClose);
            layoutControl.Controls.Add(btnShowLog);
            layoutControl.Controls.Add(labelControl4);
            layoutControl.Controls.Add(labelControl3);
            layoutControl.Controls.Add(labelControl2);
            layoutControl.Controls.Add(hyperLinkEdit3);
            layoutControl.Controls.Add(hyperLinkEdit1);
            layoutControl.Controls.Add(hyperLinkEdit2);
            layoutControl.Controls.Add(labelControl1);
            layoutControl.Controls.Add(imgLogo);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.MaximumSize = new System.Drawing.Size(390, 300);
            layoutControl.MinimumSize = new System.Drawing.Size(390, 300);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(600, 253, 250, 350);
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(390, 300);
            layoutControl.TabIndex = 2;
            layoutControl.Text = "layoutControl1";
            // 
            // btnDetails
            // 
            btnDetails.Location = new System.Drawing.Point(265, 272);
            btnDetails.Name = "btnDetails";
            btnDetails.Size = new System.Drawing.Size(120, 22);
            btnDetails.StyleController = layoutControl;
            btnDetails.TabIndex = 6;
            btnDetails.Text = "Szczegóły >>";
            btnDetails.Click += new System.EventHandler(BtnDetails_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(135, 272);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(120, 22);
            btnClose.StyleController = layoutControl;
            btnClose.TabIndex = 5;
            btnClose.Text = "Zamknij";
            btnClose.Click += new System.EventHandler(BtnClose_Click);
            // 
            // btnShowLog
            // 
            btnShowLog.Location = new System.Drawing.Point(5, 272);
            btnShowLog.Name = "btnShowLog";
            btnShowLog.Size = new System.Drawing.Size(120, 22);
            btnShowLog.StyleController = layoutControl;
            btnShowLog.TabIndex = 4;
            btnShowLog.Text = "Pokaż log aplikacji";
            btnShowLog.Click += new System.EventHandler(BtnShowLog_Click);
            // 
            // labelControl4
            // 
            labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl4.Location = new System.Drawing.Point(2, 247);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(191, 18);
            labelControl4.StyleController = layoutControl;
            labelControl4.TabIndex = 0;
            labelControl4.Text = "Serwis:";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl3.Location = new System.Drawing.Point(2, 225);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(191, 18);
            labelControl3.StyleController = layoutControl;
            labelControl3.TabIndex = 0;
            labelControl3.Text = "Adres e-mail:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl2.Location = new System.Drawing.Point(2, 203);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(191, 18);
            labelControl2.StyleController = layoutControl;
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Strona WWW:";
            // 
            // hyperLinkEdit3
            // 
            hyperLinkEdit3.EditValue = "serwis@vendor.example";
            hyperLinkEdit3.Location = new System.Drawing.Point(197, 247);
            hyperLinkEdit3.Name = "hyperLinkEdit3";
            hyperLinkEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            hyperLinkEdit3.Size = new System.Drawing.Size(191, 18);
            hyperLinkEdit3.StyleController = layoutControl;
            hyperLinkEdit3.TabIndex = 3;
            hyperLinkEdit3.TabStop = false;
            hyperLinkEdit3.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(HyperLinkEdit_OpenLink);
            // 
            // hyperLinkEdit1
            // 
            hyperLinkEdit1.EditValue = "http://mapa.vendor.example";
            hyperLinkEdit1.Location = new System.Drawing.Point(197, 203);
            hyperLinkEdit1.Name = "hyperLinkEdit1";
            hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            hyperLinkEdit1.Size = new System.Drawing.Size(191, 18);
            hyperLinkEdit1.StyleController = layoutControl;
            hyperLinkEdit1.TabIndex = 1;
            hyperLinkEdit1.TabStop = false;
            // 
            // hyperLinkEdit2
            // 
            hyperLinkEdit2.EditValue = "mapa@vendor.example";
            hyperLinkEdit2.Location = new System.Drawing.Point(197, 225);
            hyperLinkEdit2.Name = "hyperLinkEdit2";
            hyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            hyperLinkEdit2.Size = new System.Drawing.Size(191, 18);
            hyperLinkEdit2.StyleController = layoutControl;
            hyperLinkEdit2.TabIndex = 2;
            hyperLinkEdit2.TabStop = false;
            hyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(HyperLinkEdit_OpenLink);
            // 
            // labelControl1
            // 
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl1.Location = new System.Drawing.Point(8, 141);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(374, 52);
            labelControl1.StyleController = layoutControl;
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Copyright © 2004 - 2012\r\nFirma Przykładowa Sp. z o.o.\r\nul. Przykładowa 1, 00-000 Miasto\r\ntel. (0-00)000-00-00, (0-00)000-00-01";
            // 
            // imgLogo
            // 
            imgLogo.EditValue = Resources.ObvetorLogo;
            imgLogo.Location = new System.Drawing.Point(2, 2);
            imgLogo.Name = "imgLogo";
            imgLogo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            imgLogo.Properties.Appearance.Options.UseBackColor = true;
            imgLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            imgLogo.Size = new System.Drawing.Size(386, 129);
            imgLogo.StyleController = layoutControl;
            imgLogo.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem1,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem9,
                layoutControlItem10,
                layoutControlItem11});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(390, 300);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = labelControl2;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 201);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 22);
            layoutControlItem2.MinSize = new System.Drawing.Size(50, 22);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(195, 22);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = imgLogo;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 133);
            layoutControlItem3.MinSize = new System.Drawing.Size(24, 133);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(390, 133);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = labelControl1;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(0, 133);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
            layoutControlItem4.Size = new System.Drawing.Size(390, 68);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = labelControl3;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 223);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 22);
            layoutControlItem5.MinSize = new System.Drawing.Size(50, 22);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(195, 22);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = labelControl4;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(0, 245);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 22);
            layoutControlItem6.MinSize = new System.Drawing.Size(50, 22);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(195, 22);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = hyperLinkEdit1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(195, 201);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(195, 22);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = hyperLinkEdit2;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new System.Drawing.Point(195, 223);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(195, 22);
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = hyperLinkEdit3;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new System.Drawing.Point(195, 245);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(195, 22);
            layoutControlItem8.Text = "layoutControlItem8";
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnShowLog;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(0, 267);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem9.Size = new System.Drawing.Size(130, 33);
            layoutControlItem9.Text = "layoutControlItem9";
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = btnClose;
            layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            layoutControlItem10.Location = new System.Drawing.Point(130, 267);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem10.Size = new System.Drawing.Size(130, 33);
            layoutControlItem10.Text = "layoutControlItem10";
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextToControlDistance = 0;
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = btnDetails;
            layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            layoutControlItem11.Location = new System.Drawing.Point(260, 267);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem11.Size = new System.Drawing.Size(130, 33);
            layoutControlItem11.Text = "layoutControlItem11";
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextToControlDistance = 0;
            layoutControlItem11.TextVisible = false;
            // 
            // tabCtrlDetails
            // 
            tabCtrlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            tabCtrlDetails.Location = new System.Drawing.Point(0, 0);
            tabCtrlDetails.Name = "tabCtrlDetails";
            tabCtrlDetails.SelectedTabPage = tabParameters;
            tabCtrlDetails.Size = new System.Drawing.Size(390, 150);
            tabCtrlDetails.TabIndex = 7;
            tabCtrlDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                tabParameters,
                tabModules,
                tabUsers});
            tabCtrlDetails.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(TabCtrlDetails_SelectedPageChanged);
            // 
            // tabParameters
            // 
            tabParameters.Controls.Add(gridParameters);
            tabParameters.Name = "tabParameters";
            tabParameters.Size = new System.Drawing.Size(384, 122);
            tabParameters.Text = "Parametry";
            // 
            // gridParameters
            // 
            gridParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            gridParameters.Location = new System.Drawing.Point(0, 0);
            gridParameters.MainView = gridViewParameters;
            gridParameters.Name = "gridParameters";
            gridParameters.Size = new System.Drawing.Size(384, 122);
            gridParameters.TabIndex = 0;
            gridParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridViewParameters});
            // 
            // gridViewParameters
            // 
            gridViewParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gcolParamName,
                gcolParamValue});
            gridViewParameters.GridControl = gridParameters;
            gridViewParameters.Name = "gridViewParameters";
            gridViewParameters.OptionsBehavior.Editable = false;
            gridViewParameters.OptionsCustomization.AllowColumnMoving = false;
            gridViewParameters.OptionsCustomization.AllowFilter = false;
            gridViewParameters.OptionsCustomization.AllowGroup = false;
            gridViewParameters.OptionsCustomization.AllowQuickHideColumns = false;
            gridViewParameters.OptionsCustomization.AllowSort = false;
            gridViewParameters.OptionsMenu.EnableColumnMenu = false;
            gridViewParameters.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewParameters.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewParameters.OptionsView.EnableAppearanceEvenRow = true;
            gridViewParameters.OptionsView.EnableAppearanceOddRow = true;
            gridViewParameters.OptionsView.ShowGroupPanel = false;
            gridViewParameters.OptionsView.ShowIndicator = false;
            // 
            // gcolParamName
            // 
            gcolParamName.Caption = "Parametr";
            gcolParamName.FieldName = "Name";
            gcolParamName.Name = "gcolParamName";
            gcolParamName.Visible = true;
            gcolParamName.VisibleIndex = 0;
            // 
            // gcolParamValue
            // 
            gcolParamValue.Caption = "Wartość";
            gcolParamValue.FieldName = "Value";
            gcolParamValue.Name = "gcolParamValue";
            gcolParamValue.Visible = true;
            gcolParamValue.VisibleIndex = 1;
            // 
            // tabModules
            // 
            tabModules.Controls.Add(gridModules);
            tabModules.Name = "tabModules";
            tabModules.Size = new System.Drawing.Size(0, 0);
            tabModules.Text = "Aktywne moduły";
            // 
            // gridModules
            // 
            gridModules.Dock = System.Windows.Forms.DockStyle.Fill;
            gridModules.Location = new System.Drawing.Point(0, 0);
            gridModules.MainView = gridViewModules;
            gridModules.Name = "gridModules";
            gridModules.Size = new System.Drawing.Size(0, 0);
            gridModules.TabIndex = 1;
            gridModules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridViewModules});
            // 
            // gridViewModules
            // 
            gridViewModules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gcolModuleName,
                gcolModuleEnabled});
            gridViewModules.GridControl = gridModules;
            gridViewModules.Name = "gridViewModules";
            gridViewModules.OptionsBehavior.Editable = false;
            gridViewModules.OptionsCustomization.AllowColumnMoving = false;
            gridViewModules.OptionsCustomization.AllowFilter = false;
            gridViewModules.OptionsCustomization.AllowGroup = false;
            gridViewModules.OptionsCustomization.AllowQuickHideColumns = false;
            gridViewModules.OptionsCustomization.AllowSort = false;
            gridViewModules.OptionsMenu.EnableColumnMenu = false;
            gridViewModules.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewModules.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewModules.OptionsView.EnableAppearanceEvenRow = true;
            gridViewModules.OptionsView.EnableAppearanceOddRow = true;
            gridViewModules.OptionsView.ShowGroupPanel = false;
            gridViewModules.OptionsView.ShowIndicator = false;
            // 
            // gcolModuleName
            // 
            gcolModuleName.Caption = "Moduł";
            gcolModuleName.FieldName = "Name";
            gcolModuleName.Name = "gcolModuleName";
            gcolModuleName.Visible = true;
            gcolModuleName.VisibleIndex = 0;
            // 
            // gcolModuleEnabled
            // 
            gcolModuleEnabled.Caption = "Aktywny";
            gcolModuleEnabled.FieldName = "EnabledText";
            gcolModuleEnabled.Name = "gcolModuleEnabled";
            gcolModuleEnabled.Visible = true;
            gcolModuleEnabled.VisibleIndex = 1;
            // 
            // tabUsers
            // 
            tabUsers.Controls.Add(gridUsers);
            tabUsers.Name = "tabUsers";
            tabUsers.PageVisible = false;
            tabUsers.Size = new System.Drawing.Size(0, 0);
            tabUsers.Text = "Zalogowani użytkownicy";
            // 
            // gridUsers
            // 
            gridUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            gridUsers.Location = new System.Drawing.Point(0, 0);
            gridUsers.MainView = gridViewUsers;
            gridUsers.Name = "gridUsers";
            gridUsers.Size = new System.Drawing.Size(0, 0);
            gridUsers.TabIndex = 1;
            gridUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridViewUsers});
            // 
            // gridViewUsers
            // 
            gridViewUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gcolUserName,
                gcolUserIP,
                gcolApplication});
            gridViewUsers.GridControl = gridUsers;
            gridViewUsers.Name = "gridViewUsers";
            gridViewUsers.OptionsBehavior.Editable = false;
            gridViewUsers.OptionsCustomization.AllowColumnMoving = false;
            gridViewUsers.OptionsCustomization.AllowFilter = false;
            gridViewUsers.OptionsCustomization.AllowGroup = false;
            gridViewUsers.OptionsCustomization.AllowQuickHideColumns = false;
            gridViewUsers.OptionsCustomization.AllowSort = false;
            gridViewUsers.OptionsMenu.EnableColumnMenu = false;
            gridViewUsers.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewUsers.OptionsView.EnableAppearanceEvenRow = true;
            gridViewUsers.OptionsView.EnableAppearanceOddRow = true;
            gridViewUsers.OptionsView.ShowGroupPanel = false;
            gridViewUsers.OptionsView.ShowIndicator = false;
            // 
            // gcolUserName
            // 
            gcolUserName.Caption = "Użytkownik";
            gcolUserName.FieldName = "Name";
            gcolUserName.Name = "gcolUserName";
            gcolUserName.Visible = true;
            gcolUserName.VisibleIndex = 0;
            // 
            // gcolUserIP
            // 
            gcolUserIP.Caption = "Adres IP";
            gcolUserIP.FieldName = "IPAddress";
            gcolUserIP.Name = "gcolUserIP";
            gcolUserIP.Visible = true;
            gcolUserIP.VisibleIndex = 1;
            // 
            // gcolApplication
            // 
            gcolApplication.Caption = "Aplikacja";
            gcolApplication.FieldName = "Application";
            gcolApplication.Name = "gcolApplication";
            gcolApplication.Visible = true;
            gcolApplication.VisibleIndex = 2;
            // 
            // AppAboutFrame
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BtnCancelSettings.TabIndex = 100;
            BtnCancelSettings.Text = "Anuluj";
            BtnCancelSettings.Visible = false;
            BtnOkSettings.TabIndex = 99;
            BtnOkSettings.Text = "Ok";
            BtnOkSettings.Visible = false;
            ButtonsPanelSettings.Visible = false;
            Caption = "O programie";
            MinimumSize = new System.Drawing.Size(390, 300);
            Name = "AppAboutFrame";
            Size = new System.Drawing.Size(390, 450);
            ((System.ComponentModel.ISupportInitialize)(pnlContainer)).EndInit();
            pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlSplitterMain)).EndInit();
            pnlSplitterMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hyperLinkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imgLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabCtrlDetails)).EndInit();
            tabCtrlDetails.ResumeLayout(false);
            tabParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewParameters)).EndInit();
            tabModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewModules)).EndInit();
            tabUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewUsers)).EndInit();
            ResumeLayout(false);
        }

        private Obvetor.Geo.Gui.Controls.Editors.SplitPanelControl pnlSplitterMain;
        private DevExpress.XtraEditors.PictureEdit imgLogo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit3;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton btnDetails;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnShowLog;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraTab.XtraTabControl tabCtrlDetails;
        private DevExpress.XtraTab.XtraTabPage tabParameters;
        /// <summary>
        /// Grid columns bind by FieldName: parameter rows need Name and Value properties, module
        /// rows Name and EnabledText, user rows Name, IPAddress and Application.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridParameters;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParameters;
        private DevExpress.XtraGrid.Columns.GridColumn gcolParamName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolParamValue;
        private DevExpress.XtraTab.XtraTabPage tabModules;
        private DevExpress.XtraGrid.GridControl gridModules;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModules;
        private DevExpress.XtraGrid.Columns.GridColumn gcolModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolModuleEnabled;
        /// <summary>
        /// Hidden at start by the designer; only TabUsersVisible shows it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabUsers;
        private DevExpress.XtraGrid.GridControl gridUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gcolUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolUserIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcolApplication;

        # endregion Kod projektanta
    }
}
