/*
 * Adds credentials to Config: a user name and a password held only in encrypted form through
 * EncryptHelper. The plain password is encrypted on the way in and decrypted on demand, and XML
 * holds only the encrypted text. Property setters raise change events when the value differs,
 * while the constructors and ReadXml set the fields directly.
 */
using System;
using Obvetor.Geo.Common.Helpers;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Configuration
{
   public abstract class SecureConfig : Config, ISecureConfig
   {
      #region Constructors

      public SecureConfig() { }

      /// <summary>
      /// The id comes from the base default constructor, a new Guid; the password goes through
      /// EncryptPassword and so through the PasswordEncrypted setter.
      /// </summary>
      public SecureConfig(String userName, String password)
      {
         this.userName = userName;
         EncryptPassword(password);
      }

      #endregion

      #region Events

      public event EventHandler UserNameChanged;
      public event EventHandler PasswordEncryptedChanged;

      #endregion

      #region Fields

      private String userName;
      private String passwordEncrypted;

      #endregion

      #region ISecureConfig members

      public String UserName
      {
         get
         {
            return userName;
         }
         set
         {
            if (userName != value)
            {
               userName = value;
               OnUserNameChanged(EventArgs.Empty);
            }
         }
      }

      public String PasswordEncrypted
      {
         get
         {
            return passwordEncrypted;
         }
         set
         {
            if (passwordEncrypted != value)
            {
               passwordEncrypted = value;
               OnPasswordEncryptedChanged(EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// Only the user name is checked; a user name with no password still counts as having
      /// credentials.
      /// </summary>
      public Boolean HasCredentials
      {
         get
         {
            return !String.IsNullOrEmpty(userName);
         }
      }

      /// <summary>
      /// Returns null when no password is stored, otherwise the decrypted plain text.
      /// </summary>
      public String DecryptPassword()
      {
         if (passwordEncrypted != null)
         {
            return EncryptHelper.DecryptText(passwordEncrypted);
         }
         else
         {
            return null;
         }
      }

      #endregion

      #region Methods

      public void EncryptPassword(String password)
      {
         // A null password clears the stored value instead of being encrypted; the setter raises
         // PasswordEncryptedChanged only if the encrypted text differs from the current one.
         PasswordEncrypted = password == null ? null : EncryptHelper.EncryptText(password);
      }

      public override bool Equals(object obj)
      {
         if (!(obj is SecureConfig))
         {
            return false;
         }

         SecureConfig secConf = obj as SecureConfig;

         // Equal only when the base id and visibility match and both the user name and the
         // encrypted password match.
         return base.Equals(obj) && userName == secConf.userName && passwordEncrypted == secConf.passwordEncrypted;      
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      #endregion

      #region IXmlWritable members

      public override void WriteXml(System.Xml.Linq.XElement xmlElement)
      {
         base.WriteXml(xmlElement);
         xmlElement.Add(new XElement("userName", userName));
         // Only the encrypted text is written to XML, never the plain password.
         xmlElement.Add(new XElement("password", PasswordEncrypted));
      }

      #endregion

      #region IXmlReadable members

      public override void ReadXml(System.Xml.Linq.XElement xmlElement)
      {
          base.ReadXml(xmlElement);
          // older files store the user name in the "user" node
          XElement nodeUserName = xmlElement.Element("userName");
          if (nodeUserName == null)
             nodeUserName = xmlElement.Element("user");
          // Fields are assigned directly, so neither change event fires while reading.
          userName = nodeUserName.Value;
          passwordEncrypted = xmlElement.Element("password").Value;
      }

      #endregion

      #region Event firing

      protected virtual void OnUserNameChanged(EventArgs args)
      {
         if (UserNameChanged != null)
         {
            UserNameChanged(this, args);
         }
      }

      protected virtual void OnPasswordEncryptedChanged(EventArgs args)
      {
         if (PasswordEncryptedChanged != null)
         {
            PasswordEncryptedChanged(this, args);
         }
      }

      #endregion
   }
}
