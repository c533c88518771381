/*
 * Reads and saves organization-unit clients together with three optional child records: an
 * integration client, a PSP client and API access. Read fills only the client's own columns and
 * clears every child reference. Each Get method then loads one child by client id on its own
 * connection and links it back to the client. UpdateNet and Delete take the caller's transaction
 * and walk the client and then its children. They combine the results so that one failed step
 * makes the whole call return false while the remaining steps still run.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitClientDAOImpl : AbstractDAO<OrganizationUnitClient>, IOrganizationUnitClientDAO
    {
        /// <summary>
        /// Opens its own connection, outside any transaction the caller holds. Returns null when no
        /// row matches the client's id; if more than one matches, only the first is read.
        /// </summary>
        public OrganizationUnitIntegrationClient GetIntegrationClient(OrganizationUnitClient organizationUnitClient)
        {
            using (IDbConnection cn = DBAccess.GetConnection())
            {
                String sql = "/* SWD:OrganizationUnitClientDAOImpl */ SELECT * FROM swd_ou_client_integration WHERE client_id = @id";
                using (IDbCommand cd = DBAccess.GetCommand(cn, sql))
                {
                    // The id is bound as a parameter, not concatenated into the SQL text.
                    DBAccess.AddParameter("id", organizationUnitClient.Id, DbType.Int64, cd);
                    using (IDataReader rd = DBAccess.GetReader(cd))
                    {
                        OrganizationUnitIntegrationClient objectToReturn = new OrganizationUnitIntegrationClient();
                        if (rd.Read())
                        {
                            objectToReturn.Read(rd);
                            // Links the child to the passed client object itself, so both refer to
                            // the same instance.
                            objectToReturn.Client = organizationUnitClient;
                        }
                        else
                        {
                            objectToReturn = null;
                        }
                        return objectToReturn;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as GetIntegrationClient against the PSP table: one query by client id,
        /// first row only, null when there is none.
        /// </summary>
        public OrganizationUnitPspClient GetPspClient(OrganizationUnitClient organizationUnitClient)
        {
            using (IDbConnection cn = DBAccess.GetConnection())
            {
                String sql = "/* SWD:OrganizationUnitClientDAOImpl */ SELECT * FROM swd_ou_client_psp WHERE client_id = @id";
                using (IDbCommand cd = DBAccess.GetCommand(cn, sql))
                {
                    DBAccess.AddParameter("id", organizationUnitClient.Id, DbType.Int64, cd);
                    using (IDataReader rd = DBAccess.GetReader(cd))
                    {
                        OrganizationUnitPspClient objectToReturn = new OrganizationUnitPspClient();
                        if (rd.Read())
                        {
                            objectToReturn.Read(rd);
                            objectToReturn.Client = organizationUnitClient;
                        }
                        else
                        {
                            objectToReturn = null;
                        }
                        return objectToReturn;
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup for the API access row; a null result means the client has no such row, not
        /// an error.
        /// </summary>
        public OrganizationUnitClientApiAccess GetClientApiAccess(OrganizationUnitClient organizationUnitClient)
        {
            using (IDbConnection cn = DBAccess.GetConnection())
            {
                String sql = "/* SWD:OrganizationUnitClientDAOImpl */ SELECT * FROM swd_ou_client_api_access WHERE client_id = @id";
                using (IDbCommand cd = DBAccess.GetCommand(cn, sql))
                {
                    DBAccess.AddParameter("id", organizationUnitClient.Id, DbType.Int64, cd);
                    using (IDataReader rd = DBAccess.GetReader(cd))
                    {
                        OrganizationUnitClientApiAccess objectToReturn = new OrganizationUnitClientApiAccess();
                        if (rd.Read())
                        {
                            objectToReturn.Read(rd);
                            objectToReturn.Client = organizationUnitClient;
                        }
                        else
                        {
                            objectToReturn = null;
                        }
                        return objectToReturn;
                    }
                }
            }
        }
        /// <summary>
        /// Reads only the client's own columns. contact_id and api_ou_id are read as Int64?, so
        /// these ids may be absent, unlike the non-nullable ids in the child DAOs.
        /// </summary>
        public override bool Read(OrganizationUnitClient o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ContactObjectId = DBAccess.GetColumnValue<Int64?>(rdr, "contact_id" + columnSuffix);
            o.AuthKey = DBAccess.GetColumnValue<String>(rdr, "auth_key" + columnSuffix);
            o.LogDetail = DBAccess.GetColumnValue<String>(rdr, "log_detail" + columnSuffix);
            // Only "Y" in any letter case sets CanLogin; anything else, null included, leaves it
            // false.
            o.CanLogin = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_can_login" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.ApiOuId = DBAccess.GetColumnValue<Int64?>(rdr, "api_ou_id" + columnSuffix);
            // The four related objects are reset so a reused entity keeps nothing from a previous
            // row; the three children come back only through the Get methods above.
            o.ContactObject = null;
            o.IntegrationClient = null;
            o.PspClient = null;
            o.ClientApiAccess = null;
            return true;
        }
        /// <summary>
        /// The client row itself is updated only in state esModified, and any other state skips
        /// Update here. Each child reported as set is then saved through its own SaveNet in the
        /// same transaction.
        /// </summary>
        public override Boolean UpdateNet(OrganizationUnitClient o, IDbTransaction transaction)
        {
            bool allSuccess = true;
            if (o.State == OrganizationUnitClient.EntityState.esModified)
            {
                // &= on bool evaluates both sides, so later saves still run after a failure, and
                // the result is false if any step failed.
                allSuccess &= Update(o, transaction);
            }

            if (o.IsIntegrationClientSet())
            {
                allSuccess &= o.IntegrationClient.SaveNet(transaction);
            }
            if (o.IsPspClientSet())
            {
                allSuccess &= o.PspClient.SaveNet(transaction);
            }
            if (o.IsClientApiAccessSet())
            {
                allSuccess &= o.ClientApiAccess.SaveNet(transaction);
            }

            return allSuccess;
        }

        /// <summary>
        /// Deletes the client row first, then each loaded child, all in the caller's transaction;
        /// the children are attempted even when the client delete returned false.
        /// </summary>
        public override Boolean Delete(OrganizationUnitClient o, IDbTransaction transaction)
        {
            bool allSuccess = base.Delete(o, transaction);

            // A child that was never loaded, or that is esNew, has no row to delete and is
            // skipped.
            if (o.IntegrationClient != null && o.IntegrationClient.State != OrganizationUnitIntegrationClient.EntityState.esNew)
            {
                allSuccess &= o.IntegrationClient.Delete(transaction);
            }
            if (o.PspClient != null && o.PspClient.State != OrganizationUnitPspClient.EntityState.esNew)
            {
                allSuccess &= o.PspClient.Delete(transaction);
            }
            if (o.ClientApiAccess != null && o.ClientApiAccess.State != OrganizationUnitClientApiAccess.EntityState.esNew)
            {
                allSuccess &= o.ClientApiAccess.Delete(transaction);
            }

            return allSuccess;
        }

        public override Object Clone()
        {
            OrganizationUnitClientDAOImpl objectToReturn = new OrganizationUnitClientDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_CLIENTS";
        }

        /// <summary>
        /// Parameter names match the columns Read uses, with p_ in front, and the two nullable ids
        /// are passed as Int64? values.
        /// </summary>
        protected override void AddProcedureParams(OrganizationUnitClient o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_contact_id", o.ContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_auth_key", o.AuthKey, DbType.String, cmd);
            DBAccess.AddParameter("p_log_detail", o.LogDetail, DbType.String, cmd);
            DBAccess.AddParameter("p_f_can_login", o.CanLogin, cmd);
            DBAccess.AddParameter("p_api_ou_id", o.ApiOuId, DbType.Int64, cmd);
        }
    }
}
