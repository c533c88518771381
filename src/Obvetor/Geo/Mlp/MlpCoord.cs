using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// A coordinate: X and Y elements, read as decimal degrees (a trailing S or W makes the
    /// value negative).
    /// </summary>
    public class MlpCoord
    {
        private double x;
        /// <summary>
        /// X
        /// </summary>
        [XmlMap(Name = "X")]
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        private double y;
        /// <summary>
        /// Y
        /// </summary>
        [XmlMap(Name = "Y")]
        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }
    }
}
