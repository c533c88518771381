/*
 * Base for every shape: it gives each instance an id, a spatial reference string in Srs, a code
 * derived from it in Srid, and a Validate hook that subclasses override. Srid is computed lazily
 * from Srs and cached until Srs changes to a different value.
 */
using System;
using Obvetor.Geo.Common.Xml;
using System.Text.RegularExpressions;

namespace Obvetor.Geo.Mlp
{
    /// <summary>
    /// Mlp对象抽象类
    /// </summary>
    public abstract class MlpShape
    {
        public MlpShape()
        {
        }

        public MlpShape(string id)
        {
            this.id = id;
        }

        #region Static

        /// <summary>
        /// Public and writable, so a change affects only shapes created afterwards, because each
        /// instance copies it into srs when constructed.
        /// </summary>
        public static string DefaultSrs = "www.epsg.org#4326";
        private static Regex sridRegex = new Regex(@"(#)(\d+)$", RegexOptions.Compiled);

        #endregion

        #region Private Fields

        /// <summary>
        /// Every shape starts with a fresh Guid string; the id constructor overwrites it because
        /// field initializers run before the constructor body.
        /// </summary>
        private string id = Guid.NewGuid().ToString();
        private string srs = DefaultSrs;
        private string srid;
        
        #endregion

        #region Public

        /// <summary>
        /// Id
        /// </summary>
        [XmlMap(Name="gid", ElementKind = XmlElementKind.Node, MinOccurs=0)]
        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Srs
        /// </summary>
        //http://schemas.opengis.net/srs/1.1.0/epsg.xsd 与srs符合
        [XmlMap(Name = "srsName", ElementKind = XmlElementKind.Node, MinOccurs = 0)]
        public string Srs
        {
            get
            {
                return this.srs;
            }
            set
            {
                // Only a real change clears the cached srid, so setting the same value keeps it.
                if (this.srs != value)
                {
                    this.srs = value;
                    this.srid = string.Empty;
                }
            }
        }

        public string Srid
        {
            get
            {
                if (string.IsNullOrEmpty(this.srid))
                {
                    Match match = sridRegex.Match(this.srs);
                    if (match.Success == true)
                    {
                        this.srid = "EPSG:" + match.Groups[2].Value;
                    }
                }
                return this.srid;
            }
        }

        #endregion

        public virtual bool Validate()
        {
            return true;
        }
    }
}
