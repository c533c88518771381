using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.DAO.Facade.Users
{
    /// <summary>
    /// Interfejs DAO dla obiektów typu User (użytkownik systemu ObraTix).
    /// </summary>
    public interface IUserDAO : IGenericDAO<User>, System.ICloneable
    {
        /// <summary>
        /// Metoda odczytuje z bazy danych listę przypisanych do obiektu User (użytkownik systemu ObraTix) obiektów UserServiceCode
        /// </summary>
        /// <param name="user">Obiekt User</param>
        /// <returns>Lista obiektów UserServiceCode</returns>
        List<UserServiceCode> GetServiceCodeList(User user);
		/// <summary>
		/// Metoda wymusza zmianę hasła po kolejnym logowaniu
		/// </summary>
		/// <param name="user">Obiekt User</param>
		void ForcePassChange(User user);
		/// <summary>
		/// Metoda wczytuje obiekt opisujący ostatni wpis do listy haseł użytkownika
		/// </summary>
		/// <param name="user">Obiekt User</param>
		/// <returns>Obiekt UserPasswordHistory opisujący ostatni wpis do listy haseł użytkownika</returns>
		UserPasswordHistory GetLastPasswordHistory(User user);
    }
}
