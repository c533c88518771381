/*
 * Edits a geographic coordinate as text while keeping it as a double. The display mode chooses a
 * regex input mask and the StandardOperations converters that turn the double into text and back.
 * The first editor button cycles through the three modes. Each mode change rebuilds the shown text
 * from the stored double and is passed on to an optional bound editor. GeoEditValue is the numeric
 * entry point, while EditValue reads and writes the text form.
 */
namespace Obvetor.ObraTix.GUIFramework.Controls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;

    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Only for desktop SharpDevelop/VisualStudio design-time control")]
    public class GeoButtonEdit : ButtonEdit
    {
        private CoordinatesMode degreesMode;
        /// <summary>
        /// The coordinate as a number. The text in base.EditValue is either formatted from it or
        /// parsed into it.
        /// </summary>
        private double geoEditValue;

        /// <summary>
        /// Editor that is switched to the same mode whenever this one changes mode.
        /// </summary>
        private GeoButtonEdit boundGeoButtonEdit;
        private IContainer components;

        public GeoButtonEdit()
        {
            this.InitializeComponent();
            this.InitializeSettings();
        }

        /// <summary>
        /// Registers with the designer container before running the same setup as the parameterless
        /// constructor.
        /// </summary>
        public GeoButtonEdit(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.InitializeSettings();
        }

        public GeoButtonEdit BoundGeoButtonEdit
        {
            get
            {
                return this.boundGeoButtonEdit;
            }

            set
            {
                this.boundGeoButtonEdit = value;
            }
        }

        public CoordinatesMode DegreesMode
        {
            get
            {
                return this.degreesMode;
            }

            set
            {
                // The inequality check skips work when the mode is unchanged, and it ends the
                // chain when two editors are bound to each other. A passes the mode to B, B passes
                // it back, and A, already in that mode, stops.
                if (this.degreesMode != value)
                {
                    this.degreesMode = value;

                    // Each mask uses the current culture's decimal separator, so the fraction is
                    // typed with the separator that culture uses.
                    string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                    // Every mask limits the whole-degree part to 0–179 through
                    // ([0-9]{1,2}|1[0-7][0-9]). The DMS mask adds two 00–59 fields, the second
                    // with 2–4 decimals. The DM mask adds one 00–59 field with 2–4 decimals. The
                    // remaining mask takes 1–6 fraction digits.
                    if (this.degreesMode == CoordinatesMode.DMS)
                    {
                        this.Properties.Mask.EditMask = @"([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9]['][ ][0-5][0-9][" + separator + "][0-9]{2,4}[\"]";
                    }
                    else if (this.degreesMode == CoordinatesMode.DM)
                    {
                        this.Properties.Mask.EditMask = @"([0-9]{1,2}|1[0-7][0-9])[°][ ][0-5][0-9][" + separator + "][0-9]{2,4}[']";
                    }
                    else
                    {
                        this.Properties.Mask.EditMask = @"([0-9]{1,2}|1[0-7][0-9])[" + separator + "][0-9]{1,6}";
                    }

                    // Rebuild the displayed text from the stored double in the new mode. An empty
                    // editor stays empty.
                    if (base.EditValue != null)
                    {
                        this.GeoEditValue = this.geoEditValue;
                    }

                    if (this.boundGeoButtonEdit != null)
                    {
                        this.boundGeoButtonEdit.DegreesMode = this.degreesMode;
                    }
                }
            }
        }

        /// <summary>
        /// The getter formats geoEditValue for the current mode instead of returning the editor's
        /// raw text.
        /// </summary>
        public override object EditValue
        {
            get
            {
                if (this.degreesMode == CoordinatesMode.DMS)
                {
                    return StandardOperations.CoordinatesDoubleToString(this.geoEditValue);
                }
                else if (this.degreesMode == CoordinatesMode.DM)
                {
                    return StandardOperations.CoordinatesDoubleToDmString(this.geoEditValue);
                }
                else
                {
                    return this.geoEditValue.ToString();
                }
            }

            set
            {
                // For null, only the base text is cleared; geoEditValue keeps its previous number.
                if (value != null)
                {
                    if (this.degreesMode == CoordinatesMode.DMS)
                    {
                        this.geoEditValue = StandardOperations.CoordinatesStringToDouble(value.ToString());
                    }
                    else if (this.degreesMode == CoordinatesMode.DM)
                    {
                        this.geoEditValue = StandardOperations.CoordinatesDmStringToDouble(value.ToString());
                    }
                    else
                    {
                        // If parsing fails, TryParse sets geoEditValue to 0, while the unparsed
                        // text is still stored below.
                        double.TryParse(value.ToString(), out this.geoEditValue);
                    }
                }

                base.EditValue = value;
                this.RaiseEditValueChanged();
            }
        }

        public double GeoEditValue
        {
            get
            {
                return this.geoEditValue;
            }

            set
            {
                // The formatted text is written straight to base.EditValue, so the overriding
                // setter does not parse it back. The refresh shows the new text before listeners
                // are notified.
                this.geoEditValue = value;
                if (this.degreesMode == CoordinatesMode.DMS)
                {
                    base.EditValue = StandardOperations.CoordinatesDoubleToString(value);
                }
                else if (this.degreesMode == CoordinatesMode.DM)
                {
                    base.EditValue = StandardOperations.CoordinatesDoubleToDmString(value);
                }
                else
                {
                    base.EditValue = this.geoEditValue.ToString();
                }

                this.Refresh();
                this.RaiseEditValueChanged();
            }
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnClickButton(buttonInfo);
            // Button 0 is the drop-down button set up in InitializeSettings. Each click moves from
            // DMS to DM, from DM to DMF, and from DMF back to DMS.
            if (buttonInfo.Button.Index == 0)
            {
                switch (this.DegreesMode)
                {
                    case CoordinatesMode.DMS:
                        this.DegreesMode = CoordinatesMode.DM;
                        break;
                    case CoordinatesMode.DM:
                        this.DegreesMode = CoordinatesMode.DMF;
                        break;
                    case CoordinatesMode.DMF:
                        this.DegreesMode = CoordinatesMode.DMS;
                        break;
                    default:
                        break;
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.StyleCop.CSharp.MaintainabilityRules",
            "SA1401:FieldsMustBePrivate",
            Justification = "Enum type")]
        public enum CoordinatesMode
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage(
                "Microsoft.StyleCop.CSharp.ReadabilityRules",
                "SA1602:EnumerationItemsMustBeDocumented",
                Justification = "Enum type")]
            DMS,

            [System.Diagnostics.CodeAnalysis.SuppressMessage(
                "Microsoft.StyleCop.CSharp.ReadabilityRules",
                "SA1602:EnumerationItemsMustBeDocumented",
                Justification = "Enum type")]
            DM,

            [System.Diagnostics.CodeAnalysis.SuppressMessage(
                "Microsoft.StyleCop.CSharp.ReadabilityRules",
                "SA1602:EnumerationItemsMustBeDocumented",
                Justification = "Enum type")]
            DMF
        }

        private void InitializeSettings()
        {
            // Sets up a regex mask that shows '_' placeholders and also serves as the display
            // format.
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.Properties.Mask.PlaceHolder = '_';
            this.Properties.Mask.SaveLiteral = false;
            this.Properties.Mask.ShowPlaceHolders = true;
            this.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown;
            this.Properties.Buttons[0].ToolTip = "Zmiana formatu wyświetlania współrzędnych";

            // degreesMode is set to DMF first, so the DMS assignment differs and runs the setter,
            // which installs the initial mask.
            this.degreesMode = CoordinatesMode.DMF;
            this.DegreesMode = CoordinatesMode.DMS;
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent along with the editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
