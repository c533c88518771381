/*
 * Builds HTML fragments from info elements and wraps a finished body in an html/body page. Value
 * text is HTML-encoded. Numeric text is shortened according to DecimalDigitsCount. The text is
 * then wrapped in b, i, u, font and optionally center tags taken from an InfoAppearance. Spaces,
 * new lines and separator lines map to fixed tags. FormatContent expects text already assembled
 * from FormatElement calls, and it runs that text through the same styling once more.
 */
using System;
using System.Net;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Info.Formatter
{
    public class HtmlInfoFormatter : InfoFormatter
    {
        public override string FormatElement(InfoElementKind elementKind, string value, InfoAppearance appearance)
        {
            switch (elementKind)
            {
                case InfoElementKind.Value:
                    // Only Value text is encoded here. FormatContent skips encoding because its
                    // input is markup that was already built from these calls.
                    return FormatValue(WebUtility.HtmlEncode(value), appearance);
                case InfoElementKind.Space:
                    return "&nbsp;";
                case InfoElementKind.NewLine:
                    return "<br />";
                case InfoElementKind.SeparatorLine:
                    return "<hr/>";
                default:
                    // Any element kind not listed above throws NotSupportedException.
                    throw new NotSupportedException("Brak wsparcia dla elementu.");
            }
        }

        public override string FormatContent(string value, InfoAppearance appearance)
        {
            // The whole body gets the content appearance as an outer font tag, and a center tag
            // when IsCentered is set. An empty body skips the tags and gives
            // "<html><body></body></html>".
            string valueFormatted = FormatValue(value, appearance);
            string htmlCode = String.Format("<html><body>{0}</body></html>", valueFormatted);
            return htmlCode;
        }

        private string FormatValue(string value, InfoAppearance appearance)
        {
            if (ValidationHelper.ValidateNumber(value))
            {
                // Numbers are cut with both '.' and ',' as separators, so text in either decimal
                // style is shortened. The length passed is 1 + DecimalDigitsCount.
                value = value.CutByAnyChar(new[] { '.', ',' }, 1 + DecimalDigitsCount);
            }

            // Empty or null text produces an empty string with no tags at all.
            if (!String.IsNullOrEmpty(value))
            {
                // The tags nest with b innermost, then i, then u. For example, bold plus underline
                // gives <u><b>x</b></u>.
                string valueFormatted = appearance.IsBold ? String.Format("<b>{0}</b>", value) : value;
                valueFormatted = appearance.IsItalic ? String.Format("<i>{0}</i>", valueFormatted) : valueFormatted;
                valueFormatted = appearance.IsUnderline ? String.Format("<u>{0}</u>", valueFormatted) : valueFormatted;
                // An empty color name falls back to an unquoted color=Black. A given name is
                // encoded because it lands inside an attribute.
                string fontColor = String.IsNullOrEmpty(appearance.FontColorName) ? "color=Black" : String.Format("color=\"{0}\"", WebUtility.HtmlEncode(appearance.FontColorName));
                string fontSize = String.Format("size=\"{0}\"", appearance.FontSize);
                // Without a font name the face attribute is left out, and the tag keeps an extra
                // blank between its attributes.
                string fontName = String.IsNullOrEmpty(appearance.FontName) ? String.Empty : String.Format("face=\"{0}\"", WebUtility.HtmlEncode(appearance.FontName));
                valueFormatted = String.Format("<font {0} {1} {2}>{3}</font>", fontColor, fontSize, fontName, valueFormatted);
                if (!appearance.IsCentered)
                {
                    return valueFormatted;
                }
                return String.Format("<center>{0}</center>", valueFormatted);
            }
            return String.Empty;
        }
    }
}
