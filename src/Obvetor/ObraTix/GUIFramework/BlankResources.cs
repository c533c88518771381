using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// The images and icons of the GUI framework are not shipped (no image files, no .resx): a resource
    /// that the assembly does not hold is read as a blank 16x16 placeholder.
    /// </summary>
    internal static class BlankResources
    {
        /// <summary>The manifest resource, or a blank PNG image when the assembly has none of that name.</summary>
        public static Stream ImageStream(Assembly assembly, string name)
        {
            Stream stream = assembly.GetManifestResourceStream(name);
            if (stream != null)
            {
                return stream;
            }
            MemoryStream blank = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                bitmap.Save(blank, ImageFormat.Png);
            }
            blank.Position = 0;
            return blank;
        }

        /// <summary>The manifest resource, or a blank icon when the assembly has none of that name.</summary>
        public static Stream IconStream(Assembly assembly, string name)
        {
            Stream stream = string.IsNullOrEmpty(name) ? null : assembly.GetManifestResourceStream(name);
            if (stream != null)
            {
                return stream;
            }
            MemoryStream blank = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (Icon icon = Icon.FromHandle(bitmap.GetHicon()))
            {
                icon.Save(blank);
            }
            blank.Position = 0;
            return blank;
        }

        /// <summary>
        /// An image list streamer holding blank images (the designer names up to as many of them).
        /// </summary>
        public static ImageListStreamer ImageListStreamer(int count)
        {
            Image[] images = new Image[count];
            for (int i = 0; i < count; i++)
            {
                images[i] = new Bitmap(16, 16);
            }
            using (ImageList list = new ImageList())
            {
                list.Images.AddRange(images);
                ImageListStreamer streamer = list.ImageStream;
                using (ImageList check = new ImageList())
                {
                    check.ImageStream = streamer;
                    if (check.Images.Count == count)
                    {
                        return streamer;
                    }
                }
            }
            // Mono's streamer taken from a list carries no images: its fields are filled directly.
            ImageListStreamer filled = (ImageListStreamer)FormatterServices.GetUninitializedObject(typeof(ImageListStreamer));
            typeof(ImageListStreamer).GetField("images", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(filled, images);
            typeof(ImageListStreamer).GetField("image_size", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(filled, new Size(16, 16));
            return filled;
        }
    }

    /// <summary>
    /// The designer resources of a form: the property that a resource name ("field.Property") sets
    /// tells which blank placeholder to give (an image list's images, an image collection's images,
    /// an icon, an image).
    /// </summary>
    internal class BlankComponentResourceManager : System.ComponentModel.ComponentResourceManager
    {
        private const int ImageCount = 16;
        private readonly Type resourceSource;

        public BlankComponentResourceManager(Type t)
            : base(t)
        {
            resourceSource = t;
        }

        public override object GetObject(string name)
        {
            return GetObject(name, null);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            Type propertyType = PropertyType(name);
            if (propertyType == typeof(ImageListStreamer))
            {
                return BlankResources.ImageListStreamer(ImageCount);
            }
            if (propertyType == typeof(DevExpress.Utils.ImageCollectionStreamer))
            {
                List<Image> images = new List<Image>();
                for (int i = 0; i < ImageCount; i++)
                {
                    images.Add(new Bitmap(16, 16));
                }
                return new DevExpress.Utils.ImageCollectionStreamer(images);
            }
            if (propertyType == typeof(Icon))
            {
                return new Icon(BlankResources.IconStream(resourceSource.Assembly, string.Empty));
            }
            if (propertyType == typeof(string))
            {
                return null;
            }
            return new Bitmap(16, 16);
        }

        /// <summary>The type of the property named by "field.Property" ("$this.Property": the form's own).</summary>
        private Type PropertyType(string name)
        {
            int dot = name.LastIndexOf('.');
            if (dot < 0)
            {
                return null;
            }
            string fieldName = name.Substring(0, dot);
            string propertyName = name.Substring(dot + 1);
            Type owner = resourceSource;
            if (fieldName != "$this")
            {
                FieldInfo field = null;
                for (Type t = resourceSource; t != null && field == null; t = t.BaseType)
                {
                    field = t.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                }
                if (field == null)
                {
                    return null;
                }
                owner = field.FieldType;
            }
            PropertyInfo property = owner.GetProperty(propertyName);
            return property == null ? null : property.PropertyType;
        }
    }
}
