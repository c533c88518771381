// Stand-in for DevExpress.XtraEditors.Controls (the editors' items, buttons and event arguments of the
// DevExpress WinForms suite), which no registry serves. The item collections tell their repository item
// of each change, so that the editor showing them is rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Ellipsis,
        Glyph,
        Delete,
        Down,
        DropDown,
        Left,
        Right,
        Redo,
        SpinLeft,
        SpinRight
    }

    public class ChangingEventArgs : EventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Enabled = true;
            Index = -1;
        }

        public ButtonPredefines Kind { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public bool IsDefaultButton { get; set; }
        public bool Enabled { get; set; }

        /// <summary>Position within the collection that holds the button.</summary>
        public int Index { get; internal set; }
    }

    public partial class EditorButtonCollection : IEnumerable
    {
        private readonly List<EditorButton> buttons = new List<EditorButton>();
        private readonly RepositoryItem owner;

        public EditorButtonCollection(RepositoryItem owner) { this.owner = owner; }

        public int Count { get { return buttons.Count; } }
        public EditorButton this[int index] { get { return buttons[index]; } }

        public int Add(EditorButton button)
        {
            button.Index = buttons.Count;
            buttons.Add(button);
            if (owner != null)
                owner.OnPropertiesChanged();
            return button.Index;
        }

        public IEnumerator GetEnumerator() { return buttons.GetEnumerator(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }

        public object Value { get; set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    /// <summary>The items of a combo box; a ComboBoxItem added is held as its Value, which the list shows.</summary>
    public partial class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();
        private readonly RepositoryItem owner;

        public ComboBoxItemCollection(RepositoryItem owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } }

        public int Add(object item)
        {
            ComboBoxItem comboBoxItem = item as ComboBoxItem;
            items.Add(comboBoxItem != null ? comboBoxItem.Value : item);
            owner.OnPropertiesChanged();
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
            owner.OnPropertiesChanged();
        }

        public void BeginUpdate() { owner.BeginUpdate(); }
        public void EndUpdate() { owner.EndUpdate(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : IEnumerable
    {
        private readonly List<ImageComboBoxItem> items = new List<ImageComboBoxItem>();
        private readonly RepositoryItem owner;

        public ImageComboBoxItemCollection(RepositoryItem owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public ImageComboBoxItem this[int index] { get { return items[index]; } }

        /// <summary>
        /// Each add and Clear tells the repository item at once, since this collection has no
        /// BeginUpdate or EndUpdate to group them. DevExpress's image combo box item collection has
        /// both, as the plain combo box collection does here.
        /// </summary>
        public int Add(ImageComboBoxItem item)
        {
            items.Add(item);
            owner.OnPropertiesChanged();
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
            owner.OnPropertiesChanged();
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public partial class RadioGroupItemCollection : IEnumerable
    {
        private readonly List<RadioGroupItem> items = new List<RadioGroupItem>();
        private readonly RepositoryItem owner;

        public RadioGroupItemCollection(RepositoryItem owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public RadioGroupItem this[int index] { get { return items[index]; } }

        public int Add(RadioGroupItem item)
        {
            items.Add(item);
            owner.OnPropertiesChanged();
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
            owner.OnPropertiesChanged();
        }

        public void BeginUpdate() { owner.BeginUpdate(); }
        public void EndUpdate() { owner.EndUpdate(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }

        public string FieldName { get; set; }
    }

    public partial class LookUpColumnInfoCollection : IEnumerable
    {
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();

        public int Count { get { return columns.Count; } }
        public LookUpColumnInfo this[int index] { get { return columns[index]; } }
        public void Add(LookUpColumnInfo column) { columns.Add(column); }
        public void Clear() { columns.Clear(); }
        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }
}
