/*
 * Ties one DDDSOElement to one URILink as a persisted row. The two long keys are the stored state,
 * and the DDDSOElement and URILink objects are caches that the getters fill by Read. A cache is
 * refreshed whenever it is empty or its Id differs from the key, and the object setters refuse an
 * object with a different Id. InternalClone copies both keys and clones only the caches already
 * filled, in read-only or writable form.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    /// <summary>
    /// encja podrzędna - połączenie WI z linkami
    /// </summary>
    public class DDDSOElementLink : StandardPersistentEntity
    {
        /// <summary>
        /// Link row between a shift-log entry and a URI link. Only the two Id fields are persisted.
        /// </summary>
        private long dddsoId;

        public long DddsoId
        {
            get
            {
                return this.dddsoId;
            }
            set
            {
                // The old value must reach SetChanged before the assignment; after it, both
                // arguments would be equal.
                SetChanged(this.dddsoId, value);
                this.dddsoId = value;
            }
        }

        private DDDSOElement dddso;

        public DDDSOElement Dddso
        {
            get
            {
                // lazy
                if (this.dddso == null || (this.dddso != null && !this.dddso.Id.Equals(this.dddsoId)))
                {
                    // A cached element with a stale Id is discarded here; for example, with
                    // dddsoId 9 and a cached element of Id 4, a new element with Id 9 is loaded.
                    this.dddso = new DDDSOElement();
                    this.dddso.Id = this.dddsoId;

                    if (!this.dddso.Read())
                    {
                        // When Read fails the getter returns null and keeps no cache, so every
                        // later get retries the read.
                        this.dddso = null;
                    }
                }

                return this.dddso;
            }
            set
            {
                if (value != null)
                {
                    // Setting a non-null parent whose Id differs from DddsoId throws. Null clears
                    // the cache, as DDDSOElement does during cloning.
                    if (value.Id != this.dddsoId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Dddso ma inny Id niż zapisany!", "Dddso");
                    }
                }

                this.dddso = value;
            }
        }

        private long linkId;

        public long LinkId
        {
            get
            {
                return this.linkId;
            }
            set
            {
                SetChanged(this.linkId, value);
                this.linkId = value;
            }
        }

        private URILink link;

        public URILink Link
        {
            get
            {
                // lazy
                if (this.link == null || (this.link != null && !this.link.Id.Equals(this.linkId)))
                {
                    this.link = new URILink();
                    this.link.Id = this.linkId;

                    if (!this.link.Read())
                    {
                        this.link = null;
                    }
                }

                return this.link;
            }
            set
            {
                if (value != null)
                {
                    // Assign LinkId before Link: with linkId 3, passing a URILink whose Id is 8
                    // throws ArgumentException naming "Link".
                    if (value.Id != this.linkId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Link ma inny Id niż zapisany!", "Link");
                    }
                }

                this.link = value;
            }
        }

        // -------------------

        public bool IsDddsoSet()
        {
            return this.dddso != null;
        }

        public bool IsLinkSet()
        {
            // Tests the cache only; it does not load the link, so false can mean either never read
            // or a failed Read.
            return this.link != null;
        }
        // -------------------

        public override string GetDBTableName()
        {
            return "SWD_SUM_DDDSO_2_LINKS";
        }

        protected override object InternalClone(bool readOnly)
        {
            DDDSOElementLink obj = new DDDSOElementLink();

            // CloneEntity receives the same readOnly flag as the cached objects cloned below.
            this.CloneEntity(obj, readOnly);

            // Key fields are copied straight into the clone, skipping SetChanged and the Id checks
            // of the setters.
            obj.dddsoId = this.dddsoId;

            // A cached parent gets cloned. DDDSOElement clears it first so the two clones do not
            // recurse into each other.
            if (this.IsDddsoSet())
            {
                if (readOnly)
                {
                    obj.dddso = (DDDSOElement)this.dddso.CloneReadOnly();
                }
                else
                {
                    obj.dddso = (DDDSOElement)this.dddso.Clone();
                }
            }

            obj.linkId = this.linkId;

            // A link that was never loaded stays null in the clone and is read lazily from linkId
            // there.
            if (this.IsLinkSet())
            {
                if (readOnly)
                {
                    obj.link = (URILink)this.link.CloneReadOnly();
                }
                else
                {
                    obj.link = (URILink)this.link.Clone();
                }
            }
            return obj;
        }
    }
}
