using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// A drop-down button whose items are the values of an enumeration, captioned by their
    /// EnumItem names; ItemsVisibility chooses which values are offered.
    /// </summary>
    public class EnumBarDropDownButton<TEnum> : BoundBarDropDownButton where TEnum : struct
    {
        private readonly EnumBarDropDownButtonItems<TEnum> itemsVisibility;

        public EnumBarDropDownButton()
        {
            DisplayMemberValueExtract += (sender, args) => args.MemberValue = ((Enum)args.DataSourceItem).ToName();
            ValueMemberValueExtract += (sender, args) => args.MemberValue = args.DataSourceItem;
            itemsVisibility = CreateItemsVisibility();
            itemsVisibility.Modified += (sender, args) => DataSource = itemsVisibility.GetVisibleItems();
            DataSource = itemsVisibility.GetVisibleItems();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EnumBarDropDownButtonItems<TEnum> ItemsVisibility
        {
            get { return itemsVisibility; }
        }

        /// <summary>The chosen value (the edit value), null when none is chosen.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TEnum? SelectedEnum
        {
            get { return EditValue as TEnum?; }
            set { EditValue = value; }
        }

        protected virtual EnumBarDropDownButtonItems<TEnum> CreateItemsVisibility()
        {
            return new EnumBarDropDownButtonItems<TEnum>();
        }
    }

    /// <summary>
    /// Which values of an enumeration an EnumBarDropDownButton offers (all of them, unless a
    /// subclass narrows them down); a change is announced by Modifying/Modified.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EnumBarDropDownButtonItems<TEnum> where TEnum : struct
    {
        public event EventHandler Modifying;
        public event EventHandler Modified;

        public virtual List<TEnum> GetVisibleItems()
        {
            return Enum.GetValues(typeof(TEnum)).Cast<TEnum>().ToList();
        }

        protected virtual void OnModifying(EventArgs args)
        {
            Modifying?.Invoke(this, args);
        }

        protected virtual void OnModified(EventArgs args)
        {
            Modified?.Invoke(this, args);
        }
    }
}
