/*
 * Provides a ribbon drop-down button that opens a gallery of web colours, draws each item as a
 * colour swatch, and reports the checked colour through SelectedColor and SelectedColorChanged.
 * Every constructor ends in InitializeComponent, which builds one gallery group, checks White and
 * then attaches the check-change and drawing handlers. The Color stored in each item's Tag links
 * building, drawing and selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Obvetor.Geo.Gui.Properties;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class BarPageColorButton : BarDropDownButton
    {
        #region Private fields

        /// <summary>
        /// Changes only when the user checks an item. Until then it stays at default(Color), even
        /// though White is shown as checked.
        /// </summary>
        private Color selectedColor;
        private List<LargeGalleryItem> galleryItems = new List<LargeGalleryItem>();

        #endregion

        #region Constructors

        public BarPageColorButton()
            : base()
        {
            InitializeComponent();
        }

        public BarPageColorButton(BarManager manager, string caption)
            : base(manager, caption)
        {
            InitializeComponent();
        }

        public BarPageColorButton(BarManager manager, string caption, int imageIndex)
            : base(manager, caption, imageIndex)
        {
            InitializeComponent();
        }

        public BarPageColorButton(BarManager manager, string caption, int imageIndex, BarShortcut shortcut)
            : base(manager, caption, imageIndex, shortcut)
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        public event EventHandler SelectedColorChanged;

        #endregion

        #region Public properties

        public Color SelectedColor { get { return selectedColor; } }

        #endregion

        #region Private methods

        /// <summary>
        /// White is checked before ItemCheckedChanged is subscribed, so that initial check does not
        /// set selectedColor or raise SelectedColorChanged. Transparent is skipped because it would
        /// draw an invisible swatch.
        /// </summary>
        private void InitializeComponent()
        {
            LargeGalleryItem itemToSelect = null;

            foreach (Color color in ColorListBoxViewInfo.WebColors)
            {
                if (color == Color.Transparent)
                    continue;

                LargeGalleryItem item = new LargeGalleryItem();
                item.Caption = color.Name;
                item.Tag = color;
                galleryItems.Add(item);

                if (color == Color.White)
                    itemToSelect = item;
            }

            GalleryItemGroup group = new GalleryItemGroup();
            group.Items.AddRange(galleryItems.ToArray());
            GalleryDropDown.Gallery.Groups.Add(group);

            GalleryDropDown.BeginInit();

            GalleryDropDown.Gallery.ColumnCount = 5;
            GalleryDropDown.Gallery.RowCount = 5;
            GalleryDropDown.Gallery.ImageSize = new Size(48, 16);
            GalleryDropDown.Gallery.ItemImageLocation = Locations.Right;
            GalleryDropDown.Gallery.ShowItemText = true;
            GalleryDropDown.Gallery.SizeMode = GallerySizeMode.SizeBetweenMinAndMax;
            GalleryDropDown.Gallery.SetItemCheck(itemToSelect, true);

            GalleryDropDown.EndInit();
            GalleryDropDown.Gallery.ItemCheckedChanged += GalleryDropDown_Gallery_ItemCheckedChanged;
            GalleryDropDown.GalleryCustomDrawItemImage += GalleryDropDown_GalleryCustomDrawItemImage;

            this.Glyph = Resources.PageColor_16;
            this.LargeGlyph = Resources.PageColor_32;
        }

        /// <summary>
        /// UseFont must be true for the explicit 6.75 pt Tahoma font to override the inherited
        /// appearance.
        /// </summary>
        protected override void InitializeAppearance(AppearanceObject appearance)
        {
            base.InitializeAppearance(appearance);

            appearance.Options.UseFont = true;
            appearance.Font = new Font("Tahoma", 6.75f);
            appearance.TextOptions.HAlignment = HorzAlignment.Center;
        }

        protected virtual void OnSelectedColorChanged(EventArgs args)
        {
            if (SelectedColorChanged != null)
                SelectedColorChanged(this, args);
        }

        #endregion

        #region Event handlers

        private void GalleryDropDown_Gallery_ItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            // Unchecked notifications are ignored, so only the newly checked item updates the
            // colour and raises the event.
            if (!e.Item.Checked)
                return;
            selectedColor = (Color)e.Item.Tag;
            OnSelectedColorChanged(EventArgs.Empty);
        }

        private void GalleryDropDown_GalleryCustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e)
        {
            // Every gallery item's Tag holds a Color, as set in InitializeComponent, so this cast
            // holds for each item drawn.
            using (Brush brush = new SolidBrush((Color)e.Item.Tag))
            {
                e.Cache.DrawRectangle(new Pen(Color.Black), e.Bounds);

                int borderWidth = 1;
                // The fill is inset by the border on every side. For example, 48×16 bounds at (x,
                // y) give a 46×14 fill at (x+1, y+1), which leaves the black outline visible.
                Rectangle centerRectangle = new Rectangle(e.Bounds.X + borderWidth, e.Bounds.Y + borderWidth,
                    e.Bounds.Width - (2 * borderWidth), e.Bounds.Height - (2 * borderWidth));
                e.Cache.FillRectangle(brush, centerRectangle);

                // Marking the event handled replaces the default image drawing with this swatch.
                e.Handled = true;
            }
        }

        #endregion
    }
}
