/*
 * Checks a layer name from a DevExpress editor in three ordered steps: not empty, accepted by
 * ValidationHelper as a file name, and not reported by the overlay manager's IsLayerExist for the
 * assigned layer. The first failing step copies its configured text into ErrorText and returns
 * false; a text that was never set leaves ErrorText null.
 */
using System;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Obvetor.MapaSTv3.Gui.Validation
{
    /// <summary>
    /// Takes care of validating layer name.
    /// </summary>
    public class LayerNameValidationRule : ValidationRule
    {
        private LayerWrp layer;

        private String emptyNameErrorText;

        private String invalidNameErrorText;

        private String nonUniqueNameErrorText;

        // ---

        public LayerWrp Layer
        {
            get { return layer; }
            set { layer = value; }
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
        /// Convert.ToString turns null into an empty string, so null input fails the first check.
        /// If Layer, its Overlay or that overlay's OverlayManager is null, the uniqueness check is
        /// skipped, and any non-empty name accepted as a file name passes.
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
            if (layer != null && layer.Overlay != null && layer.Overlay.OverlayManager != null && layer.Overlay.OverlayManager.IsLayerExist(layer, name))
            {
                ErrorText = nonUniqueNameErrorText;
                return false;
            }

            return true;
        }
    }
}
