/*
 * Records the outcome of an operation on one layer: the layer itself on success, or an exception
 * and/or reason text on failure, plus a descriptive LayerInfo string. Two constructors build
 * success results and two build failure results with a null layer, and all four go through one
 * private constructor. Failed is derived from whether an exception or a non-empty reason is set.
 * ErrorReason falls back to the exception's message.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class LayerProcessResult<TLayer> : ILayerProcessResult where TLayer : LayerWrp
    {
        private TLayer layer;
        private string layerInfo;
        private Exception errorException;
        private string errorReason;

        /// <summary>
        /// Reads layer.GetDescription() for LayerInfo, so layer must not be null here.
        /// </summary>
        public LayerProcessResult(TLayer layer)
            : this(layer, layer.GetDescription(), null, null)
        { }

        public LayerProcessResult(TLayer layer, string layerInfo)
            : this(layer, layerInfo, null, null)
        { }

        /// <summary>
        /// Failure constructors leave Layer null; any non-null exception makes Failed true.
        /// </summary>
        public LayerProcessResult(string layerInfo, Exception errorException)
            : this(null, layerInfo, errorException, null)
        { }

        public LayerProcessResult(string layerInfo, Exception errorException, string errorReason)
            : this(null, layerInfo, errorException, errorReason)
        { }

        private LayerProcessResult(TLayer layer, string layerInfo, Exception errorException, string errorReason)
        {
            this.layer = layer;
            this.layerInfo = layerInfo;
            this.errorException = errorException;
            this.errorReason = errorReason;
        }

        #region properties

        /// <summary>
        /// Explicit interface member lets callers of ILayerProcessResult get the typed layer as a
        /// plain LayerWrp.
        /// </summary>
        LayerWrp ILayerProcessResult.Layer
        {
            get { return layer; }
        }
        public TLayer Layer
        {
            get { return this.layer; }
        }

        /// <summary>
        /// Dodatkowy opis warstwy z punktu widzenia danego kontektu wykonywanej operacji, np. w przypadku
        /// dodawania do mapy może to być jej lokalizacja w katalogu. Najczęściej metodą realizującą operację
        /// będzie to GetDescription()
        /// </summary>
        public string LayerInfo
        {
            get { return this.layerInfo; }
        }

        /// <summary>
        /// Null jeśli operacja nie wystąpił błąd
        /// </summary>
        public Exception ErrorException
        {
            get { return this.errorException; }
        }

        /// <summary>
        /// Przyczyna niepowodzenia przetwarzania warstwy.
        /// Jeśli pusta, odczytywana jest z ErrorException.Message
        /// </summary>
        public string ErrorReason
        {
            // If no reason is stored but an exception is, the exception's Message is copied into
            // errorReason and kept for later reads.
            get
            {
                if (String.IsNullOrEmpty(errorReason) && errorException != null)
                    this.errorReason = errorException.Message;

                return errorReason;
            }
        }

        public bool Failed
        {
            // A failure needs either an exception or a non-empty reason; a reason alone, with a
            // null exception, still counts as failed.
            get { return errorException != null || !String.IsNullOrEmpty(errorReason); }
        }

        #endregion properties

        #region internal methods

        /// <summary>
        /// Clears any earlier reason, so a later ErrorReason read returns errorException.Message.
        /// </summary>
        internal void SetError(Exception errorException)
        {
            SetError(errorException, null);
        }

        /// <summary>
        /// Overwrites both values; passing null for both makes the result count as not failed
        /// again.
        /// </summary>
        internal void SetError(Exception errorException, string errorReason)
        {
            this.errorException = errorException;
            this.errorReason = errorReason;
        }

        #endregion internal methods
    }
}
