using System.Drawing;
using System.IO;
using System.Net;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    /// <summary>
    /// Encapsulates the result of "GetMap" method.
    /// </summary>
    public class WmsMapResult : WmsMethodResult
    {
        #region --- Class fields ---

        private Bitmap image;

        #endregion

        #region --- Constructors ---

        public WmsMapResult(HttpWebResponse response, string expectedDataFormat, string requestUrl)
            : base(response, expectedDataFormat, requestUrl)
        {
        }

        #endregion

        #region --- Public properties ---

        public Bitmap Image
        {
            get
            {
                return this.image;
            }
        }

        #endregion

        #region --- Protected methods ---

        /// <summary>
        /// The bitmap is copied into its own memory, so it does not depend on the stream it was
        /// read from once this method returns.
        /// </summary>
        protected override void LoadCore(Stream responseStream)
        {
            using (Bitmap streamImage = new Bitmap(responseStream))
            {
                this.image = new Bitmap(streamImage);
            }
        }

        /// <summary>
        /// Frees the GDI+ bitmap and clears the field, so a second dispose does nothing.
        /// </summary>
        protected override void DisposeCore()
        {
            if (this.image != null)
            {
                this.image.Dispose();
                this.image = null;
            }
            base.DisposeCore();
        }

        #endregion

    }
}
