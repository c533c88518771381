// Stand-in for DevExpress.Utils, DevExpress.Utils.Drawing and DevExpress.Utils.Win (appearance settings,
// image collections, drawing cache and popup window base of the DevExpress WinForms suite), which no
// registry serves.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum Locations
    {
        Default,
        Left,
        Top,
        Right,
        Bottom
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>How a text is shown: its font and alignment, each used only when its Options flag is set.</summary>
    public partial class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
        public Font Font { get; set; }
    }

    /// <summary>Images of one size: each added image is held scaled to ImageSize.</summary>
    public partial class ImageCollection
    {
        private readonly ImageCollectionImages images = new ImageCollectionImages();

        public ImageCollection()
        {
            ImageSize = new Size(16, 16);
        }

        public Size ImageSize { get; set; }
        public ImageCollectionImages Images { get { return images; } }

        public void AddImage(Image image)
        {
            Bitmap bitmap = new Bitmap(ImageSize.Width, ImageSize.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.DrawImage(image, new Rectangle(Point.Empty, ImageSize));
            images.Add(bitmap);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode
    {
        Default,
        MiddleCenter,
        Stretch
    }

    /// <summary>Draws on a Graphics.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; private set; }
        public void DrawRectangle(Pen pen, Rectangle rectangle) { Graphics.DrawRectangle(pen, rectangle); }
        public void FillRectangle(Brush brush, Rectangle rectangle) { Graphics.FillRectangle(brush, rectangle); }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>A borderless drop-down window that closes when it loses the focus, unless KeepOpen.</summary>
    public class PopupBaseForm : Form
    {
        private bool shadowsVisible = true;

        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>Whether the window shows its drop shadow (the frame drawn around it).</summary>
        public bool ShadowsVisible { get { return shadowsVisible; } }

        protected virtual bool KeepOpen { get { return false; } }

        public void HideShadows()
        {
            shadowsVisible = false;
            Invalidate();
        }

        public void ShowHideShadows()
        {
            shadowsVisible = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (shadowsVisible)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (!KeepOpen)
                Hide();
        }
    }
}
