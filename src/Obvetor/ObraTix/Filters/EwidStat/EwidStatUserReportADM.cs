/*
 * Holds one administrative unit used as a report row value: its id, optional parent id, name,
 * level and type text. Its Name can append the type so that units with the same name can be told
 * apart.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

using Obvetor.ObraTix.Model;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    public class EwidStatUserReportADM
    {
        long id;
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        long? parentId;
        public long? ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        string name;
        public string Name
        {
            get 
            {
                // The type is appended only when ShowAdmType is set and AdmType is non-empty. For
                // example, name "Abc" with type "T" gives "Abc (T)". The setter stores the bare
                // name, so the getter never doubles the suffix.
                return showAdmType && !String.IsNullOrEmpty(admType) ? name + " (" + admType + ")" : name;
            }
            set { name = value; }
        }

        ADMLevel admLevel;
        public ADMLevel AdmLevel
        {
            get { return admLevel; }
            set { admLevel = value; }
        }

        string admType;
        public string AdmType
        {
            get { return admType; }
            set { admType = value; }
        }

        bool showAdmType;
        public bool ShowAdmType
        {
            get { return showAdmType; }
            set { showAdmType = value; }
        }
    }
}
