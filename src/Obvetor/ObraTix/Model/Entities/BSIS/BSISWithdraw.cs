/*
 * Records one withdrawal of a BSIS element and its optional later restoration, stored in
 * SWD_BSIS_WITHDRAWS, linking the element by bsisId to a reason and up to four people. Scalar
 * setters report changes through SetChanged before storing. The object properties are lazy caches
 * resolved from the stored ids: Bsis through BSISElement.CreateAndReadBSISElement, the people
 * through BSISPerson.Read, and Reason through GenericDictionaryFramework on every access. Object
 * setters accept only an object whose Id equals the stored id, so the id must be set first.
 * InternalClone copies ids and names and clones only the related objects already cached.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Klasa opisuje wycofanie ewidencji. Zastosowania jest jak pomiedzy relacja wiele-do-wielu
    /// </summary>
    public class BSISWithdraw : StandardPersistentEntity
    {
        /// <summary>
        /// Id of the withdrawn element and the source of truth for Bsis, whose cache is checked
        /// against it on every read.
        /// </summary>
        private long bsisId;
        /// <summary>
        /// Cache behind Bsis; null until first read or assignment, and assigning it is not reported
        /// through SetChanged.
        /// </summary>
        private BSISElement bsis;

        private long reasonId;
        /// <summary>
        /// Czy wycofanie jest stałe
        /// </summary>
        private bool permanent;
        /// <summary>
        /// Numer kolejny wycofania
        /// </summary>
        private int withdrawCount;
        /// <summary>
        /// Czy wycofanie dotyczy oraz dzieci
        /// </summary>
        private bool withChildren;
        /// <summary>
        /// Data wycofania
        /// </summary>
        private DateTime withdrawDt;

        /// <summary>
        /// Id osoby, ktora wycofala
        /// </summary>
        private long? withdrawerId;
        /// <summary>
        /// nazwa osoby która wycofała - jeżeli czegokolwiek nie znalazła w bazie
        /// </summary>
        private string withdrawerName;
        /// <summary>
        /// Cache behind Withdrawer, kept in step with withdrawerId by the getter; requestor,
        /// restorer and restoreRequestor follow the same pattern with their own ids.
        /// </summary>
        private BSISPerson withdrawer;

        /// <summary>
        /// Id osoby która poprosiła o wycofanie
        /// </summary>
        private long? requestorId;
        /// <summary>
        /// nazwa osoby która poprosiła
        /// </summary>
        private string requestorName;
        private BSISPerson requestor;

        /// <summary>
        /// Uwaga do wycofania
        /// </summary>
        private string description;
        /// <summary>
        /// ETA do przywrócenia
        /// </summary>
        private string etaNote;
        /// <summary>
        /// Data planowanego przywrócenia (ETA)
        /// </summary>
        private DateTime? etaDt;
        /// <summary>
        /// Data, przywrócenia
        /// </summary>
        private DateTime? restoreDt;

        /// <summary>
        /// Id osoby, która przywróciła
        /// </summary>
        private long? restorerId;
        /// <summary>
        /// nazwa osoby która przywróciła - jeżeli czegokolwiek nie znalazła w bazie
        /// </summary>
        private string restorerName;
        private BSISPerson restorer;

        /// <summary>
        /// Id osoby, która poprosiła o przywrócenie
        /// </summary>
        private long? restoreRequestorId;
        /// <summary>
        /// nazwa osoby która poprosiła o przywrócenie
        /// </summary>
        private string restoreRequestorName;
        private BSISPerson restoreRequestor;

        /// <summary>
        /// Id pojazdu lub zbiornika
        /// </summary>
        public long BsisId
        {
            get { return bsisId; }
            set
            {
                // Changing the id does not clear the cached bsis; the Bsis getter notices the
                // mismatch and reloads on the next access.
                SetChanged(bsisId, value);
                bsisId = value;
            }
        }

        /// <summary>
        /// Pojazd lub zbiornik
        /// BSISElement.CreateAndReadBSISElement
        /// </summary>
        public BSISElement Bsis
        {
            get
            {
                // Reloads when nothing is cached or the cached element's Id no longer matches
                // bsisId; for example, if bsisId changes from 5 to 7 while element 5 is cached,
                // element 7 is read. There is no check for an unset bsisId, so the call is also
                // made with 0.
                if (bsis == null || (bsis!= null && !bsis.Id.Equals(bsisId)))
                {
                    bsis = BSISElement.CreateAndReadBSISElement(bsisId);
                }
                return bsis;
            }
            set
            {
                // Only an element whose Id equals bsisId is accepted, so callers set BsisId before
                // Bsis; null is allowed and just empties the cache, so the next read loads again.
                if (value != null && value.Id != bsisId)
                {
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                }
                this.bsis = value;
            }
        }

        /// <summary>
        /// Id powodu wycofania
        /// </summary>
        public long ReasonId
        {
            get { return reasonId; }
            set
            {
                SetChanged(reasonId, value);
                reasonId = value;
            }
        }
        public bool Permanent
        {
            get { return permanent; }
            set
            {
                SetChanged(permanent, value);
                permanent = value;
            }
        }
        public int WithdrawCount
        {
            get { return withdrawCount; }
            set
            {
                SetChanged(withdrawCount, value);
                withdrawCount = value;
            }
        }
        public bool WithChildren
        {
            get { return withChildren; }
            set
            {
                SetChanged(withChildren, value);
                withChildren = value;
            }
        }
        /// <summary>
        /// Non-nullable, so until assigned it holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime WithdrawDt
        {
            get { return withdrawDt; }
            set
            {
                SetChanged(withdrawDt, value);
                withdrawDt = value;
            }
        }


        public long? WithdrawerId
        {
            get { return withdrawerId; }
            set
            {
                SetChanged(withdrawerId, value);
                withdrawerId = value;
            }
        }
        /// <summary>
        /// The name fields are stored alongside the ids but are never consulted by the person
        /// getters, which resolve only by id.
        /// </summary>
        public string WithdrawerName
        {
            get { return withdrawerName; }
            set
            {
                SetChanged(withdrawerName, value);
                withdrawerName = value;
            }
        }

        public long? RequestorId
        {
            get { return requestorId; }
            set
            {
                SetChanged(requestorId, value);
                requestorId = value;
            }
        }
        public string RequestorName
        {
            get { return requestorName; }
            set
            {
                SetChanged(requestorName, value);
                requestorName = value;
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                SetChanged(description, value);
                description = value;
            }
        }
        public string EtaNote
        {
            get { return etaNote; }
            set
            {
                SetChanged(etaNote, value);
                etaNote = value;

            }
        }
        public DateTime? EtaDt
        {
            get { return etaDt; }
            set
            {
                SetChanged(etaDt, value);
                etaDt = value;
            }
        }
        public DateTime? RestoreDt
        {
            get { return restoreDt; }
            set
            {
                SetChanged(restoreDt, value);
                restoreDt = value;
            }
        }

        public long? RestorerId
        {
            get { return restorerId; }
            set
            {
                SetChanged(restorerId, value);
                restorerId = value;
            }
        }
        public string RestorerName
        {
            get { return restorerName; }
            set
            {
                SetChanged(restorerName, value);
                restorerName = value;
            }
        }

        public long? RestoreRequestorId
        {
            get { return restoreRequestorId; }
            set
            {
                SetChanged(restoreRequestorId, value);
                restoreRequestorId = value;
            }
        }
        public string RestoreRequestorName
        {
            get { return restoreRequestorName; }
            set
            {
                SetChanged(restoreRequestorName, value);
                restoreRequestorName = value;
            }
        }

        /// <summary>
        /// Osoba, ktora wycofala
        /// </summary>
        public BSISPerson Withdrawer
        {
            get
            {
                // Without an id the cache is dropped and null is returned, even if an object was
                // assigned earlier.
                if (!withdrawerId.HasValue)
                {
                    withdrawer = null;
                }
                else if (withdrawer == null || (withdrawer != null && !withdrawer.Id.Equals(withdrawerId.Value)))
                {
                    // Reached when nothing is cached or the cached person has a different Id; a
                    // fresh BSISPerson is given the id and filled by Read.
                    withdrawer = new BSISPerson();
                    withdrawer.Id = withdrawerId.Value;
                    // If Read reports false the cache stays null, so a missing person is looked up
                    // again on every access rather than remembered.
                    if (!withdrawer.Read())
                    {
                        withdrawer = null;
                    }
                }
                return withdrawer;
            }
            set
            {
                // Rejects a person whose Id differs from withdrawerId; while withdrawerId is null,
                // any person with a non-null Id is rejected, so only null can be assigned until
                // the id is set.
                if (value != null && value.Id != withdrawerId)
                {
                    throw new ArgumentException("Ustawiany obiekt Withdrawer ma inny Id niż zapisany!", "Withdrawer");
                }
                this.withdrawer = value;
            }
        }
        /// <summary>
        /// Osoba, ktora zlecila wycofanie
        /// </summary>
        public BSISPerson Requestor
        {
            // Same lazy lookup as Withdrawer, keyed by requestorId; a cached person is replaced
            // when the id changes.
            get
            {
                if (!requestorId.HasValue)
                {
                    requestor = null;
                }
                else if (requestor == null || (requestor != null && !requestor.Id.Equals(requestorId.Value)))
                {
                    requestor = new BSISPerson();
                    requestor.Id = requestorId.Value;
                    if (!requestor.Read())
                    {
                        requestor = null;
                    }
                }
                return requestor;
            }
            set
            {
                if (value != null && value.Id != requestorId)
                {
                    throw new ArgumentException("Ustawiany obiekt Requestor ma inny Id niż zapisany!", "Requestor");
                }
                this.requestor = value;
            }
        }

        /// <summary>
        /// Osoba, ktora przywrocila
        /// </summary>
        public BSISPerson Restorer
        {
            // Same lazy lookup as Withdrawer, keyed by restorerId; a failed Read leaves null and
            // is retried next time.
            get
            {
                if (!restorerId.HasValue)
                {
                    restorer = null;
                }
                else if (restorer == null || (restorer != null && !restorer.Id.Equals(restorerId.Value)))
                {
                    restorer = new BSISPerson();
                    restorer.Id = restorerId.Value;
                    if (!restorer.Read())
                    {
                        restorer = null;
                    }
                }
                return restorer;
            }
            set
            {
                if (value != null && value.Id != restorerId)
                {
                    throw new ArgumentException("Ustawiany obiekt Restorer ma inny Id niż zapisany!", "Restorer");
                }
                this.restorer = value;
            }
        }

        /// <summary>
        /// Osoba, ktora zlecila przywrocenie
        /// </summary>
        public BSISPerson RestoreRequestor
        {
            // Same lazy lookup as Withdrawer, keyed by restoreRequestorId; the setter keeps the
            // same Id-match rule.
            get
            {
                if (!restoreRequestorId.HasValue)
                {
                    restoreRequestor = null;
                }
                else if (restoreRequestor == null || (restoreRequestor != null && !restoreRequestor.Id.Equals(restoreRequestorId.Value)))
                {
                    restoreRequestor = new BSISPerson();
                    restoreRequestor.Id = restoreRequestorId.Value;
                    if (!restoreRequestor.Read())
                    {
                        restoreRequestor = null;
                    }
                }
                return restoreRequestor;
            }
            set
            {
                if (value != null && value.Id != restoreRequestorId)
                {
                    throw new ArgumentException("Ustawiany obiekt RestoreRequestor ma inny Id niż zapisany!", "RestoreRequestor");
                }
                this.restoreRequestor = value;
            }
        }

        /// <summary>
        /// Neither cached nor settable: each access asks GenericDictionaryFramework for reasonId,
        /// so a change to ReasonId takes effect on the next read.
        /// </summary>
        public AbstractSimpleDictionaryValue Reason
        {
            get { return GenericDictionaryFramework.GetValueById(reasonId); }
        }

        /// <summary>
        /// The Is...Set checks read the cache fields directly, so unlike the properties they never
        /// trigger a load; InternalClone relies on this to avoid reads while copying.
        /// </summary>
        public bool IsBsisSet()
        {
            return bsis != null;
        }
        public bool IsWithdrawerSet()
        {
            return withdrawer != null;
        }
        public bool IsRequestorSet()
        {
            return requestor != null;
        }
        public bool IsRestorerSet()
        {
            return restorer != null;
        }
        public bool IsRestoreRequestorSet()
        {
            return restoreRequestor != null;
        }

        /// <summary>
        /// Returns a fixed table name for withdrawal rows.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_WITHDRAWS";
        }

        /// <summary>
        /// Fields are copied directly, bypassing the setters and their SetChanged calls.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            BSISWithdraw result = new BSISWithdraw();
            // CloneEntity fills the base StandardPersistentEntity state of the new object before
            // the fields here are copied.
            CloneEntity(result, readOnly);
            result.bsisId = bsisId;
            // A related object is cloned only if it is already cached; otherwise the copy starts
            // with an empty cache and loads on demand from the copied id. readOnly chooses
            // CloneReadOnly or Clone so the related object matches the copy's mode.
            if (IsBsisSet())
            {
                if (readOnly)
                {
                    result.bsis = bsis.CloneReadOnly() as BSISElement;
                }
                else
                {
                    result.bsis = bsis.Clone() as BSISElement;
                }
            }
            result.reasonId = reasonId;
            result.permanent = permanent;
            result.withdrawCount = withdrawCount;
            result.withdrawDt = withdrawDt;
            result.withdrawerId = withdrawerId;
            result.withdrawerName = withdrawerName;
            result.requestorId = requestorId;
            result.requestorName = requestorName;
            result.description = description;
            result.etaNote = etaNote;
            result.etaDt = etaDt;
            result.restoreDt = restoreDt;
            result.restorerId = restorerId;
            result.restorerName = restorerName;
            result.restoreRequestorId = restoreRequestorId;
            result.restoreRequestorName = restoreRequestorName;
            result.withChildren = withChildren;
            // People follow the same rule; their ids and names were copied above, so an uncached
            // person can still be resolved later by the copy's getters.
            if (IsWithdrawerSet())
            {
                if (readOnly)
                {
                    result.withdrawer = withdrawer.CloneReadOnly() as BSISPerson;
                }
                else
                {
                    result.withdrawer = withdrawer.Clone() as BSISPerson;
                }
            }
            if (IsRequestorSet())
            {
                if (readOnly)
                {
                    result.requestor = requestor.CloneReadOnly() as BSISPerson;
                }
                else
                {
                    result.requestor = requestor.Clone() as BSISPerson;
                }
            }
            if (IsRestorerSet())
            {
                if (readOnly)
                {
                    result.restorer = restorer.CloneReadOnly() as BSISPerson;
                }
                else
                {
                    result.restorer = restorer.Clone() as BSISPerson;
                }
            }
            if (IsRestoreRequestorSet())
            {
                if (readOnly)
                {
                    result.restoreRequestor = restoreRequestor.CloneReadOnly() as BSISPerson;
                }
                else
                {
                    result.restoreRequestor = restoreRequestor.Clone() as BSISPerson;
                }
            }
            return result;
        }
    }


}
