/*
 * A bar button that opens a gallery popup when clicked instead of running a command. Every
 * constructor calls InitializeComponent, which creates the GalleryDropDown. It sets up the gallery
 * for 32x32 images, single-check items and near-aligned caption and description text, then
 * attaches it as the button's drop-down. Subclasses fill the gallery through the protected
 * GalleryDropDown property, and RibbonControl passes through to the popup's Ribbon.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class BarDropDownButton : BarButtonItem
    {
        #region Fields

        /// <summary>
        /// Created by InitializeComponent in every constructor, so RibbonControl and
        /// GalleryDropDown can read it without a null check.
        /// </summary>
        GalleryDropDown galleryDropDown;

        #endregion

        public BarDropDownButton()
            : base()
        {
            InitializeComponent();
        }

        public BarDropDownButton(BarManager manager, string caption)
            : base(manager, caption)
        {
            InitializeComponent();
        }

        public BarDropDownButton(BarManager manager, string caption, int imageIndex)
            : base(manager, caption, imageIndex)
        {
            InitializeComponent();
        }

        public BarDropDownButton(BarManager manager, string caption, int imageIndex, BarShortcut shortcut)
            : base(manager, caption, imageIndex, shortcut)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the popup's Ribbon directly; usable right after construction because
        /// every constructor creates the popup.
        /// </summary>
        public RibbonControl RibbonControl
        {
            get 
            {
                return galleryDropDown.Ribbon;
            }
            set
            {
                galleryDropDown.Ribbon = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid and from serialization, so the designer neither shows nor
        /// persists the popup that InitializeComponent assigns; the override only delegates to the
        /// base.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override DevExpress.XtraBars.PopupControl DropDownControl
        {
            get
            {
                return base.DropDownControl;
            }
            set
            {
                base.DropDownControl = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected GalleryDropDown GalleryDropDown
        {
            get 
            {
                return galleryDropDown;
            }
        }

        /// <summary>
        /// Gallery settings are applied between BeginInit and EndInit so the popup takes them as
        /// one batch. The button style and DropDownControl are set only after the popup is fully
        /// configured.
        /// </summary>
        void InitializeComponent()
        {
            galleryDropDown = new GalleryDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown)).BeginInit();

            galleryDropDown.Gallery.AllowFilter = false;
            galleryDropDown.Gallery.DrawImageBackground = false;
            galleryDropDown.Gallery.ImageSize = new System.Drawing.Size(32, 32);
            galleryDropDown.Gallery.ItemImageLayout = ImageLayoutMode.MiddleCenter;
            galleryDropDown.Gallery.ItemCheckMode = ItemCheckMode.SingleCheck;
            galleryDropDown.Gallery.ShowGroupCaption = false;
            galleryDropDown.Gallery.ShowScrollBar = ShowScrollBar.Auto;
            InitializeAppearance(galleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Normal);
            InitializeAppearance(galleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Hovered);
            InitializeAppearance(galleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Normal);
            InitializeAppearance(galleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Hovered);
            galleryDropDown.Gallery.DistanceItemImageToText = 10;

            // 
            // galleryDropDown
            // 
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown)).EndInit();

            galleryDropDown.GalleryCustomDrawItemImage += GalleryDropDown_GalleryCustomDrawItemImage;

            // 
            // BarDropDownButton
            // 
            this.ButtonStyle = BarButtonStyle.DropDown;
            this.ActAsDropDown = true;
            this.DropDownControl = galleryDropDown;
        }

        /// <summary>
        /// UseTextOptions must be true or the alignment below is not applied. Virtual, so
        /// subclasses can change how item captions and descriptions are aligned.
        /// </summary>
        protected virtual void InitializeAppearance(AppearanceObject appearance)
        {
            appearance.Options.UseTextOptions = true;
            appearance.TextOptions.HAlignment = HorzAlignment.Near;
            appearance.TextOptions.VAlignment = VertAlignment.Center;
        }

        /// <summary>
        /// The popup is disposed only on explicit disposal, not when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose (disposing);
            if (disposing)
                galleryDropDown.Dispose();
        }

        void GalleryDropDown_GalleryCustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e)
        {
        }
    }
}
