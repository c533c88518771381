/*
 * Represents a service code row as a persistent entity. The scalar setters report changes through
 * SetChanged, and ServiceUser is a plain reference that the code only sets and copies.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Users
{
    /// <summary>
    /// Service code of a service user for an organisation unit, valid in a date range
    /// (SWD_AUTH_SERVICE_CODES).
    /// </summary>
    public class UserServiceCode : Abstract.StandardPersistentEntity
    {
        private long ouId;
        private long serviceOuId;
        private long serviceUserId;
        /// <summary>
        /// These fields are not nullable, so a range bound that was never assigned holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime validFrom;
        private DateTime validTo;
        private string code;
        /// <summary>
        /// Set only through its setter; nothing here derives it from ServiceUserId.
        /// </summary>
        private User serviceUser;

        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        public long ServiceOuId
        {
            get { return serviceOuId; }
            set { SetChanged(serviceOuId, value); serviceOuId = value; }
        }

        public long ServiceUserId
        {
            get { return serviceUserId; }
            set { SetChanged(serviceUserId, value); serviceUserId = value; }
        }

        public DateTime ValidFrom
        {
            get { return validFrom; }
            set { SetChanged(validFrom, value); validFrom = value; }
        }

        public DateTime ValidTo
        {
            get { return validTo; }
            set { SetChanged(validTo, value); validTo = value; }
        }

        public string Code
        {
            get { return code; }
            set { SetChanged(code, value); code = value; }
        }

        public User ServiceUser
        {
            get { return serviceUser; }
            // This setter makes no SetChanged call, so assigning the user is not reported as a
            // change of the row.
            set { serviceUser = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_AUTH_SERVICE_CODES";
        }

        protected override object InternalClone(bool readOnly)
        {
            UserServiceCode ent = new UserServiceCode();
            CloneEntity(ent, readOnly);
            ent.ouId = ouId;
            ent.serviceOuId = serviceOuId;
            ent.serviceUserId = serviceUserId;
            ent.validFrom = validFrom;
            ent.validTo = validTo;
            ent.code = code;
            // The clone shares the same User instance as the original.
            ent.serviceUser = serviceUser;
            return ent;
        }
    }
}
