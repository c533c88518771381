/*
 * Checks an overlay name from a DevExpress editor: empty names fail first, then names
 * ValidationHelper rejects as file names, then names the overlay manager reports as existing. Each
 * failing step copies its configured text into ErrorText and returns false.
 */
using System;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Overlays;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Obvetor.MapaSTv3.Gui.Validation
{
    /// <summary>
    /// Takes care of validating overlay name.
    /// </summary>
    public class OverlayNameValidationRule : ValidationRule
    {
        private OverlayWrp overlay;

        private String emptyNameErrorText;

        private String invalidNameErrorText;

        private String nonUniqueNameErrorText;

        // ---

        public OverlayWrp Overlay
        {
            get { return overlay; }
            set { overlay = value; }
        }

        public String EmptyNameErrorText
        {
            get { return emptyNameErrorText; }
            set { emptyNameErrorText = value; }
        }

        public String InvalidNameErrorText
        {
            get { return invalidNameErrorText; }
            set { invalidNameErrorText = value; }
        }

        public String NonUniqueNameErrorText
        {
            get { return nonUniqueNameErrorText; }
            set { nonUniqueNameErrorText = value; }
        }

        /// <summary>
        /// Null input becomes an empty string through Convert.ToString and fails the first check.
        /// Uniqueness is checked only when Overlay is a LayerOverlayWrp with an OverlayManager; any
        /// other overlay type, or null, lets a non-empty name accepted as a file name pass.
        /// </summary>
        public override bool Validate(System.Windows.Forms.Control control, object value)
        {
            // --
            // Check if supplied name is empty.
            // --
            String name = Convert.ToString(value);
            if (String.IsNullOrEmpty(name))
            {
                ErrorText = emptyNameErrorText;
                return false;
            }

            // --
            // Check if supplied name is a valid file name.
            // --
            if (!ValidationHelper.ValidateFileName(name))
            {
                ErrorText = invalidNameErrorText;
                return false;
            }

            // --
            // Check if supplied is unique in its overlay context.
            // --
            LayerOverlayWrp lov = overlay as LayerOverlayWrp;
            if (lov != null && lov.OverlayManager != null && lov.OverlayManager.IsOverlayExist(lov, name))
            {
                ErrorText = nonUniqueNameErrorText;
                return false;
            }

            return true;
        }
    }
}
