namespace Obvetor.ObraTix.GUIFramework.Controls
{
    partial class GeoHintUserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(GeoHintUserControl));
            DevExpress.Utils.SerializableAppearanceObject buttonEdit1_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonEdit2_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonEdit3_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonEdit4_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControlLocation = new DevExpress.XtraEditors.GroupControl();
            this.textEditDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.panelControlContainer = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlLocation = new DevExpress.XtraLayout.LayoutControl();
            this.panelControlLocation2 = new DevExpress.XtraEditors.PanelControl();
            this.textEditCity = new DevExpress.XtraEditors.TextEdit();
            this.labelControlObject = new DevExpress.XtraEditors.LabelControl();
            this.textEditStreet = new DevExpress.XtraEditors.TextEdit();
            this.textEditObject = new DevExpress.XtraEditors.TextEdit();
            this.panelControlCoordinates = new DevExpress.XtraEditors.PanelControl();
            this.labelControlLatitude = new DevExpress.XtraEditors.LabelControl();
            this.geoButtonEditLatitude = new Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit();
            this.geoButtonEditLongitude = new Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit();
            this.labelControlLongitude = new DevExpress.XtraEditors.LabelControl();
            this.panelControlLocation = new DevExpress.XtraEditors.PanelControl();
            this.pictureEditADMWarning = new DevExpress.XtraEditors.PictureEdit();
            this.textEditDistrict = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDistrict = new DevExpress.XtraEditors.LabelControl();
            this.textEditRegion = new DevExpress.XtraEditors.TextEdit();
            this.labelControlRegion = new DevExpress.XtraEditors.LabelControl();
            this.textEditMunicipality = new DevExpress.XtraEditors.TextEdit();
            this.labelControlMunicipality = new DevExpress.XtraEditors.LabelControl();
            this.panelControlCountry = new DevExpress.XtraEditors.PanelControl();
            this.textEditCountry = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCountryRegion = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLocation2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonEditMakeDefault = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditNavigation = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlContactSubType = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEditGeoHint = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlPopupGeoHint = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleButtonFromOU = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPopupDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlPopupCoordinates = new DevExpress.XtraEditors.PanelControl();
            this.labelControlPopupLongitude = new DevExpress.XtraEditors.LabelControl();
            this.geoButtonEditPopupLat = new Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit();
            this.geoButtonEditPopupLong = new Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit();
            this.labelControlPopupLatitude = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPopupPasteGeo = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPopupObjects = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPopupStreet = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPopupLocality = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPopupApartmentNumber = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonReject = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPopupApartmentNumber = new DevExpress.XtraEditors.TextEdit();
            this.textEditPopupBuildingNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPopupBuildingNumber = new DevExpress.XtraEditors.LabelControl();
            this.textEditPopupPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPopupPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPopupObjects = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPopupStreet = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPopupCity = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditPopupAdm = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlPopupLocation = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLocation)).BeginInit();
            this.groupControlLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainer)).BeginInit();
            this.panelControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLocation)).BeginInit();
            this.layoutControlLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLocation2)).BeginInit();
            this.panelControlLocation2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCoordinates)).BeginInit();
            this.panelControlCoordinates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditLatitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditLongitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLocation)).BeginInit();
            this.panelControlLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditADMWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMunicipality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCountry)).BeginInit();
            this.panelControlCountry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMakeDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditNavigation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditGeoHint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlPopupGeoHint)).BeginInit();
            this.popupContainerControlPopupGeoHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPopupCoordinates)).BeginInit();
            this.panelControlPopupCoordinates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditPopupLat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditPopupLong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupObjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupLocality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupApartmentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupBuildingNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPopupAdm.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlLocation
            // 
            this.groupControlLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlLocation.CaptionImage = ((System.Drawing.Image)(resources.GetObject("groupControlLocation.CaptionImage")));
            this.groupControlLocation.Controls.Add(this.popupContainerControlPopupGeoHint);
            this.groupControlLocation.Controls.Add(this.textEditDescription);
            this.groupControlLocation.Controls.Add(this.labelControlDescription);
            this.groupControlLocation.Controls.Add(this.panelControlContainer);
            this.groupControlLocation.Controls.Add(this.buttonEditMakeDefault);
            this.groupControlLocation.Controls.Add(this.buttonEditNavigation);
            this.groupControlLocation.Controls.Add(this.labelControlContactSubType);
            this.groupControlLocation.Controls.Add(this.popupContainerEditGeoHint);
            this.groupControlLocation.Location = new System.Drawing.Point(3, 3);
            this.groupControlLocation.Name = "groupControlLocation";
            this.groupControlLocation.Size = new System.Drawing.Size(325, 265);
            this.groupControlLocation.TabIndex = 4;
            this.groupControlLocation.Text = "Lokalizacja";
            this.groupControlLocation.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditDescription
            // 
            this.textEditDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditDescription.EditValue = "<brak opisu>";
            this.textEditDescription.Location = new System.Drawing.Point(121, 28);
            this.textEditDescription.Name = "textEditDescription";
            this.textEditDescription.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.textEditDescription.Properties.Appearance.Options.UseBackColor = true;
            this.textEditDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditDescription.Properties.ReadOnly = true;
            this.textEditDescription.Size = new System.Drawing.Size(181, 18);
            this.textEditDescription.TabIndex = 5;
            this.textEditDescription.TabStop = false;
            this.textEditDescription.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditDescription.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.Location = new System.Drawing.Point(90, 31);
            this.labelControlDescription.Name = "labelControlDescription";
            this.labelControlDescription.Size = new System.Drawing.Size(25, 13);
            this.labelControlDescription.TabIndex = 4;
            this.labelControlDescription.Text = "Opis:";
            this.labelControlDescription.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // panelControlContainer
            // 
            this.panelControlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlContainer.Controls.Add(this.layoutControlLocation);
            this.panelControlContainer.Location = new System.Drawing.Point(5, 50);
            this.panelControlContainer.Name = "panelControlContainer";
            this.panelControlContainer.Size = new System.Drawing.Size(315, 210);
            this.panelControlContainer.TabIndex = 6;
            this.panelControlContainer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // layoutControlLocation
            // 
            this.layoutControlLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControlLocation.Controls.Add(this.panelControlLocation2);
            this.layoutControlLocation.Controls.Add(this.panelControlLocation);
            this.layoutControlLocation.Controls.Add(this.panelControlCountry);
            this.layoutControlLocation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLocation.Name = "layoutControlLocation";
            this.layoutControlLocation.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlLocation.Root = this.layoutControlGroup1;
            this.layoutControlLocation.Size = new System.Drawing.Size(315, 195);
            this.layoutControlLocation.TabIndex = 0;
            this.layoutControlLocation.Text = "layoutControlLocation";
            // 
            // panelControlLocation2
            // 
            this.panelControlLocation2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlLocation2.Controls.Add(this.textEditCity);
            this.panelControlLocation2.Controls.Add(this.labelControlObject);
            this.panelControlLocation2.Controls.Add(this.textEditStreet);
            this.panelControlLocation2.Controls.Add(this.textEditObject);
            this.panelControlLocation2.Controls.Add(this.panelControlCoordinates);
            this.panelControlLocation2.Location = new System.Drawing.Point(0, 79);
            this.panelControlLocation2.Name = "panelControlLocation2";
            this.panelControlLocation2.Size = new System.Drawing.Size(315, 116);
            this.panelControlLocation2.TabIndex = 2;
            this.panelControlLocation2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditCity
            // 
            this.textEditCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCity.EditValue = "<nie wybrano miejscowości>";
            this.textEditCity.Location = new System.Drawing.Point(116, -1);
            this.textEditCity.Name = "textEditCity";
            this.textEditCity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditCity.Properties.ReadOnly = true;
            this.textEditCity.Size = new System.Drawing.Size(181, 18);
            this.textEditCity.TabIndex = 0;
            this.textEditCity.TabStop = false;
            this.textEditCity.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditCity.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlObject
            // 
            this.labelControlObject.Location = new System.Drawing.Point(77, 34);
            this.labelControlObject.Name = "labelControlObject";
            this.labelControlObject.Size = new System.Drawing.Size(35, 13);
            this.labelControlObject.TabIndex = 2;
            this.labelControlObject.Text = "Obiekt:";
            this.labelControlObject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditStreet
            // 
            this.textEditStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditStreet.EditValue = "<nie wybrano adresu>";
            this.textEditStreet.Location = new System.Drawing.Point(116, 15);
            this.textEditStreet.Name = "textEditStreet";
            this.textEditStreet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditStreet.Properties.ReadOnly = true;
            this.textEditStreet.Size = new System.Drawing.Size(181, 18);
            this.textEditStreet.TabIndex = 1;
            this.textEditStreet.TabStop = false;
            this.textEditStreet.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditStreet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditObject
            // 
            this.textEditObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditObject.EditValue = "<nie wybrano obiektu>";
            this.textEditObject.Location = new System.Drawing.Point(116, 32);
            this.textEditObject.Name = "textEditObject";
            this.textEditObject.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditObject.Properties.ReadOnly = true;
            this.textEditObject.Size = new System.Drawing.Size(181, 18);
            this.textEditObject.TabIndex = 3;
            this.textEditObject.TabStop = false;
            this.textEditObject.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditObject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // panelControlCoordinates
            // 
            this.panelControlCoordinates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCoordinates.Controls.Add(this.labelControlLatitude);
            this.panelControlCoordinates.Controls.Add(this.geoButtonEditLatitude);
            this.panelControlCoordinates.Controls.Add(this.labelControlLongitude);
            this.panelControlCoordinates.Controls.Add(this.geoButtonEditLongitude);
            this.panelControlCoordinates.Location = new System.Drawing.Point(39, 52);
            this.panelControlCoordinates.Name = "panelControlCoordinates";
            this.panelControlCoordinates.Size = new System.Drawing.Size(231, 54);
            this.panelControlCoordinates.TabIndex = 4;
            this.panelControlCoordinates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlLatitude
            // 
            this.labelControlLatitude.Location = new System.Drawing.Point(2, 32);
            this.labelControlLatitude.Name = "labelControlLatitude";
            this.labelControlLatitude.Size = new System.Drawing.Size(73, 13);
            this.labelControlLatitude.TabIndex = 2;
            this.labelControlLatitude.Text = "Szerokość geo.";
            this.labelControlLatitude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // geoButtonEditLatitude
            // 
            this.geoButtonEditLatitude.BoundGeoButtonEdit = this.geoButtonEditLongitude;
            this.geoButtonEditLatitude.DegreesMode = Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit.CoordinatesMode.DMS;
            this.geoButtonEditLatitude.EditValue = "00° 00\' 00,00\"";
            this.geoButtonEditLatitude.GeoEditValue = 0D;
            this.geoButtonEditLatitude.Location = new System.Drawing.Point(83, 30);
            this.geoButtonEditLatitude.Name = "geoButtonEditLatitude";
            this.geoButtonEditLatitude.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.geoButtonEditLatitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonEdit1_Appearance, "Zmiana formatu wyświetlania współrzędnych", null, null, true)});
            this.geoButtonEditLatitude.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.geoButtonEditLatitude.Properties.Mask.EditMask = "([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9][\'][ ][0-5][0-9][,][0-9]{2,4}[\"]";
            this.geoButtonEditLatitude.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.geoButtonEditLatitude.Properties.Mask.SaveLiteral = false;
            this.geoButtonEditLatitude.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.geoButtonEditLatitude.Properties.ReadOnly = true;
            this.geoButtonEditLatitude.Size = new System.Drawing.Size(119, 18);
            this.geoButtonEditLatitude.TabIndex = 3;
            this.geoButtonEditLatitude.TabStop = false;
            this.geoButtonEditLatitude.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.geoButtonEditLatitude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // geoButtonEditLongitude
            // 
            this.geoButtonEditLongitude.BoundGeoButtonEdit = this.geoButtonEditLatitude;
            this.geoButtonEditLongitude.DegreesMode = Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit.CoordinatesMode.DMS;
            this.geoButtonEditLongitude.EditValue = "00° 00\' 00,00\"";
            this.geoButtonEditLongitude.GeoEditValue = 0D;
            this.geoButtonEditLongitude.Location = new System.Drawing.Point(83, 4);
            this.geoButtonEditLongitude.Name = "geoButtonEditLongitude";
            this.geoButtonEditLongitude.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.geoButtonEditLongitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonEdit2_Appearance, "Zmiana formatu wyświetlania współrzędnych", null, null, true)});
            this.geoButtonEditLongitude.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.geoButtonEditLongitude.Properties.Mask.EditMask = "([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9][\'][ ][0-5][0-9][,][0-9]{2,4}[\"]";
            this.geoButtonEditLongitude.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.geoButtonEditLongitude.Properties.Mask.SaveLiteral = false;
            this.geoButtonEditLongitude.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.geoButtonEditLongitude.Properties.ReadOnly = true;
            this.geoButtonEditLongitude.Size = new System.Drawing.Size(119, 18);
            this.geoButtonEditLongitude.TabIndex = 1;
            this.geoButtonEditLongitude.TabStop = false;
            this.geoButtonEditLongitude.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.geoButtonEditLongitude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlLongitude
            // 
            this.labelControlLongitude.Location = new System.Drawing.Point(11, 6);
            this.labelControlLongitude.Name = "labelControlLongitude";
            this.labelControlLongitude.Size = new System.Drawing.Size(63, 13);
            this.labelControlLongitude.TabIndex = 0;
            this.labelControlLongitude.Text = "Długość geo.";
            this.labelControlLongitude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // panelControlLocation
            // 
            this.panelControlLocation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlLocation.Controls.Add(this.pictureEditADMWarning);
            this.panelControlLocation.Controls.Add(this.textEditDistrict);
            this.panelControlLocation.Controls.Add(this.labelControlDistrict);
            this.panelControlLocation.Controls.Add(this.textEditRegion);
            this.panelControlLocation.Controls.Add(this.labelControlRegion);
            this.panelControlLocation.Controls.Add(this.textEditMunicipality);
            this.panelControlLocation.Controls.Add(this.labelControlMunicipality);
            this.panelControlLocation.Location = new System.Drawing.Point(0, 26);
            this.panelControlLocation.Name = "panelControlLocation";
            this.panelControlLocation.Size = new System.Drawing.Size(315, 53);
            this.panelControlLocation.TabIndex = 1;
            this.panelControlLocation.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // pictureEditADMWarning
            // 
            this.pictureEditADMWarning.EditValue = ((object)(resources.GetObject("pictureEditADMWarning.EditValue")));
            this.pictureEditADMWarning.Location = new System.Drawing.Point(18, 1);
            this.pictureEditADMWarning.Name = "pictureEditADMWarning";
            this.pictureEditADMWarning.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditADMWarning.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditADMWarning.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditADMWarning.Properties.ReadOnly = true;
            this.pictureEditADMWarning.Properties.ShowMenu = false;
            this.pictureEditADMWarning.Size = new System.Drawing.Size(16, 16);
            this.pictureEditADMWarning.TabIndex = 5;
            this.pictureEditADMWarning.ToolTip = "Wybrany adres jednostki nie odpowiada przynależności jednostki do gminy w podziale" +
    " administracyjnym kraju";
            this.pictureEditADMWarning.Visible = false;
            this.pictureEditADMWarning.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditDistrict
            // 
            this.textEditDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditDistrict.EditValue = "<nie wybrano powiatu>";
            this.textEditDistrict.Location = new System.Drawing.Point(116, 17);
            this.textEditDistrict.Name = "textEditDistrict";
            this.textEditDistrict.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditDistrict.Properties.ReadOnly = true;
            this.textEditDistrict.Size = new System.Drawing.Size(181, 18);
            this.textEditDistrict.TabIndex = 3;
            this.textEditDistrict.TabStop = false;
            this.textEditDistrict.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditDistrict.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlDistrict
            // 
            this.labelControlDistrict.Location = new System.Drawing.Point(74, 19);
            this.labelControlDistrict.Name = "labelControlDistrict";
            this.labelControlDistrict.Size = new System.Drawing.Size(36, 13);
            this.labelControlDistrict.TabIndex = 2;
            this.labelControlDistrict.Text = "Powiat:";
            this.labelControlDistrict.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditRegion
            // 
            this.textEditRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditRegion.EditValue = "<nie wybrano województwa>";
            this.textEditRegion.Location = new System.Drawing.Point(116, 1);
            this.textEditRegion.Name = "textEditRegion";
            this.textEditRegion.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.textEditRegion.Properties.Appearance.Options.UseBackColor = true;
            this.textEditRegion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditRegion.Properties.ReadOnly = true;
            this.textEditRegion.Size = new System.Drawing.Size(181, 18);
            this.textEditRegion.TabIndex = 1;
            this.textEditRegion.TabStop = false;
            this.textEditRegion.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditRegion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlRegion
            // 
            this.labelControlRegion.Location = new System.Drawing.Point(40, 3);
            this.labelControlRegion.Name = "labelControlRegion";
            this.labelControlRegion.Size = new System.Drawing.Size(72, 13);
            this.labelControlRegion.TabIndex = 0;
            this.labelControlRegion.Text = "Województwo:";
            this.labelControlRegion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditMunicipality
            // 
            this.textEditMunicipality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditMunicipality.EditValue = "<nie wybrano gminy>";
            this.textEditMunicipality.Location = new System.Drawing.Point(116, 34);
            this.textEditMunicipality.Name = "textEditMunicipality";
            this.textEditMunicipality.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditMunicipality.Properties.ReadOnly = true;
            this.textEditMunicipality.Size = new System.Drawing.Size(181, 18);
            this.textEditMunicipality.TabIndex = 5;
            this.textEditMunicipality.TabStop = false;
            this.textEditMunicipality.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditMunicipality.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlMunicipality
            // 
            this.labelControlMunicipality.Location = new System.Drawing.Point(77, 36);
            this.labelControlMunicipality.Name = "labelControlMunicipality";
            this.labelControlMunicipality.Size = new System.Drawing.Size(33, 13);
            this.labelControlMunicipality.TabIndex = 4;
            this.labelControlMunicipality.Text = "Gmina:";
            this.labelControlMunicipality.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // panelControlCountry
            // 
            this.panelControlCountry.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCountry.Controls.Add(this.textEditCountry);
            this.panelControlCountry.Controls.Add(this.labelControlCountryRegion);
            this.panelControlCountry.Location = new System.Drawing.Point(0, 0);
            this.panelControlCountry.Name = "panelControlCountry";
            this.panelControlCountry.Size = new System.Drawing.Size(315, 26);
            this.panelControlCountry.TabIndex = 0;
            this.panelControlCountry.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // textEditCountry
            // 
            this.textEditCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCountry.EditValue = "<nie wybrano kraju>";
            this.textEditCountry.Location = new System.Drawing.Point(116, 2);
            this.textEditCountry.Name = "textEditCountry";
            this.textEditCountry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditCountry.Properties.ReadOnly = true;
            this.textEditCountry.Size = new System.Drawing.Size(181, 18);
            this.textEditCountry.TabIndex = 1;
            this.textEditCountry.TabStop = false;
            this.textEditCountry.DoubleClick += new System.EventHandler(this.TextEdit_DoubleClick);
            this.textEditCountry.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // labelControlCountryRegion
            // 
            this.labelControlCountryRegion.Location = new System.Drawing.Point(87, 4);
            this.labelControlCountryRegion.Name = "labelControlCountryRegion";
            this.labelControlCountryRegion.Size = new System.Drawing.Size(23, 13);
            this.labelControlCountryRegion.TabIndex = 0;
            this.labelControlCountryRegion.Text = "Kraj:";
            this.labelControlCountryRegion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCountry,
            this.layoutControlItemLocation,
            this.layoutControlItemLocation2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(315, 195);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemCountry
            // 
            this.layoutControlItemCountry.Control = this.panelControlCountry;
            this.layoutControlItemCountry.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItemCountry.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCountry.MaxSize = new System.Drawing.Size(315, 26);
            this.layoutControlItemCountry.MinSize = new System.Drawing.Size(315, 26);
            this.layoutControlItemCountry.Name = "layoutControlItemCountry";
            this.layoutControlItemCountry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemCountry.Size = new System.Drawing.Size(315, 26);
            this.layoutControlItemCountry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCountry.Text = "layoutControlItemCountry";
            this.layoutControlItemCountry.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCountry.TextToControlDistance = 0;
            this.layoutControlItemCountry.TextVisible = false;
            this.layoutControlItemCountry.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemLocation
            // 
            this.layoutControlItemLocation.Control = this.panelControlLocation;
            this.layoutControlItemLocation.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemLocation.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemLocation.MaxSize = new System.Drawing.Size(315, 53);
            this.layoutControlItemLocation.MinSize = new System.Drawing.Size(315, 53);
            this.layoutControlItemLocation.Name = "layoutControlItemLocation";
            this.layoutControlItemLocation.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemLocation.Size = new System.Drawing.Size(315, 53);
            this.layoutControlItemLocation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLocation.Text = "layoutControlItemLocation";
            this.layoutControlItemLocation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLocation.TextToControlDistance = 0;
            this.layoutControlItemLocation.TextVisible = false;
            // 
            // layoutControlItemLocation2
            // 
            this.layoutControlItemLocation2.Control = this.panelControlLocation2;
            this.layoutControlItemLocation2.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItemLocation2.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItemLocation2.MinSize = new System.Drawing.Size(106, 26);
            this.layoutControlItemLocation2.Name = "layoutControlItemLocation2";
            this.layoutControlItemLocation2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemLocation2.Size = new System.Drawing.Size(315, 116);
            this.layoutControlItemLocation2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLocation2.Text = "layoutControlItemLocation2";
            this.layoutControlItemLocation2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLocation2.TextToControlDistance = 0;
            this.layoutControlItemLocation2.TextVisible = false;
            // 
            // buttonEditMakeDefault
            // 
            this.buttonEditMakeDefault.Location = new System.Drawing.Point(368, 2);
            this.buttonEditMakeDefault.Name = "buttonEditMakeDefault";
            this.buttonEditMakeDefault.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.buttonEditMakeDefault.Properties.ReadOnly = true;
            this.buttonEditMakeDefault.Size = new System.Drawing.Size(21, 20);
            this.buttonEditMakeDefault.TabIndex = 3;
            this.buttonEditMakeDefault.Visible = false;
            this.buttonEditMakeDefault.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditMakeDefault_ButtonClick);
            // 
            // buttonEditNavigation
            // 
            this.buttonEditNavigation.Enabled = false;
            this.buttonEditNavigation.Location = new System.Drawing.Point(108, 2);
            this.buttonEditNavigation.Name = "buttonEditNavigation";
            this.buttonEditNavigation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.buttonEditNavigation.Properties.ReadOnly = true;
            this.buttonEditNavigation.Size = new System.Drawing.Size(39, 20);
            this.buttonEditNavigation.TabIndex = 1;
            this.buttonEditNavigation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditNavigation_ButtonClick);
            // 
            // labelControlContactSubType
            // 
            this.labelControlContactSubType.Location = new System.Drawing.Point(151, 5);
            this.labelControlContactSubType.Name = "labelControlContactSubType";
            this.labelControlContactSubType.Size = new System.Drawing.Size(79, 13);
            this.labelControlContactSubType.TabIndex = 2;
            this.labelControlContactSubType.Text = "Podtyp kontaktu";
            this.labelControlContactSubType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeoHint_MouseDoubleClick);
            // 
            // popupContainerEditGeoHint
            // 
            this.popupContainerEditGeoHint.Enabled = false;
            this.popupContainerEditGeoHint.Location = new System.Drawing.Point(87, 2);
            this.popupContainerEditGeoHint.Name = "popupContainerEditGeoHint";
            this.popupContainerEditGeoHint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEditGeoHint.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerEditGeoHint.Properties.PopupControl = this.popupContainerControlPopupGeoHint;
            this.popupContainerEditGeoHint.Properties.PopupSizeable = false;
            this.popupContainerEditGeoHint.Properties.ShowPopupCloseButton = false;
            this.popupContainerEditGeoHint.Properties.UsePopupControlMinSize = true;
            this.popupContainerEditGeoHint.Size = new System.Drawing.Size(19, 20);
            this.popupContainerEditGeoHint.TabIndex = 0;
            this.popupContainerEditGeoHint.Popup += new System.EventHandler(this.PopupContainerEditShowGeoHint_Popup);
            this.popupContainerEditGeoHint.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.PopupContainerEditShowGeoHint_Closed);
            // 
            // popupContainerControlPopupGeoHint
            // 
            this.popupContainerControlPopupGeoHint.Controls.Add(this.simpleButtonFromOU);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.textEditPopupDescription);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControl1);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.panelControlPopupCoordinates);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.comboBoxEditPopupObjects);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.comboBoxEditPopupStreet);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.comboBoxEditPopupLocality);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupApartmentNumber);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.simpleButtonReject);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.simpleButtonAccept);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.textEditPopupApartmentNumber);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.textEditPopupBuildingNumber);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupBuildingNumber);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.textEditPopupPostalCode);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupPostalCode);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupObjects);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupStreet);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupCity);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.buttonEditPopupAdm);
            this.popupContainerControlPopupGeoHint.Controls.Add(this.labelControlPopupLocation);
            this.popupContainerControlPopupGeoHint.Location = new System.Drawing.Point(3, 274);
            this.popupContainerControlPopupGeoHint.MaximumSize = new System.Drawing.Size(394, 282);
            this.popupContainerControlPopupGeoHint.MinimumSize = new System.Drawing.Size(394, 195);
            this.popupContainerControlPopupGeoHint.Name = "popupContainerControlPopupGeoHint";
            this.popupContainerControlPopupGeoHint.Size = new System.Drawing.Size(394, 282);
            this.popupContainerControlPopupGeoHint.TabIndex = 7;
            // 
            // simpleButtonFromOU
            // 
            this.simpleButtonFromOU.Appearance.Options.UseTextOptions = true;
            this.simpleButtonFromOU.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButtonFromOU.Location = new System.Drawing.Point(296, 205);
            this.simpleButtonFromOU.Name = "simpleButtonFromOU";
            this.simpleButtonFromOU.Size = new System.Drawing.Size(92, 38);
            this.simpleButtonFromOU.TabIndex = 19;
            this.simpleButtonFromOU.Text = "Skopiuj z jednostki";
            this.simpleButtonFromOU.Visible = false;
            this.simpleButtonFromOU.Click += new System.EventHandler(this.SimpleButtonFromOU_Click);
            // 
            // textEditPopupDescription
            // 
            this.textEditPopupDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditPopupDescription.EditValue = "";
            this.textEditPopupDescription.Location = new System.Drawing.Point(89, 12);
            this.textEditPopupDescription.Name = "textEditPopupDescription";
            this.textEditPopupDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditPopupDescription.Properties.Appearance.Options.UseBackColor = true;
            this.textEditPopupDescription.Properties.MaxLength = 1000;
            this.textEditPopupDescription.Size = new System.Drawing.Size(299, 20);
            this.textEditPopupDescription.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(62, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(21, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Opis";
            // 
            // panelControlPopupCoordinates
            // 
            this.panelControlPopupCoordinates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlPopupCoordinates.Controls.Add(this.labelControlPopupLongitude);
            this.panelControlPopupCoordinates.Controls.Add(this.geoButtonEditPopupLat);
            this.panelControlPopupCoordinates.Controls.Add(this.labelControlPopupLatitude);
            this.panelControlPopupCoordinates.Controls.Add(this.geoButtonEditPopupLong);
            this.panelControlPopupCoordinates.Controls.Add(this.simpleButtonPopupPasteGeo);
            this.panelControlPopupCoordinates.Location = new System.Drawing.Point(4, 196);
            this.panelControlPopupCoordinates.Name = "panelControlPopupCoordinates";
            this.panelControlPopupCoordinates.Size = new System.Drawing.Size(272, 64);
            this.panelControlPopupCoordinates.TabIndex = 16;
            // 
            // labelControlPopupLongitude
            // 
            this.labelControlPopupLongitude.Location = new System.Drawing.Point(15, 7);
            this.labelControlPopupLongitude.Name = "labelControlPopupLongitude";
            this.labelControlPopupLongitude.Size = new System.Drawing.Size(63, 13);
            this.labelControlPopupLongitude.TabIndex = 0;
            this.labelControlPopupLongitude.Text = "Długość geo.";
            // 
            // geoButtonEditPopupLat
            // 
            this.geoButtonEditPopupLat.BoundGeoButtonEdit = this.geoButtonEditPopupLong;
            this.geoButtonEditPopupLat.DegreesMode = Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit.CoordinatesMode.DMS;
            this.geoButtonEditPopupLat.EditValue = "00° 00\' 00,00\"";
            this.geoButtonEditPopupLat.GeoEditValue = 0D;
            this.geoButtonEditPopupLat.Location = new System.Drawing.Point(86, 32);
            this.geoButtonEditPopupLat.Name = "geoButtonEditPopupLat";
            this.geoButtonEditPopupLat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonEdit3_Appearance, "Zmiana formatu wyświetlania współrzędnych", null, null, true)});
            this.geoButtonEditPopupLat.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.geoButtonEditPopupLat.Properties.Mask.EditMask = "([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9][\'][ ][0-5][0-9][,][0-9]{2,4}[\"]";
            this.geoButtonEditPopupLat.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.geoButtonEditPopupLat.Properties.Mask.SaveLiteral = false;
            this.geoButtonEditPopupLat.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.geoButtonEditPopupLat.Size = new System.Drawing.Size(147, 20);
            this.geoButtonEditPopupLat.TabIndex = 3;
            // 
            // geoButtonEditPopupLong
            // 
            this.geoButtonEditPopupLong.BoundGeoButtonEdit = this.geoButtonEditPopupLat;
            this.geoButtonEditPopupLong.DegreesMode = Obvetor.ObraTix.GUIFramework.Controls.GeoButtonEdit.CoordinatesMode.DMS;
            this.geoButtonEditPopupLong.EditValue = "00° 00\' 00,00\"";
            this.geoButtonEditPopupLong.GeoEditValue = 0D;
            this.geoButtonEditPopupLong.Location = new System.Drawing.Point(86, 6);
            this.geoButtonEditPopupLong.Name = "geoButtonEditPopupLong";
            this.geoButtonEditPopupLong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonEdit4_Appearance, "Zmiana formatu wyświetlania współrzędnych", null, null, true)});
            this.geoButtonEditPopupLong.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.geoButtonEditPopupLong.Properties.Mask.EditMask = "([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9][\'][ ][0-5][0-9][,][0-9]{2,4}[\"]";
            this.geoButtonEditPopupLong.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.geoButtonEditPopupLong.Properties.Mask.SaveLiteral = false;
            this.geoButtonEditPopupLong.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.geoButtonEditPopupLong.Size = new System.Drawing.Size(147, 20);
            this.geoButtonEditPopupLong.TabIndex = 1;
            // 
            // labelControlPopupLatitude
            // 
            this.labelControlPopupLatitude.Location = new System.Drawing.Point(5, 33);
            this.labelControlPopupLatitude.Name = "labelControlPopupLatitude";
            this.labelControlPopupLatitude.Size = new System.Drawing.Size(73, 13);
            this.labelControlPopupLatitude.TabIndex = 2;
            this.labelControlPopupLatitude.Text = "Szerokość geo.";
            // 
            // simpleButtonPopupPasteGeo
            // 
            this.simpleButtonPopupPasteGeo.CausesValidation = false;
            this.simpleButtonPopupPasteGeo.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPopupPasteGeo.Image")));
            this.simpleButtonPopupPasteGeo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonPopupPasteGeo.Location = new System.Drawing.Point(241, 17);
            this.simpleButtonPopupPasteGeo.Name = "simpleButtonPopupPasteGeo";
            this.simpleButtonPopupPasteGeo.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonPopupPasteGeo.TabIndex = 4;
            this.simpleButtonPopupPasteGeo.ToolTip = "Wstaw współrzędne geograficzne ze schowka";
            this.simpleButtonPopupPasteGeo.Click += new System.EventHandler(this.SimpleButtonPopupPasteGeo_Click);
            // 
            // comboBoxEditPopupObjects
            // 
            this.comboBoxEditPopupObjects.Location = new System.Drawing.Point(89, 142);
            this.comboBoxEditPopupObjects.Name = "comboBoxEditPopupObjects";
            this.comboBoxEditPopupObjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPopupObjects.Properties.ImmediatePopup = true;
            this.comboBoxEditPopupObjects.Properties.MaxLength = 255;
            this.comboBoxEditPopupObjects.Size = new System.Drawing.Size(299, 20);
            this.comboBoxEditPopupObjects.TabIndex = 11;
            this.comboBoxEditPopupObjects.TextChanged += new System.EventHandler(this.ComboBoxEditPopupObjects_TextChanged);
            // 
            // comboBoxEditPopupStreet
            // 
            this.comboBoxEditPopupStreet.Location = new System.Drawing.Point(89, 116);
            this.comboBoxEditPopupStreet.Name = "comboBoxEditPopupStreet";
            this.comboBoxEditPopupStreet.Properties.AutoComplete = false;
            this.comboBoxEditPopupStreet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPopupStreet.Properties.ImmediatePopup = true;
            this.comboBoxEditPopupStreet.Properties.MaxLength = 360;
            this.comboBoxEditPopupStreet.Size = new System.Drawing.Size(299, 20);
            this.comboBoxEditPopupStreet.TabIndex = 9;
            // 
            // comboBoxEditPopupLocality
            // 
            this.comboBoxEditPopupLocality.Location = new System.Drawing.Point(89, 64);
            this.comboBoxEditPopupLocality.Name = "comboBoxEditPopupLocality";
            this.comboBoxEditPopupLocality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPopupLocality.Properties.MaxLength = 250;
            this.comboBoxEditPopupLocality.Size = new System.Drawing.Size(299, 20);
            this.comboBoxEditPopupLocality.TabIndex = 5;
            // 
            // labelControlPopupApartmentNumber
            // 
            this.labelControlPopupApartmentNumber.Location = new System.Drawing.Point(144, 173);
            this.labelControlPopupApartmentNumber.Name = "labelControlPopupApartmentNumber";
            this.labelControlPopupApartmentNumber.Size = new System.Drawing.Size(41, 13);
            this.labelControlPopupApartmentNumber.TabIndex = 14;
            this.labelControlPopupApartmentNumber.Text = "Nr lokalu";
            // 
            // simpleButtonReject
            // 
            this.simpleButtonReject.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.simpleButtonReject.Appearance.Options.UseBackColor = true;
            this.simpleButtonReject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.simpleButtonReject.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonReject.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonReject.Image")));
            this.simpleButtonReject.Location = new System.Drawing.Point(363, 256);
            this.simpleButtonReject.Name = "simpleButtonReject";
            this.simpleButtonReject.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonReject.TabIndex = 18;
            this.simpleButtonReject.Click += new System.EventHandler(this.SimpleButtonReject_Click);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.simpleButtonAccept.Appearance.Options.UseBackColor = true;
            this.simpleButtonAccept.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonAccept.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.Image")));
            this.simpleButtonAccept.Location = new System.Drawing.Point(332, 256);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonAccept.TabIndex = 17;
            this.simpleButtonAccept.Click += new System.EventHandler(this.SimpleButtonAccept_Click);
            // 
            // textEditPopupApartmentNumber
            // 
            this.textEditPopupApartmentNumber.Location = new System.Drawing.Point(191, 170);
            this.textEditPopupApartmentNumber.Name = "textEditPopupApartmentNumber";
            this.textEditPopupApartmentNumber.Properties.MaxLength = 10;
            this.textEditPopupApartmentNumber.Size = new System.Drawing.Size(45, 20);
            this.textEditPopupApartmentNumber.TabIndex = 15;
            // 
            // textEditPopupBuildingNumber
            // 
            this.textEditPopupBuildingNumber.Location = new System.Drawing.Point(89, 170);
            this.textEditPopupBuildingNumber.Name = "textEditPopupBuildingNumber";
            this.textEditPopupBuildingNumber.Properties.MaxLength = 10;
            this.textEditPopupBuildingNumber.Size = new System.Drawing.Size(45, 20);
            this.textEditPopupBuildingNumber.TabIndex = 13;
            this.textEditPopupBuildingNumber.TextChanged += new System.EventHandler(this.TextEditPopupBuildingNumber_TextChanged);
            // 
            // labelControlPopupBuildingNumber
            // 
            this.labelControlPopupBuildingNumber.Location = new System.Drawing.Point(28, 173);
            this.labelControlPopupBuildingNumber.Name = "labelControlPopupBuildingNumber";
            this.labelControlPopupBuildingNumber.Size = new System.Drawing.Size(55, 13);
            this.labelControlPopupBuildingNumber.TabIndex = 12;
            this.labelControlPopupBuildingNumber.Text = "Nr budynku";
            // 
            // textEditPopupPostalCode
            // 
            this.textEditPopupPostalCode.Location = new System.Drawing.Point(89, 90);
            this.textEditPopupPostalCode.Name = "textEditPopupPostalCode";
            this.textEditPopupPostalCode.Properties.MaxLength = 10;
            this.textEditPopupPostalCode.Size = new System.Drawing.Size(83, 20);
            this.textEditPopupPostalCode.TabIndex = 7;
            // 
            // labelControlPopupPostalCode
            // 
            this.labelControlPopupPostalCode.Location = new System.Drawing.Point(16, 93);
            this.labelControlPopupPostalCode.Name = "labelControlPopupPostalCode";
            this.labelControlPopupPostalCode.Size = new System.Drawing.Size(67, 13);
            this.labelControlPopupPostalCode.TabIndex = 6;
            this.labelControlPopupPostalCode.Text = "Kod pocztowy";
            // 
            // labelControlPopupObjects
            // 
            this.labelControlPopupObjects.Location = new System.Drawing.Point(52, 145);
            this.labelControlPopupObjects.Name = "labelControlPopupObjects";
            this.labelControlPopupObjects.Size = new System.Drawing.Size(31, 13);
            this.labelControlPopupObjects.TabIndex = 10;
            this.labelControlPopupObjects.Text = "Obiekt";
            // 
            // labelControlPopupStreet
            // 
            this.labelControlPopupStreet.Location = new System.Drawing.Point(55, 119);
            this.labelControlPopupStreet.Name = "labelControlPopupStreet";
            this.labelControlPopupStreet.Size = new System.Drawing.Size(28, 13);
            this.labelControlPopupStreet.TabIndex = 8;
            this.labelControlPopupStreet.Text = "Adres";
            this.labelControlPopupStreet.ToolTip = "Ulica, plac, aleja";
            // 
            // labelControlPopupCity
            // 
            this.labelControlPopupCity.Location = new System.Drawing.Point(24, 67);
            this.labelControlPopupCity.Name = "labelControlPopupCity";
            this.labelControlPopupCity.Size = new System.Drawing.Size(59, 13);
            this.labelControlPopupCity.TabIndex = 4;
            this.labelControlPopupCity.Text = "Miejscowość";
            // 
            // buttonEditPopupAdm
            // 
            this.buttonEditPopupAdm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditPopupAdm.Location = new System.Drawing.Point(89, 38);
            this.buttonEditPopupAdm.Name = "buttonEditPopupAdm";
            this.buttonEditPopupAdm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditPopupAdm.Properties.ReadOnly = true;
            this.buttonEditPopupAdm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEditPopupAdm.Size = new System.Drawing.Size(299, 20);
            this.buttonEditPopupAdm.TabIndex = 3;
            this.buttonEditPopupAdm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditAdm_ButtonClick);
            this.buttonEditPopupAdm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonEditPopupAdm_KeyUp);
            // 
            // labelControlPopupLocation
            // 
            this.labelControlPopupLocation.Location = new System.Drawing.Point(18, 41);
            this.labelControlPopupLocation.Name = "labelControlPopupLocation";
            this.labelControlPopupLocation.Size = new System.Drawing.Size(65, 13);
            this.labelControlPopupLocation.TabIndex = 2;
            this.labelControlPopupLocation.Text = "Gmina/powiat";
            // 
            // GeoHintUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlLocation);
            this.MaximumSize = new System.Drawing.Size(331, 272);
            this.MinimumSize = new System.Drawing.Size(331, 272);
            this.Name = "GeoHintUserControl";
            this.Size = new System.Drawing.Size(331, 272);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLocation)).EndInit();
            this.groupControlLocation.ResumeLayout(false);
            this.groupControlLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainer)).EndInit();
            this.panelControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLocation)).EndInit();
            this.layoutControlLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLocation2)).EndInit();
            this.panelControlLocation2.ResumeLayout(false);
            this.panelControlLocation2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCoordinates)).EndInit();
            this.panelControlCoordinates.ResumeLayout(false);
            this.panelControlCoordinates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditLatitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditLongitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLocation)).EndInit();
            this.panelControlLocation.ResumeLayout(false);
            this.panelControlLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditADMWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMunicipality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCountry)).EndInit();
            this.panelControlCountry.ResumeLayout(false);
            this.panelControlCountry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMakeDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditNavigation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditGeoHint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlPopupGeoHint)).EndInit();
            this.popupContainerControlPopupGeoHint.ResumeLayout(false);
            this.popupContainerControlPopupGeoHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPopupCoordinates)).EndInit();
            this.panelControlPopupCoordinates.ResumeLayout(false);
            this.panelControlPopupCoordinates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditPopupLat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoButtonEditPopupLong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPopupLocality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupApartmentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupBuildingNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPopupPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPopupAdm.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlLocation;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditGeoHint;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlPopupGeoHint;
        private DevExpress.XtraEditors.LabelControl labelControlPopupObjects;
        private DevExpress.XtraEditors.LabelControl labelControlPopupStreet;
        private DevExpress.XtraEditors.LabelControl labelControlPopupCity;
        private DevExpress.XtraEditors.ButtonEdit buttonEditPopupAdm;
        private DevExpress.XtraEditors.LabelControl labelControlPopupLocation;
        private DevExpress.XtraEditors.TextEdit textEditMunicipality;
        private DevExpress.XtraEditors.LabelControl labelControlMunicipality;
        private DevExpress.XtraEditors.TextEdit textEditCity;
        private DevExpress.XtraEditors.TextEdit textEditStreet;
        private DevExpress.XtraEditors.TextEdit textEditObject;
        private DevExpress.XtraEditors.TextEdit textEditPopupPostalCode;
        private DevExpress.XtraEditors.LabelControl labelControlPopupPostalCode;
        private DevExpress.XtraEditors.TextEdit textEditPopupApartmentNumber;
        private DevExpress.XtraEditors.TextEdit textEditPopupBuildingNumber;
        private DevExpress.XtraEditors.LabelControl labelControlPopupBuildingNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReject;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.LabelControl labelControlPopupApartmentNumber;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPopupStreet;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPopupLocality;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPopupObjects;
        private DevExpress.XtraEditors.LabelControl labelControlContactSubType;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPopupPasteGeo;
        private DevExpress.XtraEditors.LabelControl labelControlPopupLatitude;
        private DevExpress.XtraEditors.LabelControl labelControlPopupLongitude;
        private DevExpress.XtraEditors.LabelControl labelControlLongitude;
        private DevExpress.XtraEditors.LabelControl labelControlLatitude;
        private DevExpress.XtraEditors.ButtonEdit buttonEditNavigation;
        private DevExpress.XtraEditors.PanelControl panelControlCoordinates;
        private DevExpress.XtraEditors.PanelControl panelControlPopupCoordinates;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMakeDefault;
        private DevExpress.XtraEditors.TextEdit textEditCountry;
        private DevExpress.XtraEditors.LabelControl labelControlCountryRegion;
        private DevExpress.XtraEditors.LabelControl labelControlObject;
        private DevExpress.XtraEditors.PanelControl panelControlContainer;
        private DevExpress.XtraLayout.LayoutControl layoutControlLocation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControlLocation;
        private DevExpress.XtraEditors.TextEdit textEditRegion;
        private DevExpress.XtraEditors.LabelControl labelControlRegion;
        private DevExpress.XtraEditors.PanelControl panelControlCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLocation;
        private DevExpress.XtraEditors.TextEdit textEditDistrict;
        private DevExpress.XtraEditors.LabelControl labelControlDistrict;
        private DevExpress.XtraEditors.PanelControl panelControlLocation2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLocation2;
        private DevExpress.XtraEditors.PictureEdit pictureEditADMWarning;
        private DevExpress.XtraEditors.TextEdit textEditDescription;
        private DevExpress.XtraEditors.LabelControl labelControlDescription;
        private DevExpress.XtraEditors.TextEdit textEditPopupDescription;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFromOU;
        private GeoButtonEdit geoButtonEditPopupLat;
        private GeoButtonEdit geoButtonEditPopupLong;
        private GeoButtonEdit geoButtonEditLatitude;
        private GeoButtonEdit geoButtonEditLongitude;
    }
}
