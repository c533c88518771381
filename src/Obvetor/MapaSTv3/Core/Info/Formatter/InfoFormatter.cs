/*
 * Base class for output formats, holding the settings the info model reads while rendering. These
 * settings are which info kinds are shown, whether empty values are shown, and how many decimal
 * digits numbers keep. Subclasses supply FormatElement for single elements and FormatContent for
 * the finished document. InfoElement, InfoSectionItem, InfoSection and InfoContent call these
 * methods and read the settings.
 */
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Info.Formatter
{
    public abstract class InfoFormatter : IInfoFormatter
    {
        /// <summary>
        /// The list is created once and has no setter, so callers change it in place. InfoContent
        /// renders only sections whose kind is in it, so an empty list hides every section.
        /// </summary>
        private List<InfoKind> infoKindsVisible = new List<InfoKind>();

        /// <summary>
        /// False by default. While false, InfoSectionItem skips pairs whose value is null or empty.
        /// </summary>
        private bool emptyValuesVisible;
        /// <summary>
        /// Defaults to 0. HtmlInfoFormatter passes 1 + this value when cutting numeric text.
        /// </summary>
        private int decimalDigitsCount;

        public List<InfoKind> InfoKindsVisible
        {
            get
            {
                return infoKindsVisible;
            }
        }

        public bool EmptyValuesVisible
        {
            get
            {
                return emptyValuesVisible;
            }
            set
            {
                emptyValuesVisible = value;
            }
        }

        /// <summary>
        /// Określa, ile powinny być wyświetlone miejsc po przecinku dla variabli będącej liczbą.
        /// </summary>
        public int DecimalDigitsCount
        {
            get
            {
                return decimalDigitsCount;
            }
            set
            {
                decimalDigitsCount = value;
            }
        }

        public abstract string FormatElement(InfoElementKind elementKind, string value, InfoAppearance style);
        public abstract string FormatContent(string value, InfoAppearance style);
    }
}
