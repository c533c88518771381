using System.Security.Principal;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.Users;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.Users
{
    /// <summary>
    /// Firebird 2.5 user DAO that turns off the password-history and forced-change checks by
    /// overriding them with no-ops.
    /// </summary>
    public class UserDAOFirebird25Impl : UserDAOImpl
    {
        #region Cloning

        public override object Clone()
        {
            var newDAO = new UserDAOFirebird25Impl();
            CloneDAO<User>(newDAO);
            return newDAO;
        }

        #endregion

        /// <summary>
        /// This always returns null, so callers that compare a new password against history find
        /// nothing to compare and accept it.
        /// </summary>
        public override UserPasswordHistory GetLastPasswordHistory(User user)
        {
            // Na razie zwracam nulla poniewaz nie jest u nas wymagany aby uzytkownik zmienic swoje haslo jesli za bardzo
            // chce uzywac starych hasel
            return null;
        }

        /// <summary>
        /// This is deliberately empty rather than throwing, so callers work the same on every
        /// engine.
        /// </summary>
        public override void ForcePassChange(User user)
        {
            // Na razie nie rzucam wyjątków na tą metodę bo mogłoby to narazić na niedziałanie programu z innymi
            // silnikami bazo daonowymi
        }
    }
}
