/*
 * Maps URI resource rows to AVLUURIResource entities and back, and fetches the protocol bindings
 * that belong to a resource. Read fills an entity from the current reader row and clears the
 * binding list. GetURIResource2AccessProtocolList queries that list separately. The inherited save
 * path uses GetIOUProcedurePrefix and AddProcedureParams to get the procedure name stem and its
 * arguments. UpdateNet and Delete cascade to the bindings inside the caller's transaction and fold
 * every step's result into one boolean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    public class AVLUURIResourceDAOImpl : AbstractDAO<AVLUURIResource>, IAVLUURIResourceDAO
    {
        /// <summary>
        /// Returns the non-deleted binding rows for the resource's Id. Each row is read by the
        /// binding's own Read and linked back to this same resource instance, so every binding
        /// shares one parent object. A resource with no bindings gives an empty list, not null.
        /// </summary>
        public List<AVLUURIResource2AccessProtocol> GetURIResource2AccessProtocolList(AVLUURIResource avluURIResource)
        {
            // The connection is obtained before the try block. The finally block then disposes the
            // reader, command and connection, whether the list is built or reading throws.
            IDbConnection cnn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // The leading SQL comment only labels the statement. Soft-deleted rows are
                // filtered out, and the id is bound as an Int64 parameter.
                string sql = "/* SWD:AVLUURIResourceDAOImpl */ SELECT * FROM swd_dev_avlu_uri_allow_protos WHERE uri_res_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cnn, sql);
                DBAccess.AddParameter("id", avluURIResource.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                List<AVLUURIResource2AccessProtocol> ret = new List<AVLUURIResource2AccessProtocol>();
                while (rdr.Read())
                {
                    AVLUURIResource2AccessProtocol URIResource2AccessProtocol = new AVLUURIResource2AccessProtocol();
                    // The loop's rdr.Read() has already moved the reader onto this row.
                    URIResource2AccessProtocol.Read(rdr);
                    URIResource2AccessProtocol.UriRes = avluURIResource;

                    ret.Add(URIResource2AccessProtocol);
                }

                return ret;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
                cmd.Dispose();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// Returns the protocol rows themselves by joining through the binding table. A protocol
        /// appears only if both the binding and the protocol are not soft-deleted. The query has no
        /// DISTINCT, so two live bindings to one protocol list that protocol twice. Protocols are
        /// not linked back to the resource.
        /// </summary>
        public List<AVLUURIAccessProtocol> GetURIAccessProtocolList(AVLUURIResource avluURIResource)
        {
            IDbConnection cnn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = @"/* SWD:AVLUURIResourceDAOImpl */ SELECT p.* FROM swd_dev_avlu_uri_allow_protos u2p
                    JOIN swd_dev_avlu_uri_access_protos p ON p.id = u2p.uri_access_proto_id
                    WHERE u2p.uri_res_id = @id AND u2p.f_deleted = 'N' AND p.f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cnn, sql);
                DBAccess.AddParameter("id", avluURIResource.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                List<AVLUURIAccessProtocol> ret = new List<AVLUURIAccessProtocol>();
                while (rdr.Read())
                {
                    AVLUURIAccessProtocol URIAccessProtocol = new AVLUURIAccessProtocol();
                    URIAccessProtocol.Read(rdr);

                    ret.Add(URIAccessProtocol);
                }

                return ret;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
                cmd.Dispose();
                cnn.Dispose();
            }
        }

        // Used by DAO below, because of Generic. Overriden here because of additional properties.
        public override bool Read(AVLUURIResource o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the method advances the reader itself and returns false once
            // no row is left, leaving o untouched. With initialRead false the caller has already
            // positioned the reader, and the current row is mapped.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // columnSuffix is appended to each column name, so the suffix "_r" reads
                // uri_name_r, uri_desc_r and so on.
                o.UriName = DBAccess.GetColumnValue<string>(rdr, "uri_name" + columnSuffix);
                o.UriDesc = DBAccess.GetColumnValue<string>(rdr, "uri_desc" + columnSuffix);
                o.UriRegexp = DBAccess.GetColumnValue<string>(rdr, "uri_regexp" + columnSuffix);
                o.UriCheckOrder = DBAccess.GetColumnValue<int>(rdr, "uri_check_order" + columnSuffix);
                // The stored short is cast straight to the enum.
                o.RequiredAcl = (AVLUClientACLLevels)DBAccess.GetColumnValue<short>(rdr, "required_acl" + columnSuffix);
                // Only "Y", in any letter case, means enabled. "N", null or any other text reads
                // as false.
                o.Enabled = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_enabled" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                
                // Bindings are not part of this row, so the list is reset instead of keeping
                // whatever the object held before.
                o.URIResource2AccessProtocolList = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the resource row only when its state is esModified. When the binding list has
        /// been set, SaveNet is then called on every binding in the same transaction. Because
        /// &amp;= evaluates its right side each time, later saves still run after a failure, and
        /// one failure makes the result false.
        /// </summary>
        public override bool UpdateNet(AVLUURIResource o, IDbTransaction transaction)
        {
            bool result = true;
            if (o.State == AVLUURIResource.EntityState.esModified)
                result &= Update(o, transaction);

            if (o.IsURIResource2AccessProtocolListSet())
                foreach (AVLUURIResource2AccessProtocol URIResource2AccessProtocol in o.URIResource2AccessProtocolList)
                    result &= URIResource2AccessProtocol.SaveNet(transaction);

            return result;
        }

        /// <summary>
        /// Deletes the resource row first, then each binding that is not esNew, since a new binding
        /// has no stored row. All deletes use the given transaction. As in UpdateNet, each delete
        /// runs even after an earlier one fails, and the combined result is returned.
        /// </summary>
        public override bool Delete(AVLUURIResource o, IDbTransaction transaction)
        {
            // First delete itself.
            bool result = base.Delete(o, transaction);

            // Delete all linked entities (..bindings).
            foreach (AVLUURIResource2AccessProtocol URIResource2AccessProtocol in o.URIResource2AccessProtocolList)
                if (URIResource2AccessProtocol.State != AVLUURIResource2AccessProtocol.EntityState.esNew)
                    result &= URIResource2AccessProtocol.Delete(transaction);

            return result;
        }

        /// <summary>
        /// A new instance of this concrete type is passed to CloneDAO, so the copy keeps the
        /// overridden Read and save methods.
        /// </summary>
        public override object Clone()
        {
            AVLUURIResourceDAOImpl dao = new AVLUURIResourceDAOImpl();
            CloneDAO<AVLUURIResource>(dao);

            return dao;
        }

        // Used by Save() method via DAO above, because of Generic. 
        // Overriden here because of additional properties.
        #region Save() related methods 

        protected override string GetIOUProcedurePrefix()
        {
            // The inherited save logic uses this name stem to reach the stored procedures for
            // resources. It has to match the procedure defined in the database.
            return "SWD_DEV_AVLU_URI_RESOURC";
        }

        /// <summary>
        /// Base entity parameters go first, then the resource fields in the same order Read reads
        /// them. Parameter names must match the procedure's arguments.
        /// </summary>
        protected override void AddProcedureParams(AVLUURIResource o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_uri_name", o.UriName, DbType.String, cmd);
            DBAccess.AddParameter("p_uri_desc", o.UriDesc, DbType.String, cmd);
            DBAccess.AddParameter("p_uri_regexp", o.UriRegexp, DbType.String, cmd);
            DBAccess.AddParameter("p_uri_check_order", o.UriCheckOrder, DbType.Int32, cmd);
            // RequiredAcl goes back as the same short it was read from.
            DBAccess.AddParameter("p_required_acl", (short)o.RequiredAcl, DbType.Int16, cmd);
            // Boolean flags use the overload without a DbType.
            DBAccess.AddParameter("p_f_enabled", o.Enabled, cmd);
        }

        #endregion Save() related methods 

        #region Constructors

        public AVLUURIResourceDAOImpl()
        {
        }

        #endregion Constructors
    }
}
