/*
 * Offers a drop-down gallery of two page orientations and reports the user's pick through
 * SelectedOrientationChanged. Every constructor runs InitializeComponent, which builds both items,
 * tags each with its orientation and checks the vertical one before attaching the checked-changed
 * handler. After that, the gallery's checked-changed notifications go through the handler, which
 * copies the orientation from the item's Tag into the field and raises the event. The caption
 * properties read and write the gallery items directly.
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
    /// <summary>
    /// Portrait/landscape picker. VERTICAL and HORIZONTAL are positions in galleryItems and the
    /// top-to-bottom order, and each Tag holds the orientation. Items show captions only, with no
    /// description.
    /// </summary>
    public class BarPageOrientationButton : BarDropDownButton
    {
        #region Constants

        /// <summary>
        /// Sizes both the item list and the gallery's row count, so adding an orientation needs a
        /// new index constant and a matching increase here.
        /// </summary>
        const int ITEMS_COUNT = 2;
        const int VERTICAL = 0;
        const int HORIZONTAL = 1;
        
        #endregion

        #region Fields

        /// <summary>
        /// Created by InitializeComponent in each constructor, so the caption properties and
        /// SelectedOrientation can index it as soon as the object exists.
        /// </summary>
        List<LargeGalleryItem> galleryItems;
        /// <summary>
        /// InitializeComponent checks the vertical item without assigning this field, so it keeps
        /// the enum default until the setter or the handler writes it.
        /// </summary>
        GeoPageOrientation selectedOrientation;

        #endregion

        public BarPageOrientationButton()
            : base()
        {
            InitializeComponent();
        }

        public BarPageOrientationButton(BarManager manager, string caption)
            : base(manager, caption)
        {
            InitializeComponent();
        }

        public BarPageOrientationButton(BarManager manager, string caption, int imageIndex)
            : base(manager, caption, imageIndex)
        {
            InitializeComponent();
        }

        public BarPageOrientationButton(BarManager manager, string caption, int imageIndex, BarShortcut shortcut)
            : base(manager, caption, imageIndex, shortcut)
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GeoPageOrientation SelectedOrientation
        {
            get 
            { 
                return selectedOrientation; 
            }
            set
            {
                selectedOrientation = value;
                // Any value other than Portrait checks the landscape item, though the field keeps
                // the value as given.
                GalleryItem selectedItem = value == GeoPageOrientation.Vertical ? galleryItems[VERTICAL] : galleryItems[HORIZONTAL];
                GalleryDropDown.Gallery.SetItemCheck(selectedItem, true);
            }
        }

        /// <summary>
        /// The caption is stored on the gallery item itself, so the getter returns whatever that
        /// item currently shows.
        /// </summary>
        public string VerticalOrientationCaption
        {
            get
            {
                return galleryItems[VERTICAL].Caption;
            }
            set
            {
                galleryItems[VERTICAL].Caption = value;
            }
        }

        public string HorizontalOrientationCaption
        {
            get
            {
                return galleryItems[HORIZONTAL].Caption;
            }
            set
            {
                galleryItems[HORIZONTAL].Caption = value;
            }
        }

        public event EventHandler SelectedOrientationChanged;

        /// <summary>
        /// Portrait is checked before the handler is attached, so construction raises no
        /// SelectedOrientationChanged. One column of two rows with the scroll bar hidden shows both
        /// choices.
        /// </summary>
        void InitializeComponent()
        {
            galleryItems = new List<LargeGalleryItem>(ITEMS_COUNT);
            for (int i = 0; i < ITEMS_COUNT; i++)
                galleryItems.Add(new LargeGalleryItem());
            galleryItems[VERTICAL].Tag = GeoPageOrientation.Vertical;
            galleryItems[VERTICAL].Image = Properties.Resources.PageOrientationVertical_32;
            galleryItems[HORIZONTAL].Tag = GeoPageOrientation.Horizontal;
            galleryItems[HORIZONTAL].Image = Properties.Resources.PageOrientationHorizontal_32;

            GalleryItemGroup galleryItemsGroup = new GalleryItemGroup();
            galleryItemsGroup.Items.AddRange(galleryItems.ToArray());
            GalleryDropDown.Gallery.Groups.Add(galleryItemsGroup);

            ((System.ComponentModel.ISupportInitialize)(this.GalleryDropDown)).BeginInit();
            GalleryDropDown.Gallery.ColumnCount = 1;
            GalleryDropDown.Gallery.RowCount = ITEMS_COUNT;
            GalleryDropDown.Gallery.ShowItemText = true;
            GalleryDropDown.Gallery.ShowScrollBar = ShowScrollBar.Hide;
            GalleryDropDown.Gallery.SetItemCheck(galleryItems[VERTICAL], true);
            ((System.ComponentModel.ISupportInitialize)(this.GalleryDropDown)).EndInit();
            GalleryDropDown.Gallery.ItemCheckedChanged += GalleryDropDown_Gallery_ItemCheckedChanged;


            Glyph = Properties.Resources.PageOrientation_16;
            LargeGlyph = Properties.Resources.PageOrientation_32;
        }

        /// <summary>
        /// Derived classes can override this to act on a change; an override that skips the base
        /// call stops SelectedOrientationChanged from being raised.
        /// </summary>
        protected virtual void OnSelectedOrientationChanged(EventArgs args)
        {
            if (SelectedOrientationChanged != null)
                SelectedOrientationChanged(this, args);
        }

        /// <summary>
        /// The cast relies on every item's Tag holding a GeoPageOrientation, as InitializeComponent
        /// assigns for both items.
        /// </summary>
        void GalleryDropDown_Gallery_ItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
        {
            // The field is updated before listeners are told, so handlers reading
            // SelectedOrientation see the new value.
            selectedOrientation = (GeoPageOrientation)e.Item.Tag;
            OnSelectedOrientationChanged(EventArgs.Empty);
        }
    }
}
