/*
 * Holds one client row (id, optional parent id, name, login data, external id, destination and two
 * flags) read from a DataRow, with each value exposed as a settable property.
 */
using System;
using System.Data;

namespace Obvetor.Shared.Licencing.Certificates
{
    public class CertificateClient
    {
        private Int64 id;
        private int? parentID;
        private String name;
        private String login;
        private String password;
        private String externalId;
        private String destination;
        private int rodzaj;
        private bool ksrg;

        public CertificateClient()
        { }

        public CertificateClient(DataRow dr)
        {
            // A null row is rejected before any column is read.
            if (dr == null)
                throw new ArgumentNullException("Wiersz danych jest pusty");

            // ID is unboxed as Int32 before widening to Int64, so the column must hold a 32-bit
            // integer.
            this.id = (Int32) dr["ID"];
            // A null PARENT_ID gives an int? without a value; any other value goes through
            // Convert.ToInt32.
            this.parentID = dr["PARENT_ID"] == System.DBNull.Value ? new int?() : Convert.ToInt32(dr["PARENT_ID"]);
            // Text columns go through ToString, so a null column becomes an empty string rather
            // than null.
            this.name = dr["NAME"].ToString();
            this.login = dr["LOGIN"].ToString();
            this.password = dr["PASSWORD"].ToString();
            this.externalId = dr["EXTERNAL_ID"].ToString();
            this.destination = dr["DESTINATION"].ToString();
            // RODZAJ and KSRG go through Convert, which throws InvalidCastException for a null
            // column.
            this.rodzaj = Convert.ToInt32(dr["RODZAJ"]);
            this.ksrg = Convert.ToBoolean(dr["KSRG"]);
        }

        public Int64 ID
        {
            get { return id; }
            set { id = value; }
        }

        public int? ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Login
        {
            get { return login; }
            set { login = value; }
        }

        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        public String ExternalId
        {
            get { return externalId; }
            set { externalId = value; }
        }

        public int Rodzaj
        {
            get { return rodzaj; }
            set { rodzaj = value; }
        }

        public String Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        public bool KSRG
        {
            get { return ksrg; }
            set { ksrg = value; }
        }
    }
}
