/*
 * Keeps the licence certificate XML in the SWD_AUTH_CERT_STORAGE table, one row per customer id
 * taken from LicSettings. Setup lets the base class store the config and raise the change event.
 * Unless skipLoad is set, it then reads the row's cert_xml and builds the certificate container
 * from it. InitDBAccess must be called first, since every database step goes through the access
 * object. PutCertXML first lets the base class check its rules and replace the in-memory
 * container, then inserts or updates the row through stored procedures.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Data;
using System.Security.Permissions;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.DBAccess.Implementation;
using Oracle.DataAccess.Client;

namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Magazyn certyfikatów przechowywany w bazie danych
    /// </summary>
    public class DBCertStorage : BaseCertStorage
    {
        /// <summary>
        /// Set only through InitDBAccess; null until then.
        /// </summary>
        private Obvetor.DBAccess.Facade.IGenericDBAccess dbAccess;

        ///<summary>
        ///Inicjalizacja obiektu dostępu do bazy danych
        ///</summary>
        /// <param name="db"></param>
        public void InitDBAccess(Obvetor.DBAccess.Facade.IGenericDBAccess db)
        {
            this.dbAccess = db;
        }

        public override CertStorageKind StorageKind
        {
            get
            {
                return CertStorageKind.cskDB;
            }
        }

        ///<summary>
        ///Nazwa magazyny certyfikatów
        ///</summary>
        public override string StorageName
        {
            get
            {
                return "DBCertStorage";
            }
        }

        ///<summary>
        ///Opis magazynu certyfikatów
        ///</summary>
        public override string StorageDesc
        {
            get 
            { 
                return "Magazyn certyfikatów przechowywanych w bazie danych";
            }
        }

        public override string GetParamDescription(string paramKey)
        {
            return string.Empty;
        }

        ///<summary>
        ///Autoryzacja operatora
        ///</summary>
        /// <param name="token"></param>
        public override AccessMode Auth(CertAuthToken token)
        {
            // Grants read-write whatever the token holds; the token is not inspected.
            return AccessMode.amRW;
        }

        ///<summary>
        ///Zapis certyfikatu
        ///</summary>
        /// <param name="containerXML"></param>
        /// <param name="forceUpdate"></param>
        public override void PutCertXML(XmlDocument containerXML, bool forceUpdate)
        {
            // The base call rejects an existing container without forceUpdate and any AccessMode
            // other than amRW, which the caller must set because Auth does not set it. It then
            // rebuilds the container and raises the change event, so if the database write below
            // fails, the in-memory certificate has already been replaced. Exceptions from this
            // call are not wrapped by the catch below.
            base.PutCertXML(containerXML, forceUpdate);

            long client = LicSettings.Instance.CustomerId;
            IDbConnection con = dbAccess.GetConnection();
            // The existing row, if any, decides between insert and update and supplies the current
            // values for the update.
            IDbCommand cmd = dbAccess.GetCommand(con, @"SELECT * FROM SWD_AUTH_CERT_STORAGE WHERE client_id = @client_id");
            IDataReader dr = null;

            try
            {
                dbAccess.AddParameter("client_id", client, DbType.Int64, cmd);

                dr = dbAccess.GetReader(cmd);
                DateTime current = dbAccess.GetBusinessTime();

                // No row for the client: the insert gets a new id from GetId, a null record
                // version, null audit outputs, and the database product code as owner and source.
                if (!dr.Read())
                {
                    cmd = dbAccess.GetCommand(con, "SWD_AUTH_CERT_STORAGE_I_PRC");
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    dbAccess.AddParameter("P_ID", dbAccess.GetId(), DbType.Int64, cmd);
                    dbAccess.AddParameter("P_REC_VER_NO", null, DbType.Int64, ParameterDirection.InputOutput, cmd);
                    dbAccess.AddParameter("P_CREATED", null, DbType.DateTime, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_CREATOR_ID", null, DbType.Int64, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_MODIFIED", null, DbType.DateTime, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_MODIFIER_ID", null, DbType.Int64, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_REC_OWNER", dbAccess.GetDBProd(), DbType.Int32, ParameterDirection.InputOutput, cmd);
                    dbAccess.AddParameter("P_ACTIVE_TRANSFER_ID", null, DbType.Int64, cmd);
                    dbAccess.AddParameter("P_RECEIVED_FROM", dbAccess.GetDBProd(), DbType.Int32, cmd);
                    dbAccess.AddParameter("P_F_DELETED", false, cmd);
                }
                else
                {
                    // A row exists: the update procedure receives the row's id, record version and
                    // audit columns as read, with f_deleted mapped from Y to true.
                    cmd = dbAccess.GetCommand(con, "SWD_AUTH_CERT_STORAGE_U_PRC");
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    dbAccess.AddParameter("P_ID", dbAccess.GetColumnValue<long>(dr, "id"), DbType.Int64, cmd);
                    dbAccess.AddParameter("P_REC_VER_NO", dbAccess.GetColumnValue<long?>(dr, "rec_ver_no"), DbType.Int64, ParameterDirection.InputOutput, cmd);
                    dbAccess.AddParameter("P_CREATED", dbAccess.GetColumnValue<DateTime>(dr, "created"), DbType.DateTime, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_CREATOR_ID", dbAccess.GetColumnValue<long>(dr, "creator_id"), DbType.Int64, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_MODIFIED", dbAccess.GetColumnValue<DateTime>(dr, "modified"), DbType.DateTime, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_MODIFIER_ID", dbAccess.GetColumnValue<long>(dr, "modifier_id"), DbType.Int64, ParameterDirection.Output, cmd);
                    dbAccess.AddParameter("P_REC_OWNER", dbAccess.GetColumnValue<long>(dr, "rec_owner"), DbType.Int32, ParameterDirection.InputOutput, cmd);
                    dbAccess.AddParameter("P_ACTIVE_TRANSFER_ID", dbAccess.GetColumnValue<long?>(dr, "active_transfer_id"), DbType.Int64, cmd);
                    dbAccess.AddParameter("P_RECEIVED_FROM", dbAccess.GetColumnValue<long>(dr, "received_from"), DbType.Int32, cmd);
                    dbAccess.AddParameter("P_F_DELETED", (dbAccess.GetColumnValue<char>(dr, "f_deleted").Equals('Y')), cmd);
                }

                // Both procedures receive the client id and the XML after their branch-specific
                // parameters.
                dbAccess.AddParameter("P_CLIENT_ID", client, DbType.Int64, cmd);
                // Oracle receives the XML as an XmlType parameter built directly; other providers
                // get it as a plain string.
                if (dbAccess.ProviderKind == ObvetorDBProviderKind.Oracle)
                {
                    cmd.Parameters.Add(new OracleParameter("P_CERT_XML", OracleDbType.XmlType, containerXML.OuterXml, ParameterDirection.Input));
                }
                else
                {
                    dbAccess.AddParameter("P_CERT_XML", containerXML.OuterXml, DbType.String, cmd);
                }

                dbAccess.ExecuteCommandNonQuery(cmd);
            }
            catch (Exception e)
            {
                // Any failure here is rethrown as a plain Exception with a prefixed message, so
                // the original exception type is not kept.
                throw new Exception("Błąd podczas zapisywania certyfikatu do magazynu: " + e.Message);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                cmd.Dispose();
                con.Dispose();
            }
        }

        public override void Setup(CertConfig configParams, bool skipLoad)
        {
            base.Setup(configParams, skipLoad);
            // The base Setup has already stored the config, validated it and raised the change
            // event; with skipLoad, the container stays empty.
            if (!skipLoad)
            {
                LoadCertContainer();

                // The flag is set even when no certificate row exists; IsInitialized still reports
                // false in that case, because it also requires a container.
                isInitialized = true;
            }
        }

        ///<summary>
        ///Sprawdzenie poprawności parametrów
        ///</summary>
        protected override bool CheckParams()
        {
            // This storage needs no configuration parameters, so validation always passes.
            return true;
        }

        ///<summary>
        ///Wczytanie zawartości magazynu
        ///</summary>
        protected override void LoadCertContainer()
        {
            // Loading requires InitDBAccess to have been called.
            if (dbAccess == null)
            {
                throw new InvalidOperationException("Brak komponentu dostępu do bazy danych!");
            }

            XmlDocument certXMLDoc = new XmlDocument();
            string certXML = GetXmlCertFromDB();
            // An empty or null result leaves the current container untouched rather than clearing
            // it.
            if (!string.IsNullOrEmpty(certXML))
            {                
                using (MemoryStream xmlStream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(certXML)))
                {
                    certXMLDoc.Load(xmlStream);
                }
                // Builds the container from the XML and the RSA public key held by Certificate;
                // failures come back as CertException.
                FillCertContainer(certXMLDoc);
            }
        }

        private string GetXmlCertFromDB()
        {          
                        
            IDbConnection con = dbAccess.GetConnection();
            string sqlReq = "SELECT cert_xml FROM SWD_AUTH_CERT_STORAGE WHERE client_id = @id";
            IDbCommand cmd = dbAccess.GetCommand(con, sqlReq);
            IDataReader dr = null;

            try
            {
                dbAccess.AddParameter("id",LicSettings.Instance.CustomerId, DbType.Int32, cmd);

                dr = dbAccess.GetReader(cmd);

                // Only the first matching row is used; no row yields an empty string.
                if (dr.Read())
                {
                    return dbAccess.GetColumnValue<string>(dr, "cert_xml");
                }

                return string.Empty;
            }
            finally
            {
                // The return value is fixed before this block runs; the reader, command and
                // connection are then disposed in that order.
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (con != null)
                {
                    con.Dispose();
                }
            }
        }
    }
}
