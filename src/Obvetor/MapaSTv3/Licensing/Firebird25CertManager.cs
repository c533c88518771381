/*
 * Implements ICertManager for a database-kind certificate store by loading every user's
 * certificate data once, when the object is built, from the licensing service reached through
 * Framework.ServicesFactory. GetCert then answers lookups from that cached list only. CustomerID
 * is worked out again on each read from the logged user's organization data. The remaining members
 * return null, empty or false constants, or do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.DBAccess.Facade;
using Obvetor.Shared.Licencing.Management;
using Obvetor.Shared.Licencing.Certificates;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3.Licensing
{
    public class Firebird25CertManager : ICertManager
    {
        private List<IUserCertData> userCertDataList = new List<IUserCertData>();	

        public Firebird25CertManager()
	    {
            // The list is fetched only here, so GetCert never sees entries the service adds later;
            // a new instance is needed to refresh it.
            userCertDataList = ((Obvetor.ObraTix.Services.Facade.ISharedServicesFactory)Obvetor.ObraTix.Framework.ServicesFactory).GetLicensingService().GetUserCertDataList();
	    }
        public CertConfig Config
        {
            get { return null; }
        }

        public string StorageDescription
        {
            get { return string.Empty; }
        }

        public CertStorageKind StorageKind
        {
            get { return CertStorageKind.cskDB; }
        }

        public string StorageName
        {
            get { return string.Empty; }
        }

         /// <summary>
         /// Starts from LoggedUser.OUId. When the logged user's OU is set and its TypeId is not
         /// KM_KP, the unit returned by GetParentByType for KM_KP is used instead. If no such
         /// parent is found, OUId is kept.
         /// </summary>
         public long CustomerID { get { 
            long result =Obvetor.ObraTix.Framework.LoggedUser.OUId; 
         
                if (Obvetor.ObraTix.Framework.LoggedUser.OU != null && Obvetor.ObraTix.Framework.LoggedUser.OU.TypeId != (long)Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitTypes.KM_KP)
                {
                    Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit companyOU = Obvetor.ObraTix.Framework.LoggedUser.OU.GetParentByType(Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitTypes.KM_KP);
                    if (companyOU != null)
                        result = companyOU.Id;
                }
           
             return result; } }

        public IUserCertData GetCert(long userID)
        {
             // Gives the first entry whose UserID matches, or null when none does; any later
             // entries with the same UserID are never returned.
             return userCertDataList.FirstOrDefault(o => o.UserID == userID);  
        }

        public bool Import(string initCertFilePath)
        {
            return false;
        }

        public bool Setup()
        {
            return false;
        }

        public void SaveConfig()
       {
       }

        public void InitDBAccess(Obvetor.DBAccess.Facade.IGenericDBAccess db)
       {
       }
    }
}
