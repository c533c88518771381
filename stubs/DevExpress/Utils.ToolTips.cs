// Stand-in for DevExpress.Utils (DevExpress WinForms suite, not served): the tool tip controller
// (shown through a System.Windows.Forms.ToolTip, HTML tags left out), super tool tips' title and
// text items (shown as plain text), an appearance's image, the layout serializer interface and the
// image collection type converter, as 035 calls them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    /// <summary>Shows hints at screen points; with AllowHtmlText, the text without its tags.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private Form host;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public bool AllowHtmlText { get; set; }
        public bool Active { get { return toolTip.Active; } set { toolTip.Active = value; } }

        public void ShowHint(string text, ToolTipLocation location, Point screenPoint)
        {
            if (!Active) return;
            if (host == null)
                host = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, Size = new Size(1, 1), StartPosition = FormStartPosition.Manual };
            // Below and right of the point (BottomRight, the location called), clear of the cursor: a
            // window under it takes the mouse from the control that asked for the hint, which hides it.
            host.Location = screenPoint + new Size(SystemInformation.CursorSize.Width / 2, SystemInformation.CursorSize.Height / 2);
            if (!host.Visible) host.Show();
            toolTip.Show(AllowHtmlText ? Regex.Replace(text, "<[^>]*>", "") : text, host, 0, 0);
        }

        public void HideHint()
        {
            if (host != null) toolTip.Hide(host);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { toolTip.Dispose(); host?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Serializing
{
    /// <summary>A control whose layout is saved to and restored from a stream.</summary>
    public interface ISupportXtraSerializer
    {
        void SaveLayoutToStream(Stream stream);
        void RestoreLayoutFromStream(Stream stream);
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Design-time converter of an image collection property.</summary>
    public class ImageCollectionImagesConverter : TypeConverter
    {
    }
}

namespace DevExpress.Utils
{
    /// <summary>The title and text items of a super tool tip, as the designer adds them.</summary>
    public partial class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }

        public System.Collections.Generic.List<BaseToolTipItem> Items { get; } = new System.Collections.Generic.List<BaseToolTipItem>();

        public override string ToString()
        {
            return string.Join(System.Environment.NewLine, Items.ConvertAll(item => item.Text));
        }
    }

    public partial class AppearanceObject
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public System.Drawing.Image Image { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }
}
