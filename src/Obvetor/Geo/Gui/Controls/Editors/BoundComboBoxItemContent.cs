/*
 * Pairs an optional display string with a bound value for a combo box item, and ToString supplies
 * the item's text.
 */
namespace Obvetor.Geo.Gui.Controls.Editors {
    internal class BoundComboBoxItemContent {
        private string displayValue;
        private object value;

        public BoundComboBoxItemContent() {
        }

        public BoundComboBoxItemContent(object value)
            : this(null, value) {
        }

        public BoundComboBoxItemContent(string displayValue, object value) {
            this.displayValue = displayValue;
            this.value = value;
        }

        public string DisplayValue {
            get { return this.displayValue; }
            set { this.displayValue = value; }
        }

        public object Value {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Falls back to the value's text when no display string is set, so (null, 42) shows "42";
        /// in that case the value must be non-null.
        /// </summary>
        public override string ToString() {
            if (string.IsNullOrEmpty(displayValue)) {
                return value.ToString();
            }
            return displayValue;
        }
    }
}
