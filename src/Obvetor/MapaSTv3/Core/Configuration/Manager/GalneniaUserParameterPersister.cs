/*
 * Saves and loads per-user parameter text through the users service, keyed by user id and
 * parameter name; the bulk load collects one parameter across the logged user's organizational
 * unit.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Configuration;
using static Obvetor.ObraTix.Framework;
using Obvetor.Geo.Common;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public class GalneniaUserParameterPersister : UserParameterPersister
    {
        #region Methods

        public override void SaveParameter(long userId, string parameterName, string xml)
        {
            ServicesFactory.GetUsersService().SaveUserSettings(userId, parameterName, xml);
        }

        public override string LoadParameter(long userId, string parameterName)
        {
            return ServicesFactory.GetUsersService().LoadUserSettings(userId, parameterName);
        }

        public override Dictionary<NamedValue<long>, string> LoadParameters(string parameterName)
        {
            var res = new Dictionary<NamedValue<long>, string>();

            // Only users sharing the logged user's OUId are scanned, and each one's settings are
            // fetched with a separate service call.
            var users = ServicesFactory.GetUsersService().GetUsersByOuId(LoggedUser.OUId);

            foreach (var user in users)
            {
                var cx = ServicesFactory.GetUsersService().LoadUserSettings(user.Id, parameterName);
                // Users whose value is null or empty are left out; the key shows the BSIS user
                // name when one is linked, otherwise the login.
                if (!string.IsNullOrEmpty(cx))
                    res.Add(new NamedValue<long>(user.BSISUser != null ? user.BSISUser.Name : user.Login, user.Id), cx);
            }

            return res;
        }

        #endregion

    }
}
