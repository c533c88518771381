// Stand-in for more of DevExpress.Utils (text trimming and wrapping of the appearance settings) of the
// DevExpress WinForms suite, which no registry serves.
namespace DevExpress.Utils
{
    public enum Trimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        EllipsisPath
    }

    public enum WordWrap
    {
        Default,
        NoWrap,
        Wrap
    }

    public partial class TextOptions
    {
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public class KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }

        public System.Windows.Forms.Keys Key { get; private set; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public partial class SuperToolTip
    {
    }

    public static class ControlUtils
    {
        /// <summary>Whether drop-downs may open anywhere on the virtual screen (kept; nothing else reads it here).</summary>
        public static bool UseVirtualScreenForDropDown { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
    }

    public partial class AppearanceObject
    {
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color ForeColor { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>The images of a designer's image collection, with their key names.</summary>
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(System.Collections.Generic.IEnumerable<System.Drawing.Image> images) { Images = new System.Collections.Generic.List<System.Drawing.Image>(images); }

        public System.Collections.Generic.List<System.Drawing.Image> Images { get; private set; }
    }

    public partial class ImageCollection : System.ComponentModel.ISupportInitialize
    {
        public ImageCollection(System.ComponentModel.IContainer container) : this() { }

        /// <summary>Takes the streamer's images.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(images); }
            set { images.Clear(); if (value != null) images.AddRange(value.Images); }
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    /// <summary>The images of an image collection; SetKeyName names the image at an index.</summary>
    public class ImageCollectionImages : System.Collections.Generic.List<System.Drawing.Image>
    {
        private readonly System.Collections.Generic.Dictionary<int, string> keyNames = new System.Collections.Generic.Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            if (index < 0 || index >= Count) throw new System.IndexOutOfRangeException();
            keyNames[index] = name;
        }
    }
}
