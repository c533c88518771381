/*
 * Provides a base editor frame for a map style. It keeps the current style in a field and raises
 * GeoStyleChanged whenever a different style is assigned. Derived frames load a StyleWrp through
 * LoadStyle and must supply GetStyle.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    public class StyleEditFrame : Common.GeoToolFrame
    {
        #region Private Fields

        /// <summary>
        /// Backing field for GeoStyle. Assigning it through the property is what raises
        /// GeoStyleChanged.
        /// </summary>
        private Style geoStyle;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Public Constructors

        public StyleEditFrame()
        {
            InitializeComponent();
            ParentFormStartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #endregion

        #region Public Events

        public event EventHandler GeoStyleChanged;

        #endregion

        #region Protected Properties

        protected Style GeoStyle
        {
            get => geoStyle;
            set
            {
                // Assigning the value already held raises no event.
                if (geoStyle != value)
                {
                    geoStyle = value;
                    OnGeoStyleChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Derived frames must override this, because the base version only throws.
        /// </summary>
        public virtual StyleWrp GetStyle() => throw new NotImplementedException("Brak implementacji w klasie bazowej.");

        /// <summary>
        /// Assigns through the GeoStyle setter, so loading a different style notifies handlers.
        /// </summary>
        public virtual void LoadStyle(StyleWrp style) => GeoStyle = (Style)style;

        #endregion

        #region Protected Methods

        protected virtual void OnGeoStyleChanged(EventArgs args)
        {
            // With no subscribers, the change passes silently.
            if (GeoStyleChanged != null)
            {
                GeoStyleChanged.Invoke(this, args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base frame disposes after this frame's own components.
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Size = new System.Drawing.Size(370, 215);
            // 
            // StyleEditFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.MenuBarVisible = false;
            this.Name = "StyleEditFrame";
            this.StatusBarVisible = false;
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Private Methods
    }
}
