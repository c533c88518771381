/*
 * A spin editor whose value can also be read and written in a scaled unit. MultipliedValue
 * converts between the editor's Value and the scaled value by multiplying or dividing by
 * Multiplier. A multiplier of zero is treated as no scaling.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    public class MultipliedSpinEdit : DevExpress.XtraEditors.SpinEdit
    {
        /// <summary>
        /// Defaults to 0, which both accessors treat as a factor of one.
        /// </summary>
        private decimal multiplier;
        private System.ComponentModel.IContainer components;

        public MultipliedSpinEdit()
        {
            InitializeComponent();
        }

        public MultipliedSpinEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        #region Properties

        public decimal Multiplier
        {
            get
            {
                return this.multiplier;
            }

            set
            {
                this.multiplier = value;
            }
        }

        /// <summary>
        /// Example: with Multiplier 60 and Value 2, this returns 120, and setting it to 90 stores
        /// Value 1.5.
        /// </summary>
        public decimal MultipliedValue
        {
            get
            {
                // The zero check keeps the setter from dividing by zero and keeps the getter from
                // returning 0 for every value.
                if (this.multiplier != 0)
                {
                    return this.Value * this.multiplier;
                }
                else
                {
                    return this.Value;
                }
            }

            set
            {
                if (this.multiplier != 0)
                    this.Value = value / this.multiplier;
                else
                    this.Value = value;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
