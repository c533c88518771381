// Stand-in for DevExpress.Utils (DevExpress WinForms suite, not served): display/edit format settings of
// an editor (a custom IFormatProvider formats the shown text) and the appearance's gradient mode, as
// 026's look-up managers call them.
using System;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>How an editor's value is turned into text: with a custom provider, through its formatter.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null) return string.Empty;
            if (FormatType == FormatType.Custom && Format != null)
            {
                ICustomFormatter formatter = Format.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
                if (formatter != null) return formatter.Format(FormatString, value, Format);
            }
            return string.IsNullOrEmpty(FormatString) ? value.ToString() : string.Format("{0:" + FormatString + "}", value);
        }
    }

    public partial class AppearanceObject
    {
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        /// <summary>Back to the default look: no colours, font or use flags.</summary>
        public void Reset()
        {
            BackColor = System.Drawing.Color.Empty;
            ForeColor = System.Drawing.Color.Empty;
            Font = null;
            Options.UseBackColor = false;
            Options.UseForeColor = false;
            Options.UseFont = false;
            Options.UseTextOptions = false;
        }
    }
}
