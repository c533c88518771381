/*
 * Persists an entry per user: SaveCore and LoadCore pass the entry as XML text to an
 * IUserParameterPersister, keyed by the logged user's id and PersistName, and SaveToAll writes
 * that same text under the id of every user returned by GetAllUsers. Failures are logged and
 * swallowed, as in the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Local
{
   public abstract class UserConfigEntry : ConfigEntry, IUserConfigEntry
   {
      /// <summary>
      /// Has to be assigned before Load, Save, SaveToAll or IsPersisted is used, since each of them
      /// calls it.
      /// </summary>
      private IUserParameterPersister persister;

      #region IUserConfigEntry members

      public IUserParameterPersister Persister
      {
         get
         {
            return persister;
         }
         set
         {
            persister = value;
         }
      }

      public override bool IsPersisted
      {
         get
         {
            return persister.IsPersisted(CoreFramework.LoggedUser.UserId, PersistName);
         }
      }

      public void SaveToAll()
      {
         if (Persistable)
         {
            try
            {
               SaveToAllCore();
            }
            catch (Exception ex)
            {
               CoreFramework.Logger.Error(ex);
            }
         }
      }

      protected virtual void SaveToAllCore()
      {
         IEnumerable<IMapUser> users = CoreFramework.LoggedUser.GetAllUsers();

         // Serialized once, outside the loop, so every user receives identical text.
         string documentText = XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize(this, PersistName));

         foreach (IMapUser user in users)
         {
            persister.SaveParameter(user.UserId, PersistName, documentText);
         }
      }

      #endregion

      #region Methods

      protected override void SaveCore()
      {
         string documentText = XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize(this, PersistName));
         persister.SaveParameter(CoreFramework.LoggedUser.UserId, PersistName, documentText);
      }

      protected override void LoadCore()
      {
         string documentText = persister.LoadParameter(CoreFramework.LoggedUser.UserId, PersistName);
         // Null or empty stored text leaves the entry's current state untouched, so a user with
         // nothing stored keeps the defaults.
         if (!String.IsNullOrEmpty(documentText))
         {
            XDocument document = XmlSerializationHelper.LoadDocument(documentText);
            XmlSerializationHelper.Deserialize(this, document);
         }
      }

      #endregion
   }
}
