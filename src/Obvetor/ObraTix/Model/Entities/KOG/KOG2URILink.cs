/*
 * Links a KOG element to a URI link by id. The KOG element is resolved from the dictionary
 * framework on each access, while the URILink is read lazily into a cache that the getter and
 * setter keep matched to uriLinkId. InternalClone copies both ids and clones the cached link,
 * read-only or not, only when one has been loaded.
 */
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.KOG
{
    public class KOG2URILink : Abstract.StandardPersistentEntity
    {
        private long kogId;
        private long uriLinkId;
        private URILink uriLink;

        public long KogId
        {
            set
            {
                this.SetChanged(this.kogId, value);
                this.kogId = value;
            }
            get
            {
                return kogId;
            }
        }

        public KOGElement KOGElement
        {
            get
            {
                return DataFramework.KOGDictionaryFramework.GetKOGElementById(kogId);
            }
        }

        public long URILinkId
        {
            set
            {
                this.SetChanged(this.uriLinkId, value);
                this.uriLinkId = value;
            }
            get
            {
                return uriLinkId;
            }
        }

        public URILink URILink
        {
            get
            {
                // A missing cache, or a stale one whose Id differs from uriLinkId, triggers a new
                // Read. A failed read leaves null, and the next get retries.
                if ((uriLink == null) || ((uriLink != null) && !uriLink.Id.Equals(uriLinkId)))
                {
                    uriLink = new URILink();
                    uriLink.Id = uriLinkId;
                    if (!uriLink.Read())
                    {
                        uriLink = null;
                    }
                }

                return uriLink;
            }
            set
            {
                // Assigning a link whose Id differs from URILinkId throws ArgumentException, while
                // assigning null just empties the cache.
                if ((value != null) && (value.Id != uriLinkId))
                {
                    throw new System.ArgumentException("Ustawiany obiekt Link ma inny Id niż zapisany!", "Link");
                }
                uriLink = value;
            }
        }

        public bool IsURILinkSet()
        {
            // Reports whether a link is cached, without reading one.
            return this.uriLink != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_KOG_2_MAIN_LINKS";
        }

        protected override object InternalClone(bool readOnly )
        {
            KOG2URILink kog2uri = new KOG2URILink();
            CloneEntity(kog2uri, readOnly);
            kog2uri.kogId = kogId;
            kog2uri.uriLinkId = uriLinkId;

            if (IsURILinkSet())
            {
                if (readOnly)
                {
                    kog2uri.uriLink = (URILink)uriLink.CloneReadOnly();
                }
                else
                {
                    kog2uri.uriLink = (URILink)uriLink.Clone();
                }
            }
            return kog2uri;
        }
    }
}
