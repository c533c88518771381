/*
 * Holds the text style settings that formatters turn into markup: font name, size, color name,
 * bold, italic, underline, centering and an enabled flag. Each property setter compares the new
 * value with the current one. Only on a real change does it raise Modifying, store the value and
 * raise Modified, in that order. The state can be written to child XML elements and read back, and
 * CloneDeep produces a field-by-field copy.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Info
{
    public class InfoAppearance : IModifiable, IXmlSerializable, ICloneableDeep<InfoAppearance>
    {
        #region Pola

        private static readonly string DEFAULT_FONT_NAME = "Arial";
        private static readonly int DEFAULT_FONT_SIZE = 2;
        /// <summary>
        /// KnownColor.Black.ToString() gives the enum name "Black", the same form the KnownColor
        /// constructors store.
        /// </summary>
        private static readonly string DEFAULT_FONT_COLOR_NAME = KnownColor.Black.ToString();

        /// <summary>
        /// No constructor sets this, so every new instance starts with false. It is saved and
        /// loaded with XML, but HtmlInfoFormatter does not read it.
        /// </summary>
        private bool enabled;
        private string fontColorName;
        private int fontSize;
        private string fontName;
        private bool isBold;
        private bool isItalic;
        private bool isUnderline;
        private bool isCentered;

        #endregion Pola

        #region Konstruktory

        /// <summary>
        /// Arial, size 2, Black and no bold, italic, underline or centering.
        /// </summary>
        public InfoAppearance() : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, DEFAULT_FONT_COLOR_NAME, false, false, false, false) { }

        /// <summary>
        /// Each KnownColor overload stores the color by its enum name. So passing KnownColor.Red
        /// and passing "Red" leave the same state.
        /// </summary>
        public InfoAppearance(KnownColor fontColor) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColor.ToString(), false, false, false, false) { }

        public InfoAppearance(string fontColorName) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColorName, false, false, false, false) { }

        public InfoAppearance(KnownColor fontColor, int fontSize) : this(DEFAULT_FONT_NAME, fontSize, fontColor.ToString(), false, false, false, false) { }

        public InfoAppearance(string fontColorName, int fontSize) : this(DEFAULT_FONT_NAME, fontSize, fontColorName, false, false, false, false) { }

        public InfoAppearance(string fontName, int fontSize, KnownColor fontColor) : this(fontName, fontSize, fontColor.ToString(), false, false, false, false) { }

        public InfoAppearance(string fontName, int fontSize, string fontColorName) : this(fontName, fontSize, fontColorName, false, false, false, false) { }

        public InfoAppearance(KnownColor fontColor, int fontSize, bool isBold) : this(DEFAULT_FONT_NAME, fontSize, fontColor.ToString(), isBold, false, false, false) { }

        public InfoAppearance(string fontColorName, int fontSize, bool isBold) : this(DEFAULT_FONT_NAME, fontSize, fontColorName, isBold, false, false, false) { }

        public InfoAppearance(KnownColor fontColor, bool isBold) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColor.ToString(), isBold, false, false, false) { }

        public InfoAppearance(string fontColorName, bool isBold) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColorName, isBold, false, false, false) { }

        public InfoAppearance(KnownColor fontColor, bool isBold, bool isCentered) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColor.ToString(), isBold, false, false, isCentered) { }

        public InfoAppearance(string fontColorName, bool isBold, bool isCentered) : this(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, fontColorName, isBold, false, false, isCentered) { }

        public InfoAppearance(string fontName, int fontSize, KnownColor fontColor, bool isBold, bool isItalic, bool isUnderline, bool isCentered) : this(fontName, fontSize, fontColor.ToString(), isBold, isItalic, isUnderline, isCentered) { }

        /// <summary>
        /// Every overload ends here. No argument is checked, so null font or color names are stored
        /// as given, and HtmlInfoFormatter then falls back to Black and omits the face attribute.
        /// </summary>
        public InfoAppearance(string fontName, int fontSize, string fontColorName, bool isBold, bool isItalic, bool isUnderline, bool isCentered)
        {
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.fontColorName = fontColorName;
            this.isBold = isBold;
            this.isItalic = isItalic;
            this.isUnderline = isUnderline;
            this.isCentered = isCentered;
        }
        #endregion Konstruktory

        #region Metody statyczne

        /// <summary>
        /// A new instance is built on each read, so changing one default never changes another.
        /// InfoContent and InfoSectionItem rely on this for their separate default fields.
        /// </summary>
        public static InfoAppearance Default { get { return new InfoAppearance(); } }

        #endregion Metody statyczne

        /// <summary>
        /// Określa, czy właściwości wyglądu tekstów zostaną zastosowane do określonego
        /// InfoContent.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Assigning the current value raises neither event.
                if (enabled != value)
                {
                    // Modifying fires before the field changes, so handlers still see the old
                    // value. Modified fires afterwards, with the new value in place.
                    OnModifying(EventArgs.Empty);
                    enabled = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Określa nazwę koloru czcionki.
        /// </summary>
        public string FontColorName
        {
            get
            {
                return fontColorName;
            }
            set
            {
                // String comparison is ordinal and case-sensitive, so changing "Black" to "black"
                // counts as a change and raises both events.
                if (fontColorName != value)
                {
                    OnModifying(EventArgs.Empty);
                    fontColorName = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Określa rozmiar czcionki.
        /// Rozmiar dotyczy także nagłówków.
        /// </summary>
        public int FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                if (fontSize != value)
                {
                    OnModifying(EventArgs.Empty);
                    fontSize = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string FontName
        {
            get
            {
                return fontName;
            }
            set
            {
                if (fontName != value)
                {
                    OnModifying(EventArgs.Empty);
                    fontName = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        public bool IsBold
        {
            get
            {
                return isBold;
            }
            set
            {
                if (isBold != value)
                {
                    OnModifying(EventArgs.Empty);
                    isBold = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public bool IsItalic
        {
            get
            {
                return isItalic;
            }
            set
            {
                if (isItalic != value)
                {
                    OnModifying(EventArgs.Empty);
                    isItalic = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public bool IsUnderline
        {
            get
            {
                return isUnderline;
            }
            set
            {
                if (isUnderline != value)
                {
                    OnModifying(EventArgs.Empty);
                    isUnderline = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public bool IsCentered
        {
            get
            {
                return isCentered;
            }
            set
            {
                if (isCentered != value)
                {
                    OnModifying(EventArgs.Empty);
                    isCentered = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public event EventHandler Modifying;
        public event EventHandler Modified;

        /// <summary>
        /// Tworzy kopię instancji.
        /// Referencję składową natomiast kopiuje (mogą to być tylko 
        /// wartości tekstowe).
        /// </summary>
        public virtual InfoAppearance CloneDeep()
        {
            // MemberwiseClone copies every field, including the delegates behind Modifying and
            // Modified. The clone therefore starts with the same subscribers. The strings are
            // shared, which is harmless since strings cannot change.
            return MemberwiseClone() as InfoAppearance;
        }

        public void WriteXml(XElement xmlElement)
        {
            // The public methods forward to virtual Core methods so a subclass can write or read
            // extra elements.
            WriteXmlCore(xmlElement);
        }

        public void ReadXml(XElement xmlElement)
        {
            ReadXmlCore(xmlElement);
        }

        /// <summary>
        /// Writes one child element per field in a fixed order, with booleans converted through
        /// ConvertHelper. A null font name or color name produces an empty element, which ReadXml
        /// returns as an empty string rather than null.
        /// </summary>
        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            xmlElement.Add(new XElement("enabled", ConvertHelper.ToString(enabled, true)));
            xmlElement.Add(new XElement("fontName", fontName));
            xmlElement.Add(new XElement("fontSize", fontSize));
            xmlElement.Add(new XElement("fontColorName", fontColorName));
            xmlElement.Add(new XElement("isBold", ConvertHelper.ToString(isBold, true)));
            xmlElement.Add(new XElement("isItalic", ConvertHelper.ToString(isItalic, true)));
            xmlElement.Add(new XElement("isUnderline", ConvertHelper.ToString(isUnderline, true)));
            xmlElement.Add(new XElement("isCentered", ConvertHelper.ToString(isCentered, true)));
        }

        /// <summary>
        /// Assigns the fields directly, so loading raises no Modifying or Modified events. A
        /// missing child element makes Element return null, and reading Value then throws
        /// NullReferenceException.
        /// </summary>
        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            enabled = ConvertHelper.ToBool(xmlElement.Element("enabled").Value);
            fontName = xmlElement.Element("fontName").Value;
            // A size that is not an integer makes int.Parse throw FormatException, and then the
            // fields after it keep their old values.
            fontSize = int.Parse(xmlElement.Element("fontSize").Value);
            fontColorName = xmlElement.Element("fontColorName").Value;
            isBold = ConvertHelper.ToBool(xmlElement.Element("isBold").Value);
            isItalic = ConvertHelper.ToBool(xmlElement.Element("isItalic").Value);
            isUnderline = ConvertHelper.ToBool(xmlElement.Element("isUnderline").Value);
            isCentered = ConvertHelper.ToBool(xmlElement.Element("isCentered").Value);
        }

        /// <summary>
        /// W metodzie wywołuje event Modifying.
        /// </summary>
        protected virtual void OnModifying(EventArgs args)
        {
            // The null check skips raising the event when no handler is attached.
            if (Modifying != null)
            {
                Modifying(this, args);
            }
        }

        /// <summary>
        /// W metodzie wywołuje event Modified.
        /// </summary>
        protected virtual void OnModified(EventArgs args)
        {
            if (Modified != null)
            {
                Modified(this, args);
            }
        }
    }
}
