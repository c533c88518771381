/*
 * Provides a bar or ribbon button whose drop-down menu is built from a bound data source, with one
 * menu item per element and that element's value stored in the item's Tag. RefreshDataSource fills
 * the menu. SetButtonStyle then picks the button style from ActAsCheck, ActAsButtonWhenSingleItem
 * and the menu's item count. Picking a menu item sets EditValue, which copies that item's large
 * glyph and, if ChangeCaptionToSelectedItem is on, its caption onto the button. In check mode the
 * chosen link is pushed down by switching it to Check style, and the suppressItemClick flag stops
 * the click that follows a press on an already-down button. Glyphs are drawn per item by
 * GlyphAppearance when GlyphAutoDraw is on.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Gui.Common;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
namespace Obvetor.Geo.Gui.Controls.Editors {
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BoundBarDropDownButton : BarButtonItem {

        /// <summary>
        /// Read by RefreshDataSource as an IListSource or an IEnumerable; any other non-null object
        /// leaves nothing to enumerate.
        /// </summary>
        private object dataSource;
        /// <summary>
        /// DisplayMember and ValueMember are read only when RefreshDataSource runs, because their
        /// setters do not rebuild the menu; set them before DataSource or call RefreshDataSource
        /// afterwards.
        /// </summary>
        private string displayMember;
        private string valueMember;
        /// <summary>
        /// Changed only through the EditValue setter, which accepts only values that match some
        /// menu item's Tag.
        /// </summary>
        private object editValue;
        private bool actAsCheck = true;
        private bool changeCaptionToSelectedItem;
        private bool actAsButtonWhenSingleItem;
        private bool glyphAutoDraw;

        private BoundBarItemGlyphAppearance glyphAppearance = new BoundBarItemGlyphAppearance();

        private RibbonControl ribbonControl;
        /// <summary>
        /// Created once and kept for the control's life; RefreshDataSource replaces its links but
        /// never the menu itself.
        /// </summary>
        private PopupMenu dropDownMenu = new PopupMenu();
        /// <summary>
        /// The link that was last clicked or that opened the menu; the Down setter measures it and
        /// BtnDataSourceItem_ItemClick clicks it.
        /// </summary>
        private BarButtonItemLink activeButtonLink;

        /// <summary>
        /// Set by ItemPress when the button is already down and cleared by the next ItemClick,
        /// which then does nothing else.
        /// </summary>
        private bool suppressItemClick;
        /// <summary>
        /// Holds the last caption given through Caption, so it can be restored when
        /// ChangeCaptionToSelectedItem is turned off.
        /// </summary>
        private string initialCaption;

        /// <summary>
        /// SetButtonStyle runs here with an empty menu, so a new button starts in DropDown style,
        /// and ActAsDropDown is false because ActAsCheck defaults to true.
        /// </summary>
        public BoundBarDropDownButton() {
            AllowAllUp = true;
            DropDownEnabled = true;
            DropDownControl = dropDownMenu;
            SetButtonStyle();
            ItemClick += BoundBarDropDownButton_ItemClick;
            ItemPress += BoundBarDropDownButton_ItemPress;
            DownChanged += BoundBarDropDownButton_DownChanged;
            glyphAppearance.Modified += GlyphAppearance_Modified;
            dropDownMenu.Popup += DropDownMenu_Popup;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSource {
            get { return this.dataSource; }
            set {
                if (this.dataSource != value) {
                    this.dataSource = value;
                    this.RefreshDataSource();
                    this.OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }
        [DefaultValue(null)]
        public virtual string DisplayMember {
            get { return this.displayMember; }
            set {
                if (this.displayMember != value) {
                    this.displayMember = value;
                }
            }
        }
        [DefaultValue(null)]
        public virtual string ValueMember {
            get { return this.valueMember; }
            set {
                if (this.valueMember != value) {
                    this.valueMember = value;
                }
            }
        }

        [DefaultValue(null)]
        public virtual object EditValue {
            get { return this.editValue; }
            set {
                if (this.editValue != value) {
                    BarButtonItem menuItem = this.GetMenuItemByEditValue(value);
                    if (menuItem != null) {
                        editValue = value;
                        // The button shows the selected item's 32x32 glyph, which is null unless
                        // glyphs have been drawn.
                        this.Glyph = menuItem.LargeGlyph;
                        if (changeCaptionToSelectedItem) {
                            base.Caption = menuItem.Caption;
                        }
                        this.OnEditValueChanged(EventArgs.Empty);
                    }
                }
            }
        }

        [DefaultValue(true)]
        public bool ActAsCheck {
            get { return this.actAsCheck; }
            set {
                if (this.actAsCheck != value) {
                    this.actAsCheck = value;
                    this.SetButtonStyle();
                }
            }
        }

        [DefaultValue(false)]
        public bool ActAsButtonWhenSingleItem {
            get { return this.actAsButtonWhenSingleItem; }
            set {
                if (this.actAsButtonWhenSingleItem != value) {
                    this.actAsButtonWhenSingleItem = value;
                    this.SetButtonStyle();
                }
            }
        }

        /// <summary>
        /// Example: with ActAsButtonWhenSingleItem on, exactly one menu item and ActAsCheck on, the
        /// result is a plain Check button with no menu. In every other case the style is DropDown,
        /// and ActAsDropDown is true only when ActAsCheck is off, so in check mode the button body
        /// and its arrow are separate click targets.
        /// </summary>
        private void SetButtonStyle() {
            if (actAsButtonWhenSingleItem && dropDownMenu.ItemLinks.Count == 1) {
                if (actAsCheck) {
                    ButtonStyle = BarButtonStyle.Check;
                } else {
                    ButtonStyle = BarButtonStyle.Default;
                }
                ActAsDropDown = false;
                return;
            }
            ButtonStyle = BarButtonStyle.DropDown;
            ActAsDropDown = !actAsCheck;
        }

        [DefaultValue(false)]
        public virtual bool GlyphAutoDraw {
            get { return this.glyphAutoDraw; }
            set {
                if (this.glyphAutoDraw != value) {
                    glyphAutoDraw = value;
                    if (value) {
                        this.RedrawDataSourceItemsButtonsGlyphs();
                        return;
                    }
                    foreach (BarButtonItemLink link in dropDownMenu.ItemLinks) {
                        link.Item.Glyph = null;
                        link.Item.LargeGlyph = null;
                    }
                }
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BoundBarItemGlyphAppearance GlyphAppearance {
            get { return glyphAppearance; }
        }

        [DefaultValue(false)]
        public bool ChangeCaptionToSelectedItem {
            get { return this.changeCaptionToSelectedItem; }
            set {
                if (changeCaptionToSelectedItem != value) {
                    changeCaptionToSelectedItem = value;
                    if (value) {
                        BarButtonItem menuItem = GetMenuItemByEditValue(editValue);
                        if (menuItem != null && Caption != menuItem.Caption) {
                            base.Caption = menuItem.Caption;
                        }
                    } else {
                        base.Caption = initialCaption;
                    }
                }
            }
        }

        [DefaultValue(null), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string InitialCaption {
            get { return this.initialCaption; }
            set {
                if (this.initialCaption != value) {
                    this.initialCaption = value;
                }
            }
        }

        /// <summary>
        /// The setter does nothing at all when ActAsCheck is off. In drop-down mode, pressing pins
        /// SmallWithoutTextWidth to the active link's current on-screen width before switching to
        /// the arrow-less Check style, and releasing clears the width and restores DropDown.
        /// Setting it true therefore needs ActiveButtonLink, which in turn needs at least one link.
        /// </summary>
        public override bool Down {
            get { return base.Down; }
            set {
                if (actAsCheck) {
                    if (base.Down != value) {
                        if (ShouldActAsButton) {
                            if (value) {
                                base.Down = true;
                            } else {
                                base.Down = false;
                            }
                        } else {
                            if (value) {
                                this.SmallWithoutTextWidth = ActiveButtonLink.ScreenBounds.Width;
                                base.ButtonStyle = BarButtonStyle.Check;
                                base.Down = true;
                            } else {
                                this.SmallWithoutTextWidth = 0;
                                base.Down = false;
                                base.ButtonStyle = BarButtonStyle.DropDown;
                            }
                        }
                    }
                }
            }
        }
        [DefaultValue(null)]

        public RibbonControl RibbonControl {
            get {
                return this.ribbonControl;
            }
            set {
                if (this.ribbonControl != value) {
                    ribbonControl = value;
                    if (!DesignMode) {
                        if (dropDownMenu.Ribbon != null) {
                            foreach (BarButtonItemLink link in dropDownMenu.ItemLinks) {
                                dropDownMenu.Ribbon.Items.Remove(link.Item);
                            }
                        }
                        dropDownMenu.Ribbon = value;
                        if (dropDownMenu.Ribbon != null) {
                            var items = dropDownMenu.ItemLinks.Cast<BarItemLink>().Select(item => item.Item).ToArray();
                            dropDownMenu.Ribbon.Items.AddRange(items);
                        }
                    }

                }
            }
        }

        #region hidden properties

        /// <summary>
        /// Every assignment is stored as InitialCaption, but the visible caption changes only while
        /// it is not showing the selected item's caption.
        /// </summary>
        public override string Caption {
            get { return base.Caption; }
            set {
                this.initialCaption = value;
                if (!changeCaptionToSelectedItem) {
                    base.Caption = value;
                }
            }
        }

        /// <summary>
        /// These overrides only hide members from the designer and serialization; the control
        /// itself sets ButtonStyle, the drop-down settings and the glyphs.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BarButtonStyle ButtonStyle {
            get { return base.ButtonStyle; }
            set { base.ButtonStyle = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowAllUp {
            get { return base.AllowAllUp; }
            set { base.AllowAllUp = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ActAsDropDown {
            get { return base.ActAsDropDown; }
            set { base.ActAsDropDown = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool DropDownEnabled {
            get { return base.DropDownEnabled; }
            set { base.DropDownEnabled = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DevExpress.XtraBars.PopupControl DropDownControl {
            get { return base.DropDownControl; }
            set { base.DropDownControl = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image Glyph {
            get { return base.Glyph; }
            set { base.Glyph = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image GlyphDisabled {
            get { return base.GlyphDisabled; }
            set { base.GlyphDisabled = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image LargeGlyph {
            get { return base.LargeGlyph; }
            set { base.LargeGlyph = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image LargeGlyphDisabled {
            get { return base.LargeGlyphDisabled; }
            set { base.LargeGlyphDisabled = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ImageIndex {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ImageIndexDisabled {
            get { return base.ImageIndexDisabled; }
            set { base.ImageIndexDisabled = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int LargeImageIndex {
            get { return base.LargeImageIndex; }
            set { base.LargeImageIndex = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int LargeImageIndexDisabled {
            get { return base.LargeImageIndexDisabled; }
            set { base.LargeImageIndexDisabled = value; }
        }
        #endregion

        /// <summary>
        /// Uses the same test as the first branch of SetButtonStyle, so it is true exactly when the
        /// button is shown without its menu.
        /// </summary>
        private bool ShouldActAsButton {
            get { return actAsButtonWhenSingleItem && dropDownMenu.ItemLinks.Count == 1; }
        }
        /// <summary>
        /// Falls back to the button's first link and keeps it until it is set again; returns null
        /// while the button has no links.
        /// </summary>
        private BarButtonItemLink ActiveButtonLink {
            get {
                if (activeButtonLink == null && this.Links.Count > 0) {
                    activeButtonLink = this.Links[0] as BarButtonItemLink;
                }
                return activeButtonLink;
            }
            set {
                this.activeButtonLink = value;
            }
        }

        /// <summary>
        /// The menu is cleared even when DataSource is null. An IListSource is read through
        /// GetList, and anything else is enumerated directly. Glyphs and the button style are
        /// recomputed only after all items have been added, because both depend on the final item
        /// count and Tags.
        /// </summary>
        public void RefreshDataSource() {
            dropDownMenu.ItemLinks.Clear();
            if (this.dataSource == null) {
                return;
            }
            dropDownMenu.BeginUpdate();
            IEnumerable sourceItems = this.dataSource is IListSource ? ((IListSource)this.dataSource).GetList() : this.dataSource as IEnumerable;
            foreach (object item in sourceItems) {
                DataSourceMemberValueExtractEventArgs args = new DataSourceMemberValueExtractEventArgs(item);
                OnDisplayMemberValueExtract(args);
                // A handler provides a value by setting MemberValue to non-null; otherwise the
                // member is read by reflection and must not be null, because ToString is called on
                // it.
                String displayValue = args.MemberValue != null ? args.MemberValue.ToString() : ReflectionHelper.GetObjectMemberValue(item, displayMember).ToString();

                // The same args object is reused, so MemberValue is reset here; otherwise the
                // display value would be taken as the item's value.
                args.MemberValue = null;
                OnValueMemberValueExtract(args);
                object value = args.MemberValue != null ? args.MemberValue : ReflectionHelper.GetObjectMemberValue(item, valueMember);
                BarButtonItem menuItem = new BarButtonItem {
                    ButtonStyle = BarButtonStyle.Default,
                    Caption = displayValue,
                    Tag = value
                };
                menuItem.ItemClick += BtnDataSourceItem_ItemClick;
                dropDownMenu.ItemLinks.Add(menuItem);
                // When nothing is selected yet, the first element's value becomes EditValue.
                // Example: with elements (A,1) and (B,2) and EditValue null, EditValue becomes 1.
                // The lookup succeeds because the item was added just above.
                if (this.EditValue == null) {
                    EditValue = value;
                }
            }
            if (ShouldActAsButton) {
                // In single-item mode the menu never shows, so the button's own Tag carries that
                // one item's value.
                Tag = dropDownMenu.ItemLinks[0].Item.Tag;
            }
            if (glyphAutoDraw) {
                RedrawDataSourceItemsButtonsGlyphs();
            }
            dropDownMenu.EndUpdate();
            SetButtonStyle();
        }

        /// <summary>
        /// Searches linearly with object.Equals on each Tag and returns the first match, or null.
        /// Every link is cast to BarButtonItemLink.
        /// </summary>
        internal BarButtonItem GetMenuItemByEditValue(object editValue) {
            BarButtonItemLink link = dropDownMenu.ItemLinks.Cast<BarButtonItemLink>().FirstOrDefault(item => object.Equals(item.Item.Tag, editValue));
            if (link == null) {
                return null;
            }
            return link.Item;
        }

        /// <summary>
        /// Each item's old glyphs are disposed before new 16x16 and 32x32 bitmaps are drawn from
        /// its Tag; DrawGlyph takes the bitmap by ref and may replace it. The button's Glyph is
        /// cleared first because it points at a menu item's LargeGlyph that is about to be
        /// disposed, and it is set again from the selected item at the end.
        /// </summary>
        protected void RedrawDataSourceItemsButtonsGlyphs() {
            this.BeginUpdate();
            this.Glyph = null;
            foreach (BarButtonItemLink link in dropDownMenu.ItemLinks) {
                if (link.Item.Glyph != null) {
                    link.Item.Glyph.Dispose();
                    link.Item.Glyph = null;
                }
                if (link.Item.LargeGlyph != null) {
                    link.Item.LargeGlyph.Dispose();
                    link.Item.LargeGlyph = null;
                }
                Bitmap[] bitmaps = new Bitmap[] { new Bitmap(16, 16), new Bitmap(32, 32) };
                if (glyphAppearance != null) {
                    for (int i = 0; i < bitmaps.Length; i++) {
                        glyphAppearance.DrawGlyph(link.Item.Tag, ref bitmaps[i]);
                    }
                }
                link.Item.Glyph = bitmaps[0];
                link.Item.LargeGlyph = bitmaps[1];
            }
            var currentItem = GetMenuItemByEditValue(editValue);
            if (currentItem != null) {
                this.Glyph = currentItem.LargeGlyph;
            }
            this.EndUpdate();
        }

        protected virtual void OnDataSourceChanged(EventArgs args) {
            if (this.DataSourceChanged != null) {
                this.DataSourceChanged(this, args);
            }
        }
        protected virtual void OnEditValueChanged(EventArgs args) {
            if (this.EditValueChanged != null) {
                this.EditValueChanged(this, args);
            }
        }
        protected virtual void OnDropDownMenuItemClick(ItemClickEventArgs args) {
            if (DropDownMenuItemClick != null) {
                DropDownMenuItemClick(this, args);
            }
        }

        /// <summary>
        /// A handler sets args.MemberValue to override the reflection lookup for the element in
        /// args.
        /// </summary>
        protected virtual void OnDisplayMemberValueExtract(DataSourceMemberValueExtractEventArgs args) {
            if (DisplayMemberValueExtract != null) {
                DisplayMemberValueExtract(this, args);
            }
        }
        protected virtual void OnValueMemberValueExtract(DataSourceMemberValueExtractEventArgs args) {
            if (ValueMemberValueExtract != null) {
                ValueMemberValueExtract(this, args);
            }
        }

        public event EventHandler DataSourceChanged;
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler DropDownMenuItemClick;

        public event DataSourceMemberValueExtractEventHandler DisplayMemberValueExtract;
        public event DataSourceMemberValueExtractEventHandler ValueMemberValueExtract;

        void GlyphAppearance_Modified(object sender, EventArgs e) {
            if (glyphAutoDraw) {
                this.RedrawDataSourceItemsButtonsGlyphs();
            }
        }

        /// <summary>
        /// The order matters: the selection is updated and reported first, and then in check mode
        /// the active link is clicked, which runs BoundBarDropDownButton_ItemClick and pushes the
        /// button down.
        /// </summary>
        private void BtnDataSourceItem_ItemClick(object sender, ItemClickEventArgs e) {
            EditValue = e.Item.Tag;
            OnDropDownMenuItemClick(e);
            if (actAsCheck) {
                PerformClick(ActiveButtonLink);
            }
        }
        /// <summary>
        /// A press on a button that is already down marks the next click to be skipped, so that
        /// click does not run the selection and Down logic in ItemClick.
        /// </summary>
        private void BoundBarDropDownButton_ItemPress(object sender, ItemClickEventArgs e) {
            if (Down) {
                suppressItemClick = true;
            }
        }
        /// <summary>
        /// In single-item mode a click on the button counts as picking the one item and raises
        /// DropDownMenuItemClick, without changing EditValue. In DropDown style, the clicked link
        /// becomes the active link and is pushed down.
        /// </summary>
        private void BoundBarDropDownButton_ItemClick(object sender, ItemClickEventArgs e) {
            if (suppressItemClick) {
                suppressItemClick = false;
                return;
            }
            if (ShouldActAsButton) {
                OnDropDownMenuItemClick(e);
            }
            if (ButtonStyle == BarButtonStyle.DropDown) {
                ActiveButtonLink = e.Link as BarButtonItemLink;
                Down = true;
            }
        }

        private void BoundBarDropDownButton_DownChanged(object sender, ItemClickEventArgs e) {
            if (Down == false) {
                Down = false;
            }
        }

        /// <summary>
        /// The link whose arrow opened the menu becomes the active link, so a later pick from the
        /// menu presses that same link.
        /// </summary>
        void DropDownMenu_Popup(object sender, EventArgs e) {
            ActiveButtonLink = dropDownMenu.Activator as BarButtonItemLink;
        }
    }
}
