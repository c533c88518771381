/*
 * Holds a user's licensed modules as a list of module number and expiry pairs, filled through
 * AddCertDataModule, and answers licence queries against that list. Enum overloads cast to Int32
 * and forward to the integer overloads. App checks are answered as module checks on the same
 * number. GetModCerts turns matching entries, plus every terminal-count module, into
 * ModuleCertificate objects. A ValidTo in year 1899 is read as no expiry throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Obvetor.Shared.Licencing.Certificates;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Licensing
{
  public class Firebird25UserCertData : IUserCertData
  {
    /// <summary>
    /// Customer ID that GetModCerts copies into every certificate it builds.
    /// </summary>
    private Int64 userId;

    /// <summary>
    /// Filled only by AddCertDataModule. Duplicates are kept, and both Any and the loop in
    /// GetModCerts see each entry.
    /// </summary>
    private List<CertDataModule> certDataModuleList = new List<CertDataModule>();

    public Firebird25UserCertData(Int64 userId)
    {
      this.userId = userId;
    }
    #region IUserCertData Members

    public Int64 UserID
    {
      get { return userId; }
    }

    public Boolean CanRunApp(LicencedApp appID, String clientDestination, DateTime current)
    {
      return CanRunApp((Int32)appID, clientDestination, current);
    }

    public Boolean ContainsAppCert(LicencedApp appID, String appVersion, DateTime current)
    {
      return ContainsAppCert((Int32)appID, appVersion, current);
    }

    public Boolean ContainsModCert(LicencedModule modID, String modversion, DateTime current)
    {
      return ContainsModCert((Int32)modID, modversion, current);
    }

    public LicenceKind GetAppLicenceKind(LicencedApp appID)
    {
      return GetAppLicenceKind((Int32)appID);
    }

    /// <summary>
    /// An app counts as runnable when some module entry carries the app's number and has not
    /// expired. An empty version string is passed on.
    /// </summary>
    public Boolean CanRunApp(Int32 appID, String clientDestination, DateTime current)
    {

      return ContainsModCert(appID, String.Empty, current);
    }

    public Boolean ContainsAppCert(Int32 appID, String appVersion, DateTime current)
    {
      return ContainsModCert(appID, appVersion, current);

    }

    /// <summary>
    /// True when any entry has this module number and either its ValidTo is later than
    /// DataFramework.GetBusinessTime() or its year is 1899, the open-ended marker. An empty list
    /// gives false.
    /// </summary>
    public Boolean ContainsModCert(Int32 modID, String modversion, DateTime current)
    {
      return certDataModuleList.Any(o => o.ModuleNumber == modID && (o.ValidTo > DataFramework.GetBusinessTime() || o.ValidTo.Year == 1899));
    }

    /// <summary>
    /// Builds one certificate per entry that either matches modID or maps to a terminal count, so
    /// terminal modules are returned whatever modID is asked for. Example: entries 77 and 5 with
    /// modID 5 give two certificates, the first carrying TERMINALS_COUNT = 1.
    /// </summary>
    public List<IModuleCertificate> GetModCerts(Int32 appID, Int32 modID, DateTime current)
    {
      List<IModuleCertificate> retVal = new List<IModuleCertificate>();

      //moduły
      foreach (CertDataModule certDataModule in certDataModuleList)
      {
        Certificate cert = null;
        Int32 terminalsCount = ModuleCodeToTerminalCount(certDataModule.ModuleNumber);

        if (certDataModule.ModuleNumber == modID || terminalsCount > 0)
        {
          cert = new Certificate();
          cert.ID = modID;
          cert.CertID = modID;
          cert.CustomerId = this.userId;
          cert.Description = String.Empty;
          cert.Name = String.Empty;
          // Year 1899 marks an entry with no end date. It becomes DateTime.MaxValue so that date
          // comparisons treat it as never ending, and UpgradeEnd follows the same rule.
          cert.LicenceEnd = certDataModule.ValidTo.Year == 1899 ? DateTime.MaxValue : certDataModule.ValidTo;
          cert.LicenceStart = DateTime.MinValue;
          cert.MinVersion = "0.0.0.0";
          cert.MaxVersion = "9.9.9.9";
          cert.UpgradeEnd = certDataModule.ValidTo.Year == 1899 ? DateTime.MaxValue : certDataModule.ValidTo;

          // A terminal module gets a single TERMINALS_COUNT parameter holding the count as a
          // string, together with the source module number.
          if (terminalsCount > 0)
          {
              cert.Name = "Ilość terminali AVLU";
              cert.CertParams = new List<ICertParam>();
              cert.CertParams.Add(new CertParam(1,"TERMINALS_COUNT", terminalsCount.ToString(), certDataModule.ModuleNumber));
          }
        }

        // Entries that matched neither case leave cert null and are skipped. Built certificates
        // are kept only when AccordsToDate accepts current.
        if (cert != null && cert.AccordsToDate(current))
        {
          ModuleCertificate modCert = new ModuleCertificate(cert);
          modCert.CertID = cert.CertID;
          retVal.Add(modCert);
        }
      }
      return retVal;
    }

    public List<IModuleCertificate> GetModCerts(LicencedApp app, LicencedModule mod, DateTime current)
    {
      return GetModCerts((Int32)app, (Int32)mod, current);
    }

    #endregion

    public void AddCertDataModule(CertDataModule certDataModule)
    {
        certDataModuleList.Add(certDataModule);
    }

    public LicenceKind GetAppLicenceKind(Int32 appID)
    {
      // Every app is reported with the concurrent-count-limit kind, whatever the ID.
      return LicenceKind.lkConcurentCountLimit;
    }

    public XmlNode ToXmlNode(XmlDocument doc)
    {
      return null;
    }

    /// <summary>
    /// Maps module numbers 77 to 86 to counts 1 to 10, and 87 to 94 to counts 20 to 90 in steps of
    /// ten. Any other number gives 0, which GetModCerts reads as not a terminal module. Example: 89
    /// gives 40.
    /// </summary>
    private Int32 ModuleCodeToTerminalCount(Int32 modID)
    {
        if (modID == 77) 
          {
              return 1;
          }
        else if (modID == 78) 
          {
              return 2;
          }
        else if (modID == 79) 
          {
              return 3;
          }

        else if (modID == 80) 
          {
              return 4;
          }

        else if (modID == 81) 
          {
              return 5;
          }
        else if (modID == 82) 
          {
              return 6;
          }


        else if (modID == 83) 
          {
              return 7;
          }
        else if (modID == 84) 
          {
              return 8;
          }

        else if (modID == 85) 
          {
              return 9;
          }
        else if (modID == 86) 
          {
              return 10;
          }


        else if (modID == 87) 
          {
              return 20;
          }
        else if (modID == 88) 
          {
              return 30;
          }

        else if (modID == 89) 
          {
              return 40;
          }
        else if (modID == 90) 
          {
              return 50;
          }


        else if (modID == 91) 
          {
              return 60;
          }
        else if (modID == 92) 
          {
              return 70;
          }
        else if (modID == 93) 
          {
              return 80;
          }
        else if (modID == 94) 
          {
              return 90;
          }
        else
          {
              return 0;
          }
    }

    /// <summary>
    /// Immutable pair of a module number and its expiry, set only through the constructor.
    /// </summary>
    public class CertDataModule
    {
      private Int32 moduleNumber;
      public Int32 ModuleNumber { get { return moduleNumber; } }

      private DateTime validTo;

      public DateTime ValidTo
      {
        get { return validTo; }
      }

      public CertDataModule(Int32 moduleNumber, DateTime validTo)
      {
        this.moduleNumber = moduleNumber;
        this.validTo = validTo;
      }
    }
  }
}
