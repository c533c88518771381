/*
 * Exposes a button's Text, Visible, Enabled and TabIndex as designer properties of a separate
 * component. Every getter and setter goes straight to the wrapped BaseButton, so the settings keep
 * no copy of their own and a change shows on the button at once.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    /// <summary>
    /// The settings of one of a frame's buttons (Ok, Cancel), passed on to the button.
    /// </summary>
    public class ButtonSettings
        : Component
    {
        /// <summary>
        /// The button that every property reads and writes. The constructor sets it once.
        /// </summary>
        private BaseButton button;

        public ButtonSettings(BaseButton button)
        {
            this.button = button;
        }

        [Category("Settings")]
        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        /// <summary>
        /// DefaultValue(true) lets the designer leave Visible and Enabled out of generated code
        /// while they are true. Text and TabIndex have no default, so the designer always writes
        /// them.
        /// </summary>
        [Category("Settings")]
        [DefaultValue(true)]
        public bool Visible
        {
            get { return button.Visible; }
            set { button.Visible = value; }
        }

        [Category("Settings")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return button.Enabled; }
            set { button.Enabled = value; }
        }

        [Category("Settings")]
        public int TabIndex
        {
            get { return button.TabIndex; }
            set { button.TabIndex = value; }
        }
    }
}
