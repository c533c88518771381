/*
 * Adapts one layer template config for grid binding. Each property reads straight through to the
 * wrapped config, and Visible also writes through, so toggling the grid check box changes that
 * config object directly.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    #region

    using System.Drawing;
    using Obvetor.MapaSTv3.Core.Configuration;
    using Obvetor.MapaSTv3.Core.Configuration.Global;

    #endregion

    public class LayerTemplatesManagerGridRow
    {
        #region Fields

        /// <summary>
        /// Held by reference, not copied; the manager frame hands in clones so that edits stay away
        /// from the manager until saved.
        /// </summary>
        private readonly ILayerTemplateConfig predefinedLayerConfig;

        #endregion

        #region Constructors and Destructors

        public LayerTemplatesManagerGridRow(ILayerTemplateConfig predefinedLayerConfig)
        {
            this.predefinedLayerConfig = predefinedLayerConfig;
        }

        #endregion

        #region Public Properties

        public ILayerTemplateConfig PredefinedLayerConfig
        {
            get
            {
                return this.predefinedLayerConfig;
            }
        }

        /// <summary>
        /// The only property with a setter, so it is the only value the grid can change in place.
        /// </summary>
        public bool Visible
        {
            get
            {
                return this.predefinedLayerConfig.Visible;
            }

            set
            {
                this.predefinedLayerConfig.Visible = value;
            }
        }

        public string CategoryName
        {
            get
            {
                return this.predefinedLayerConfig.CategoryName;
            }
        }

        public string Name
        {
            get
            {
                return this.predefinedLayerConfig.Name;
            }
        }

        public string Description
        {
            get
            {
                return this.predefinedLayerConfig.Description;
            }
        }

        /// <summary>
        /// Returns the config's own bitmap instance; no copy is made here.
        /// </summary>
        public Bitmap Icon
        {
            get
            {
                return this.predefinedLayerConfig.Icon;
            }
        }

        #endregion
    }
}
