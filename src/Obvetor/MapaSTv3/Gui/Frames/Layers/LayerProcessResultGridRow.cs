/*
 * Wraps one ILayerProcessResult so a grid can bind to it as a row, turning its raw fields into
 * display values. Read-only properties compute each value on read: a status icon chosen from
 * Failed, the layer info passed through, the error reason with "<BR>" markers flattened to spaces,
 * and the full exception text. Missing reason or exception text comes back as an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Properties;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    public class LayerProcessResultGridRow
    {
        #region Class Members                       ==============================================

        /// <summary>
        /// Not null-checked; with a null result every property except LayerProcessResult throws on
        /// read.
        /// </summary>
        private ILayerProcessResult layerProcessResult = null;
        /// <summary>
        /// Static, so both icons are loaded once and shared by every row.
        /// </summary>
        private static Image succeedImage = Resources.Accept_16;
        private static Image failureImage = Resources.Remove_16;

        #endregion Class Members


        #region Constructors                        ==============================================

        public LayerProcessResultGridRow(ILayerProcessResult layerProcessResult)
        { this.layerProcessResult = layerProcessResult; }
       
        #endregion Constructors


        #region Properties                      ==============================================

        public ILayerProcessResult LayerProcessResult
        {  get { return layerProcessResult; } }

        public Image StatusImage
        {
            get 
            {
                // Failed false gives the accept icon, Failed true the remove icon.
                if(!layerProcessResult.Failed)
                    return succeedImage;

                return failureImage;
            } 
        }

        public string LayerInfo
        {  get { return layerProcessResult.LayerInfo;} }

        public string FailureReason
        {
            get 
            { 
                // For example "Read error<BR>disk full" becomes "Read error disk full".
                if(!string.IsNullOrEmpty(layerProcessResult.ErrorReason))
                    return layerProcessResult.ErrorReason.Replace("<BR>"," ");

                return string.Empty;
            } 
        }

        public string FailureDescription
        {
            get 
            {
                // Exception.ToString yields the type, message and stack trace, not only the
                // message.
                if (layerProcessResult.ErrorException != null)
                    return layerProcessResult.ErrorException.ToString();

                return string.Empty; 
            } 
        }
       
        #endregion Properties

    }
}
