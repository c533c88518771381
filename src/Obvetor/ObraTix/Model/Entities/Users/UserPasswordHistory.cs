/*
 * Represents one password history row as a persistent entity. The setters report changes through
 * SetChanged, while AuthUser is a plain object reference that is neither reported as a change nor
 * loaded by this class.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Users
{
    /// <summary>
    /// One password change of a user (SWD_AUTH_USERS_PASS_HISTORY): when, the password hash, and
    /// whether the user must change it at the next login.
    /// </summary>
    public class UserPasswordHistory : Abstract.StandardPersistentEntity
    {
        private long authUserId;
        private DateTime passwordChange;
        private string passwordHash;
        private bool mustBeChanged;
        /// <summary>
        /// Kept beside AuthUserId; nothing in this class keeps the two values in step.
        /// </summary>
        private User authUser;

        public long AuthUserId
        {
            get { return authUserId; }
            set { SetChanged(authUserId, value); authUserId = value; }
        }

        public DateTime PasswordChange
        {
            get { return passwordChange; }
            set { SetChanged(passwordChange, value); passwordChange = value; }
        }

        public string PasswordHash
        {
            get { return passwordHash; }
            set { SetChanged(passwordHash, value); passwordHash = value; }
        }

        public bool MustBeChanged
        {
            get { return mustBeChanged; }
            set { SetChanged(mustBeChanged, value); mustBeChanged = value; }
        }

        public User AuthUser
        {
            get { return authUser; }
            // This setter makes no SetChanged call, so assigning the user is not reported as a
            // change of the row.
            set { authUser = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_AUTH_USERS_PASS_HISTORY";
        }

        protected override object InternalClone(bool readOnly)
        {
            UserPasswordHistory ent = new UserPasswordHistory();
            CloneEntity(ent, readOnly);
            ent.authUserId = authUserId;
            ent.passwordChange = passwordChange;
            ent.passwordHash = passwordHash;
            ent.mustBeChanged = mustBeChanged;
            // The clone shares the same User instance rather than a copy of it.
            ent.authUser = authUser;
            return ent;
        }
    }
}
