/*
 * Declares the users service contract. It covers login and session authorization, per-form
 * settings stored as XML strings, listing users and saving or deleting them in bulk, system
 * parameters keyed by kind, value type and organization unit, and checks for whether a person or
 * user is the last administrator.
 */
#region

using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using static Obvetor.ObraTix.DataFramework;

#endregion

namespace Obvetor.ObraTix.Services.Facade.Users
{
    public interface IUsersService : IGenericBusinessService<ISharedServicesFactory>
    {
        #region Session Management

        LoggedUserRecord LoginUserDetails(string login, string password, string applicationName, bool forceLogin, string applicationVersion);

        #endregion

        User GetUserByLogin(string login);
        /// <summary>
        /// The add and edit variants both return an int count for the given login, bsisId and ouId;
        /// only the edit variant also takes the id of the user being edited.
        /// </summary>
        int CheckUserCountAdd(string login, long? bsisId, long? ouId);
        int CheckUserCountEdit(long userId, string login, long? bsisId, long? ouId);
        bool AuthorizeConnections(string userSessionHash);

        void LogOutUser();

        #region Forms Managment

        void SaveUserSettings(long userId, string formName, string xml);
        string LoadUserSettings(long userId, string formName);

        #endregion

        List<User> GetUsers();
        List<User> GetUsersByOuId(long ouId);
        List<User> GetDeletedUsers();
        List<User> GetAllUsers();
        void DeleteUsers(List<User> users);

        string SHA1Encrypt(string phrase);

        void SaveUsers(List<User> users);

        void SetSystemParameter(SystemParameterKind kind, SystemParameterType valueType, object value, long ouId);

        /// <summary>
        /// The generic type parameter is named ValueType, so inside this method's signature that
        /// name refers to the parameter and hides System.ValueType.
        /// </summary>
        SystemParameter<ValueType> GetSystemParameter<ValueType>(SystemParameterKind kind, SystemParameterType valueType, long ouId);

        bool CheckIfPersonIsLastAdmin(long bsisId);

        bool CheckIfUserIsLastAdmin(long userId);
    }
}
