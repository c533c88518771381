// Stand-in for DevExpress.XtraEditors.Registrator (the editor registry of the DevExpress WinForms suite) and
// the view-info, painter and accessibility types that a registration names, none of which a registry
// serves. The registry maps an editor type name to its editor and repository item types; an editor makes
// its Properties from it. Drawing is left to the WinForms controls, so painters and view infos are markers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.Registrator
{
    public enum EditImageIndexes
    {
        TextEdit,
        ComboBoxEdit,
        ImageComboBoxEdit,
        LookUpEdit,
        ColorEdit,
        TimeEdit
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }

        public string RegisterMethodName { get; private set; }
    }

    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
        }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, EditImageIndexes imageIndex, Type accessibleType)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, (Image)null)
        {
            ImageIndex = imageIndex;
            AccessibleType = accessibleType;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        public Image Image { get; private set; }
        public EditImageIndexes ImageIndex { get; private set; }
        public Type AccessibleType { get; private set; }
    }

    public class EditorClassInfoCollection : IEnumerable
    {
        private readonly List<EditorClassInfo> infos = new List<EditorClassInfo>();

        public int Count { get { lock (infos) return infos.Count; } }

        /// <summary>The registration of that editor type name, or null.</summary>
        public EditorClassInfo this[string name]
        {
            get { lock (infos) return infos.Find(info => info.Name == name); }
        }

        public void Add(EditorClassInfo info) { lock (infos) infos.Add(info); }
        public void Remove(EditorClassInfo info) { lock (infos) infos.Remove(info); }
        public IEnumerator GetEnumerator() { lock (infos) return infos.ToArray().GetEnumerator(); }
    }

    public class EditorRegistrationInfo
    {
        private static readonly EditorRegistrationInfo defaultInfo = new EditorRegistrationInfo();
        private readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();

        public static EditorRegistrationInfo Default { get { return defaultInfo; } }
        public EditorClassInfoCollection Editors { get { return editors; } }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
    }

    public class ButtonEditPainter : BaseEditPainter
    {
    }

    public class ImageComboBoxEditPainter : ButtonEditPainter
    {
    }

    public class ColorEditPainter : ButtonEditPainter
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class BaseEditViewInfo
    {
    }

    public class ComboBoxViewInfo : BaseEditViewInfo
    {
    }

    public class ImageComboBoxEditViewInfo : ComboBoxViewInfo
    {
    }

    public class LookUpEditViewInfo : BaseEditViewInfo
    {
    }

    public class ColorEditViewInfo : BaseEditViewInfo
    {
    }
}

namespace DevExpress.Accessibility
{
    public class ComboBoxEditAccessible
    {
    }
}
