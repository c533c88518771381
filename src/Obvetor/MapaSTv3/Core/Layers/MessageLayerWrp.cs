/*
 * Adapts a MessageLayer core for showing and clearing map messages. Every call passes straight to
 * the core and raises no Modifying or Modified events.
 */
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class MessageLayerWrp : AdornmentLayerWrp
    {
        #region Constructors

        public MessageLayerWrp()
        {
            base.LayerCore = new MessageLayer();
        }

        #endregion Constructors

        #region Properties

        public bool HasMessage
        {
            get { return LayerCore.HasMessage; }
        }

        /// <summary>
        /// Hides the protected base property by name. The as-cast gives null if a core of another
        /// type is assigned, and the members above then throw.
        /// </summary>
        private MessageLayer LayerCore
        {
            get { return base.LayerCore as MessageLayer; }
        }

        #endregion Properties

        #region Methods

        public void ShowMessage(GeoMessageKind messageKind, string messageText, PointShape mapPoint, ScreenPointF screenPoint)
        {
            LayerCore.ShowMessage(messageKind, messageText, mapPoint, screenPoint);
        }

        public void ClearMessage()
        {
            LayerCore.ClearMessage();
        }

        #endregion Methods
    }
}
