/*
 * A drop-down gallery button for picking one of five page-margin presets: Custom, Normal, Narrow,
 * Moderate and Wide. InitializeComponent builds one LargeGalleryItem per preset, tags each with
 * its GeoMargins value and shows them in a single column. Checking an item in the gallery updates
 * selectedMargins and raises SelectedMarginsChanged. Setting any of the four side captions
 * rebuilds every item's description from its margins in millimetres. The Custom item's description
 * is also rebuilt each time the popup opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obvetor.Geo.Common.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class BarPageMarginsButton : BarDropDownButton
    {
        #region Fields

        /// <summary>
        /// Indices into galleryItems. Each constant equals its item's position in the list and in
        /// the gallery group, and the setter and caption properties rely on that order.
        /// </summary>
        const int ITEMS_COUNT = 5;
        const int CUSTOM = 0;
        const int NORMAL = 1;
        const int NARROW = 2;
        const int MODERATE = 3;
        const int WIDE = 4;
        
        /// <summary>
        /// Filled once with ITEMS_COUNT items in InitializeComponent. Each item's Tag holds its
        /// GeoMargins, which the check handler and SetItemDescription cast back.
        /// </summary>
        List<LargeGalleryItem> galleryItems;
        /// <summary>
        /// Starts as GeoMargins.Custom, with the Custom item checked.
        /// </summary>
        GeoMargins selectedMargins;
        /// <summary>
        /// Row labels for the item descriptions. While null they add empty text to the template,
        /// because string concatenation treats null as empty.
        /// </summary>
        string leftCaption, rightCaption, topCaption, bottomCaption;

        #endregion

        public BarPageMarginsButton()
            : base()
        {
            InitializeComponent();
        }

        public BarPageMarginsButton(BarManager manager, string caption)
            : base(manager, caption)
        {
            InitializeComponent();
        }

        public BarPageMarginsButton(BarManager manager, string caption, int imageIndex)
            : base(manager, caption, imageIndex)
        {
            InitializeComponent();
        }

        public BarPageMarginsButton(BarManager manager, string caption, int imageIndex, BarShortcut shortcut)
            : base(manager, caption, imageIndex, shortcut)
        {
            InitializeComponent();
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GeoMargins SelectedMargins
        {
            get 
            { 
                return selectedMargins; 
            }
            // Compares value with Equals against each preset in turn and checks the matching item.
            // In single-check mode, checking one item unchecks the previous one. A value equal to
            // none of the five leaves both the field and the check unchanged.
            set
            {
                if(value.Equals(GeoMargins.Custom))
                {
                    selectedMargins = GeoMargins.Custom;
                    GalleryDropDown.Gallery.SetItemCheck(galleryItems[CUSTOM], true);
                }
                else if(value.Equals(GeoMargins.Normal))
                {
                    selectedMargins = GeoMargins.Normal;
                    GalleryDropDown.Gallery.SetItemCheck(galleryItems[NORMAL], true);
                }
                else if (value.Equals(GeoMargins.Narrow))
                {
                    selectedMargins = GeoMargins.Narrow;
                    GalleryDropDown.Gallery.SetItemCheck(galleryItems[NARROW], true);
                }
                else if (value.Equals(GeoMargins.Moderate))
                {
                    selectedMargins = GeoMargins.Moderate;
                    GalleryDropDown.Gallery.SetItemCheck(galleryItems[MODERATE], true);
                }
                else if (value.Equals(GeoMargins.Wide))
                {
                    selectedMargins = GeoMargins.Wide;
                    GalleryDropDown.Gallery.SetItemCheck(galleryItems[WIDE], true);
                }
            }
        }

        /// <summary>
        /// The caption properties read and write straight through to the gallery items, so there
        /// are no backing fields.
        /// </summary>
        public string CustomMarginsCaption
        {
            get
            {
                return galleryItems[CUSTOM].Caption;
            }
            set
            {
                galleryItems[CUSTOM].Caption = value;
            }
        }

        public string NormalMarginsCaption
        {
            get
            {
                return galleryItems[NORMAL].Caption;
            }
            set
            {
                galleryItems[NORMAL].Caption = value;
            }
        }

        public string NarrowMarginsCaption
        {
            get
            {
                return galleryItems[NARROW].Caption;
            }
            set
            {
                galleryItems[NARROW].Caption = value;
            }
        }

        public string ModerateMarginsCaption
        {
            get
            {
                return galleryItems[MODERATE].Caption;
            }
            set
            {
                galleryItems[MODERATE].Caption = value;
            }
        }

        public string WideMarginsCaption
        {
            get
            {
                return galleryItems[WIDE].Caption;
            }
            set
            {
                galleryItems[WIDE].Caption = value;
            }
        }

        /// <summary>
        /// Each side-caption setter rebuilds all five descriptions. Setting the four captions one
        /// after another therefore rebuilds them four times, and only the last pass has every
        /// caption filled in.
        /// </summary>
        public string LeftCaption
        {
            get
            {
                return leftCaption;
            }
            set
            {
                leftCaption = value;
                RefreshItemsDescription();
            }
        }

        public string RightCaption
        {
            get
            {
                return rightCaption;
            }
            set
            {
                rightCaption = value;
                RefreshItemsDescription();
            }
        }

        public string TopCaption
        {
            get
            {
                return topCaption;
            }
            set
            {
                topCaption = value;
                RefreshItemsDescription();
            }
        }

        public string BottomCaption
        {
            get
            {
                return bottomCaption;
            }
            set
            {
                bottomCaption = value;
                RefreshItemsDescription();
            }
        }

        #endregion

        public event EventHandler SelectedMarginsChanged;

        /// <summary>
        /// Relies on the base constructor having already created the popup. The initial Custom
        /// check is made before ItemCheckedChanged is hooked, so it raises no
        /// SelectedMarginsChanged.
        /// </summary>
        void InitializeComponent()
        {
            galleryItems = new List<LargeGalleryItem>(ITEMS_COUNT);
            for (int i = 0; i < ITEMS_COUNT; i++)
                galleryItems.Add(new LargeGalleryItem());
            galleryItems[CUSTOM].Tag = GeoMargins.Custom;
            galleryItems[CUSTOM].Image = Properties.Resources.PageMarginsCustom_32;
            galleryItems[NORMAL].Tag = GeoMargins.Normal;
            galleryItems[NORMAL].Image = Properties.Resources.PageMarginsNormal_32;
            galleryItems[NARROW].Tag = GeoMargins.Narrow;
            galleryItems[NARROW].Image = Properties.Resources.PageMarginsNarrow_32;
            galleryItems[MODERATE].Tag = GeoMargins.Moderate;
            galleryItems[MODERATE].Image = Properties.Resources.PageMarginsModerate_32;
            galleryItems[WIDE].Tag = GeoMargins.Wide;
            galleryItems[WIDE].Image = Properties.Resources.PageMarginsWide_32;

            GalleryItemGroup galleryItemsGroup = new GalleryItemGroup();
            galleryItemsGroup.Items.AddRange(galleryItems.ToArray());
            GalleryDropDown.Gallery.Groups.Add(galleryItemsGroup);

            ((System.ComponentModel.ISupportInitialize)(this.GalleryDropDown)).BeginInit();
            GalleryDropDown.Gallery.ColumnCount = 1;
            GalleryDropDown.Gallery.RowCount = ITEMS_COUNT;
            GalleryDropDown.Gallery.ShowItemText = true;
            GalleryDropDown.Gallery.ShowScrollBar = ShowScrollBar.Hide;
            selectedMargins = GeoMargins.Custom;
            GalleryDropDown.Gallery.SetItemCheck(galleryItems[CUSTOM], true);
            ((System.ComponentModel.ISupportInitialize)(this.GalleryDropDown)).EndInit();
            GalleryDropDown.Gallery.ItemCheckedChanged += GalleryDropDown_Gallery_ItemCheckedChanged;
            GalleryDropDown.BeforePopup += GalleryDropDown_BeforePopup;

            Glyph = Properties.Resources.PageMargins_16;
            LargeGlyph = Properties.Resources.PageMargins_32;
        }

        void RefreshItemsDescription()
        {
            for(int i = 0; i < galleryItems.Count(); i++)
                SetItemDescription(galleryItems[i]);
        }

        void SetItemDescription(GalleryItem item)
        {
            // Two tab-separated lines: top and bottom on the first, left and right on the second,
            // each caption followed by its value. For example, captions Top and Bottom with
            // margins 25.4 and 20 give "Top\t25.40\tBottom\t20.00" as line one.
            string template = topCaption + "\t{0}\t" + bottomCaption + "\t{1}\n" + leftCaption + "\t  {2}\t" + rightCaption + "\t{3}";
            // Every item built in InitializeComponent carries a GeoMargins in its Tag.
            GeoMargins margins = (GeoMargins)item.Tag;
            // Invariant culture fixes the decimal point, and the 0.00 pattern always gives two
            // decimals, so 12.5 mm prints as 12.50.
            string topValue = margins.Top.Millimeter.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            string bottomValue = margins.Bottom.Millimeter.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            string leftValue = margins.Left.Millimeter.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            string rightValue = margins.Right.Millimeter.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            item.Description = String.Format(template, topValue, bottomValue, leftValue, rightValue);
        }

        /// <summary>
        /// Raises the event only when a handler is attached. Virtual, so subclasses can react as
        /// well as or instead of the event.
        /// </summary>
        protected virtual void OnSelectedMarginsChanged(EventArgs args)
        {
            if (SelectedMarginsChanged != null)
                SelectedMarginsChanged(this, args);
        }

        void GalleryDropDown_Gallery_ItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
        {
            // Notifications for items that became unchecked are ignored. Only a newly checked item
            // sets the selection and raises SelectedMarginsChanged.
            if (!e.Item.Checked)
                return;
            selectedMargins = (GeoMargins)e.Item.Tag;
            OnSelectedMarginsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the Custom item's description on every opening so it shows the margins in its
        /// Tag as they are at that moment. The other four are rebuilt only when a side caption
        /// changes.
        /// </summary>
        void GalleryDropDown_BeforePopup(object sender, CancelEventArgs e)
        {
            SetItemDescription(galleryItems[CUSTOM]);
        }
    }
}
