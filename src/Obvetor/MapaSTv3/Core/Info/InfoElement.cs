/*
 * One unit of formatted output. It is either a value with an optional appearance and property
 * name, or a structural marker: a space, a new line or a separator line. GetFormattedText turns
 * the value into text, reading a named public property through reflection when one is given. It
 * then passes that text, its kind and its appearance to the formatter.
 */
using System;
using System.Reflection;
using Obvetor.MapaSTv3.Core.Info.Formatter;

namespace Obvetor.MapaSTv3.Core.Info
{
    public class InfoElement:IInfoFormattable
    {
        private InfoElementKind elementKind;
        private object value;
        private string displayMember;
        private InfoAppearance appearance;

        /// <summary>
        /// Creates a Value element with no value, property name or appearance.
        /// </summary>
        public InfoElement() : this(InfoElementKind.Value, null, null, null) { }
        public InfoElement(object value, InfoAppearance appearance) : this(InfoElementKind.Value, value, null, appearance) { }

        public InfoElement(object value, string displayMember, InfoAppearance appearance) : this(InfoElementKind.Value, value, displayMember, appearance) { }
        /// <summary>
        /// Private, so the marker kinds can only be created through the static properties below.
        /// </summary>
        private InfoElement(InfoElementKind elementKind, object value, string displayMember, InfoAppearance appearance)
        {
            this.elementKind = elementKind;
            this.value = value;
            this.displayMember = displayMember;
            this.appearance = appearance;
        }

        /// <summary>
        /// Each read builds a new instance. Markers carry no value or appearance, and
        /// HtmlInfoFormatter does not use either for these kinds.
        /// </summary>
        public static InfoElement Space { get { return new InfoElement(InfoElementKind.Space, null, null, null); } }
        public static InfoElement NewLine { get { return new InfoElement(InfoElementKind.NewLine, null, null, null); } }
        public static InfoElement LineSeparator { get { return new InfoElement(InfoElementKind.SeparatorLine, null, null, null); } }

        public InfoElementKind ElementKind { get { return elementKind; } }

        public object Value { get { return value; } set { this.value = value; } }

        private string DisplayMember { get { return displayMember; } set { displayMember = value; } }
        private InfoAppearance Appearance { get { return appearance; } set { appearance = value; } }

        public virtual string GetFormattedText(IInfoFormatter formatter)
        {
            if (value != null)
            {
                Type type = value.GetType();
                // For example, a value object with a public Name property and displayMember "Name"
                // is shown as that property's text instead of its ToString result.
                if (!string.IsNullOrEmpty(displayMember))
                {
                    var displayMemberProperty =
                    type.GetProperty(displayMember, 
                                        BindingFlags.Public | BindingFlags.Instance);
                    // If no public instance property has that name, control falls through to
                    // value.ToString() without an error.
                    if (displayMemberProperty != null)
                    {
                        // A null property value gives empty text.
                        string v = Convert.ToString(displayMemberProperty.GetValue(value, null));
                        return formatter.FormatElement(elementKind, v, appearance);
                    }
                }
                return formatter.FormatElement(elementKind, value.ToString(), appearance);
            }
            // A null value reaches the formatter as null text. All the marker elements take this
            // path.
            return formatter.FormatElement(elementKind, null, appearance);
        }
    }
}
