using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// Base DAO class, which is responsible for all BSIS element DAOs
    /// </summary>
    /// <typeparam name="EntityType">
    /// Entity type
    /// </typeparam>
    public abstract class BSISBaseDAOImpl<EntityType> : AbstractDAO<EntityType>, IBSISGenericDAO<EntityType> where EntityType : BSISElement
    {
        #region Constants

        /// <summary>
        /// SQL to read modification of BSIS element
        /// </summary>
        protected const string BSISElementModificationOuterSQL =
                @"SELECT *
                FROM 
                (
                    {0}
                    ORDER BY 1 DESC
                )";

        /// <summary>
        /// SQL to read modification of BSIS element
        /// </summary>
        protected const string BSISElementModificationInnerSQL =
                @"SELECT b.modified, b.modifier_id
              FROM swd_bsis_bsis b
              WHERE b.f_deleted = 'N' AND b.id = @id
              UNION
              SELECT p.modified, p.modifier_id
              FROM swd_bsis_parameters p
              WHERE p.bsis_id = @id AND p.f_deleted = 'N'";
        #endregion

        #region Properties

        /// <summary>
        /// SQL used to retrieve BSIS element based on its ID
        /// </summary>
        public abstract string BsisSQL
        {
            get;
        }

        /// <summary>
        /// SQL select for BSIS element based on its ID
        /// </summary>
        public abstract string BsisSqlSELECT
        {
            get;
        }

        /// <summary>
        /// SQL select for BSIS element based on its ID
        /// </summary>
        public abstract string BsisSqlFROM
        {
            get;
        }

        /// <summary>
        /// SQL select for BSIS element based on its ID
        /// </summary>
        public abstract string BsisSqlJOIN
        {
            get;
        }

        /// <summary>
        /// Reads BSIS element object by its detail Id
        /// </summary>
        /// <param name="o">
        /// Object to read data into
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public abstract bool ReadByDetailId(BSISElement o);

        #endregion

        #region Services

        /// <summary>
        /// Gets some information about BSIS element transfer
        /// </summary>
        /// <param name="bsisId">
        /// BSIS element Id
        /// </param>
        /// <returns>
        /// List of attributes describing this BSIS element transfer, if any
        /// </returns>
        public ArrayList GetBsisTransferInfo(long bsisId)
        {
            ArrayList retVal = new ArrayList();
            const string sql =
                @"SELECT 
                            m.sender_ou, 
                            r.recipient_ou_id, 
                            m.created,
                            c.content
                            FROM swd_msg_messages m 
                            JOIN swd_msg_message_recipients r ON r.message_id = m.id 
                            JOIN swd_msg_message_attributes attr ON attr.message_id = m.id
                            JOIN swd_msg_message_contents c ON c.message_id = m.id
                            WHERE attr.attr_name like 'item_%' AND attr.attr_numeric_value = @bsis_id
                            AND (m.message_type = @type1 OR m.message_type = @type2 OR m.message_type = @type3 OR m.message_type = @type4)
                            AND m.f_done = 'N'
                            ORDER BY m.created DESC";

            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("bsis_id", bsisId, DbType.Int64, cmd);
                // The four message type codes are fixed values; any message of another type is
                // ignored even if it names this element in an item_ attribute.
                DBAccess.AddParameter("type1", (long)MsgBaseMessage.MessageTypeEnum.BSIS_TMP_USER_TRANSFER, DbType.Int64, cmd);
                DBAccess.AddParameter("type2", (long)MsgBaseMessage.MessageTypeEnum.BSIS_USER_TRANSFER, DbType.Int64, cmd);
                DBAccess.AddParameter("type3", (long)MsgBaseMessage.MessageTypeEnum.BSIS_OWNER_TRANSFER, DbType.Int64, cmd);
                DBAccess.AddParameter("type4", (long)MsgBaseMessage.MessageTypeEnum.BSIS_OPERATOR_TRANSFER, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                // Only the newest open message is used because of the ORDER BY created DESC; older
                // pending transfers are not reported. With no match the list stays empty, so
                // callers must check Count before indexing.
                if (rdr.Read())
                {
                    // The order of these four Adds is the contract with callers: index 0 sender
                    // OU, 1 recipient OU, 2 creation time, 3 content text.
                    retVal.Add(DBAccess.GetColumnValue<long>(rdr, "sender_ou"));
                    retVal.Add(DBAccess.GetColumnValue<long>(rdr, "recipient_ou_id"));
                    retVal.Add(DBAccess.GetColumnValue<DateTime>(rdr, "created"));
                    retVal.Add(DBAccess.GetColumnValue<string>(rdr, "content"));
                }
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                // cmd is disposed without a null check, so if GetCommand throws, this line throws
                // a NullReferenceException that hides the original error.
                cmd.Dispose();
                conn.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Creates BSIS element out of given BSIS element identifier
        /// </summary>
        /// <param name="bsisId">
        /// ID of BSIS element
        /// </param>
        /// <param name="bsisKind">
        /// BSIS Element type.If null, than this will be read from db
        /// </param>
        /// <returns>
        /// New BSIS element object
        /// </returns>
        public BSISElement CreateAndReadBSISElement(long bsisId, BSISElementKind? bsisKind)
        {
            // Passing the kind avoids one query; when it is null the kind is looked up first, and
            // an unknown id ends the method with null before any element is created.
            if (bsisKind == null)
            {
                const string sql = "SELECT bsis_type FROM swd_bsis_bsis WHERE id = @id";

                IDbConnection conn = DBAccess.GetConnection();
                IDbCommand cmd = null;
                IDataReader rdr = null;

                try
                {
                    cmd = DBAccess.GetCommand(conn, sql);
                    DBAccess.AddParameter("id", bsisId, DbType.Int64, cmd);
                    rdr = DBAccess.GetReader(cmd);
                    if (rdr.Read())
                    {
                        // bsis_type is read as a 16-bit integer and cast straight to the enum, so
                        // a stored value with no matching member still produces an element kind.
                        bsisKind = (BSISElementKind)rdr.GetInt16(0);
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    if (rdr != null)
                    {
                        rdr.Dispose();
                    }
                    cmd.Dispose();
                    conn.Dispose();
                }
            }

            // The concrete element class comes from the kind, so a wrong kind passed in by the
            // caller builds the wrong subclass and its Read is then expected to fail or return
            // false.
            BSISElement r = BSISElement.CreateBSISElement(bsisKind.Value);
            r.Id = bsisId;

            // Null is returned both when the id is unknown and when the element's own Read fails,
            // so callers cannot tell the two cases apart.
            if (r.Read())
            {
                return r;
            }
            return null;
        }

        /// <summary>
        /// Gets BSIS state for BSIS element
        /// </summary>
        /// <param name="bsis">
        /// BSIS element object
        /// </param>
        /// <returns>
        /// Read BSIS state object
        /// </returns>
        public BSISState GetBsisStateForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // ACTION_ICON_COLOR is 2 when the linked dispatch has neither EVENT_20 nor
                // EVENT_30, 1 when either exists and the incident has the fixed type code,
                // otherwise 0; it is NULL when the state has no live dispatch.
                const string sql =
                    @"SELECT
                        BS.*,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                            I.INCIDENT_TYPE = 1484100001 THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR
                      FROM swd_bsis_states BS
                      WHERE BS.bsis_id = @id";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                BSISState r = new BSISState();

                if (rdr.Read())
                {
                    r.Read(rdr);
                    r.Bsis = bsis;
                }
                else
                {
                    //state does not exist in DB: for a not yet saved element return a new instance
                    if (bsis.State == StandardPersistentEntity.EntityState.esNew)
                    {
                        r.BsisId = bsis.Id;
                        r.Bsis = bsis;
                    }
                    else
                    {
                        r = null;
                    }
                }

                return r;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets geographic position for BSIS element
        /// </summary>
        /// <param name="bsis">
        /// BSIS element object
        /// </param>
        /// <returns>
        /// Read geographic position for BSIS element object
        /// </returns>
        public GeoPosition GetGeoPosition(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    "SELECT * FROM swd_dev_geopos_local WHERE object_id = @id";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                GeoPosition r = new GeoPosition();

                // Only the first row is read; with no row the element simply has no known position
                // and null is returned.
                if (rdr.Read())
                {
                    r.Read(rdr);
                }
                else
                {
                    r = null;
                }

                return r;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element dispatch request message presence status
        /// </summary>
        /// <param name="bsis">
        /// BSIS element object
        /// </param>
        /// <returns>
        /// Just read status for this element in this OU: true on success
        /// </returns>
        public bool GetDispatchRequestStatus(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    @"SELECT COUNT(m.id)
                  FROM swd_msg_messages m
                  JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                  JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                  WHERE m.f_deleted = 'N' AND m.message_type = @dispatch_req_id AND m.f_done = 'N'
                    AND ((mr.recipient_ou_id = @logged_ou_id AND @operator_ou_id = @logged_ou_id)
                    OR (m.sender_ou = @logged_ou_id AND m.original_message_id IS NULL))
                  AND ma_bsis.attr_name = 'bsisId' AND ma_bsis.attr_numeric_value = @id";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                // The dispatch request message type is a fixed code; the count only covers open,
                // undeleted messages of this type whose bsisId attribute equals this element.
                DBAccess.AddParameter("dispatch_req_id", (long)MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ, DbType.Int64, cmd);
                DBAccess.AddParameter("logged_ou_id", DataFramework.LoggedUser.OUId, DbType.Int64, cmd);
                // With no state, long.MaxValue is used so the operator OU cannot equal any real OU
                // and only requests sent by the logged-in OU can match.
                DBAccess.AddParameter("operator_ou_id", bsis.BsisState != null ? bsis.BsisState.OperatorOuId : long.MaxValue,
                    DbType.Int64, cmd);
                
                rdr = DBAccess.GetReader(cmd);

                int r = 0;

                if (rdr.Read())
                {
                    // COUNT always returns one row, so r stays 0 only if the reader gives none.
                    r = DBAccess.GetColumnValue<int>(rdr, 0);
                }

                return r > 0;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS RW display by its BSIS identifier
        /// </summary>
        /// <param name="bsis">
        /// BSIS element object
        /// </param>
        /// <returns>
        /// Read entity, or a new one bound to the element if no data available
        /// </returns>
        public BSISRWDisplay GetBsisRWDisplayForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    @"SELECT * FROM swd_bsis_rw_display WHERE bsis_id = @id AND ou_id = @ou_id AND f_deleted = 'N'";

                // Display settings are kept per OU, so the same element can have a different row
                // for each logged-in OU.
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                DBAccess.AddParameter("ou_id", DataFramework.LoggedUser.OUId, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                BSISRWDisplay r = new BSISRWDisplay();

                // Unlike state and reserve status, this never returns null: a missing row yields a
                // new display bound to the element, which UpdateNet can later save.
                if (rdr.Read())
                {
                    r.Read(rdr);
                    r.Bsis = bsis;
                }
                else
                {
                    r.BsisId = bsis.Id;
                    r.Bsis = bsis;
                }

                return r;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element reserve status
        /// </summary>
        /// <param name="bsis">
        /// BSIS element to get reserve status for
        /// </param>
        /// <returns>
        /// BSIS reserve status for this BSIS element: NULL if none
        /// </returns>
        public BSISReserveStatus GetReserveStatusForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    @"SELECT * FROM swd_bsis_reserve_bsis_status WHERE bsis_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                // Only the first matching row is used; a missing row gives null rather than an
                // empty status.
                if (rdr.Read())
                {
                    BSISReserveStatus r = new BSISReserveStatus();
                    r.Read(rdr);
                    r.Bsis = bsis;
                    return r;
                }

                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element assigned reserves
        /// </summary>
        /// <param name="bsis">
        /// BSIS element to get reserves for
        /// </param>
        /// <returns>
        /// BSIS reserves assigned to this BSIS element
        /// </returns>
        public List<BSISReserveAssignment> GetReserveAssignmentListForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // The join drops assignments whose reserve has been deleted even if the assignment
                // row itself is still live.
                const string sql =
                    @"SELECT BRA.* FROM swd_bsis_reserve_assignment BRA
                    JOIN swd_bsis_reserves R ON R.id = BRA.reserve_id AND R.f_deleted = 'N'
                    WHERE BRA.bsis_id = @id AND BRA.f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<BSISReserveAssignment> resList = new List<BSISReserveAssignment>();

                while (rdr.Read())
                {
                    BSISReserveAssignment r = new BSISReserveAssignment();
                    r.Read(rdr);
                    r.Bsis = bsis;
                    resList.Add(r);
                }

                return resList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element assigned reserves (only descriptive)
        /// </summary>
        /// <param name="bsis">
        /// BSIS element to get reserves for
        /// </param>
        /// <returns>
        /// Assigned reserves
        /// </returns>
        public List<Reserve> GetReserveListForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // This returns reserve descriptions, not assignments, so the Bsis back-reference
                // is not set on them; a reserve assigned twice appears twice.
                const string sql =
                    @"SELECT R.* FROM swd_bsis_reserves R
                    JOIN swd_bsis_reserve_assignment BRA ON BRA.reserve_id = R.id AND BRA.bsis_id = @id AND BRA.f_deleted = 'N'
                    WHERE R.f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<Reserve> resList = new List<Reserve>();

                while (rdr.Read())
                {
                    Reserve r = new Reserve();
                    r.Read(rdr);
                    resList.Add(r);
                }

                return resList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element withdraw list
        /// </summary>
        /// <param name="bsis">
        /// BSIS element to get withdraw list for
        /// </param>
        /// <param name="activeOnly">
        /// True to get active withdraws only
        /// </param>
        /// <returns>
        /// BSIS element's withdrawal list
        /// </returns>
        public List<BSISWithdraw> GetWithdrawListForBSIS(BSISElement bsis, bool activeOnly)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    @"SELECT * FROM swd_bsis_withdraws WHERE bsis_id = @id AND f_deleted = 'N'";

                // The base SQL is a const, so the filter is appended to a copy; inactive withdraws
                // are those with a restore date set.
                string inslq = sql;

                if (activeOnly)
                {
                    inslq += " AND restore_dt IS NULL";
                }

                cmd = DBAccess.GetCommand(conn, inslq);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<BSISWithdraw> resList = new List<BSISWithdraw>();

                while (rdr.Read())
                {
                    BSISWithdraw r = new BSISWithdraw();
                    r.Read(rdr);
                    r.Bsis = bsis;
                    resList.Add(r);
                }

                return resList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets BSIS element parameter list
        /// </summary>
        /// <param name="bsis">
        /// BSIS element to get parameter list for
        /// </param>
        /// <returns>
        /// BSIS element's parameter list
        /// </returns>
        public List<BSISElementParameter> GetParameterListForBSIS(BSISElement bsis)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql =
                    @"SELECT * FROM swd_bsis_parameters WHERE bsis_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<BSISElementParameter> resList = new List<BSISElementParameter>();

                while (rdr.Read())
                {
                    BSISElementParameter r = new BSISElementParameter();
                    r.Read(rdr);
                    r.Bsis = bsis;
                    resList.Add(r);
                }

                return resList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets list of BSIS elements, which are direct children of given BSIS element
        /// </summary>
        /// <typeparam name="BSISElementType">
        /// Type of BSIS element
        /// </typeparam>
        /// <param name="bsis">
        /// BSIS element to get list for
        /// </param>
        /// <param name="bsisKind">
        /// BSIS element type
        /// </param>
        /// <returns>
        /// List of children BSIS elements
        /// </returns>
        public List<BSISElementType> GetChildrenList<BSISElementType>(BSISElement bsis, BSISElementKind? bsisKind) where BSISElementType : BSISElement
        {
            // A null kind scans every element kind, issuing one query per kind on a single
            // connection.
            if (bsisKind == null)
            {
                return GetChildrenList<BSISElementType>(bsis);
            }

            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                List<BSISElementType> retVal = new List<BSISElementType>();

                // The filter text is given to the kind's own SQL builder, which supplies the
                // select and joins; f_is_root = 'N' keeps root records out of the child list.
                string sql = bsisKind.Value.GetSQL(
                    "B.f_deleted = 'N' AND B.parent_id = @id AND B.f_is_root = 'N'");

                // People rows carry a sixth joined set of columns (the contact, suffix _6), so
                // their ordering uses ID_6 too; every other kind has five.
                if (bsisKind == BSISElementKind.People)
                {
                    sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                }
                else
                {
                    sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";
                }

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                while (rdr.Read())
                {
                    // The cast assumes every child of this kind is a BSISElementType; a type
                    // argument that does not match the kind throws InvalidCastException.
                    BSISElementType newBsis = (BSISElementType)BSISElement.CreateBSISElement(bsisKind.Value);
                    //read basic data with state and storage assigned
                    newBsis.ReadWithStateAndStorage(rdr);
                    newBsis.Parent = bsis;

                    retVal.Add(newBsis);

                    //...for people read contact object
                    if (bsisKind == BSISElementKind.People)
                    {
                        // The contact is attached only when the joined ID_6 columns hold a row, so
                        // a person without a contact keeps ContactObject unset.
                        if (AbstractDAO<ContactObject>.AddFromJoin(null, rdr, "ID_6", DBAccess))
                        {
                            ContactObject contactObject = new ContactObject();
                            contactObject.Read(rdr, "_6");
                            contactObject.BsisPerson = newBsis as BSISPerson;
                            (newBsis as BSISPerson).ContactObject = contactObject;
                        }
                    }
                }

                return retVal;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Gets list of BSIS elements, which are direct children of given BSIS element
        /// </summary>
        /// <typeparam name="BSISElementType">
        /// Type of BSIS element
        /// </typeparam>
        /// <param name="bsis">
        /// BSIS element to get list for
        /// </param>
        /// <returns>
        /// List of children BSIS elements
        /// </returns>
        private List<BSISElementType> GetChildrenList<BSISElementType>(BSISElement bsis) where BSISElementType : BSISElement
        {
            IDbConnection conn = DBAccess.GetConnection();

            try
            {
                List<BSISElementType> retVal = new List<BSISElementType>();
                // Every public static field of the enum is one kind, so adding a member to
                // BSISElementKind adds a query here and it must have SQL from GetSQL.
                FieldInfo[] fis = typeof(BSISElementKind).GetFields(BindingFlags.Public | BindingFlags.Static);

                for (int i = 0; i < fis.Length; i++)
                {
                    IDbCommand cmd = null;
                    IDataReader rdr = null;
                    // Results are appended kind by kind in declaration order of the enum, so the
                    // list is grouped by kind, sorted by IDs only inside each group.
                    BSISElementKind current = (BSISElementKind)fis[i].GetRawConstantValue();

                    try
                    {
                        string sql = current.GetSQL("B.parent_id = @id AND B.f_deleted = 'N' AND B.f_is_root = 'N'");

                        if (current == BSISElementKind.People)
                        {
                            sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                        }
                        else
                        {
                            sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";
                        }

                        cmd = DBAccess.GetCommand(conn, sql);
                        DBAccess.AddParameter("id", bsis.Id, DbType.Int64, cmd);
                        rdr = DBAccess.GetReader(cmd);

                        while (rdr.Read())
                        {
                            BSISElementType newBsis = (BSISElementType)BSISElement.CreateBSISElement(current);
                            //read basic data with state and storage assigned
                            newBsis.ReadWithStateAndStorage(rdr);
                            newBsis.Parent = bsis;

                            retVal.Add(newBsis);

                            //...for people read contact object
                            if (current == BSISElementKind.People)
                            {
                                if (AbstractDAO<ContactObject>.AddFromJoin(null, rdr, "ID_6", DBAccess))
                                {
                                    ContactObject contactObject = new ContactObject();
                                    contactObject.Read(rdr, "_6");
                                    contactObject.BsisPerson = newBsis as BSISPerson;
                                    (newBsis as BSISPerson).ContactObject = contactObject;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (rdr != null)
                        {
                            rdr.Dispose();
                        }
                        // Command and reader are disposed per kind while the shared connection
                        // stays open until the outer finally.
                        cmd.Dispose();
                    }
                }

                return retVal;
            }
            finally
            {
                conn.Dispose();
            }
        }

        /// <summary>
        /// Basic read method
        /// </summary>
        /// <param name="o">
        /// Object to read data into
        /// </param>
        /// <param name="rdr">
        /// Data reader
        /// </param>
        /// <param name="initialRead">
        /// If true then SWDPersistentEntity.Read should be called, otherwise this should not be called.
        /// Yes, this is a bit strange solution, but allows to call Read(o, rd) essentially from
        /// Read[entityName](o, rd, initialRead) method.
        /// </param>
        /// <param name="columnSuffix">
        /// Suffix appended to col names e.g. Kategoria_id_kategoria_main -- '_main' -->> columnSuffix
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public override bool Read(EntityType o, IDataReader rdr,
            bool initialRead, string columnSuffix)
        {
            ReadEntityFromReader(o, rdr, columnSuffix);

            // Nullable readers are used only for storage and compartment; the other ids are read
            // as plain long values.
            o.DetailId = DBAccess.GetColumnValue<long>(rdr, "detail_id" + columnSuffix);
            o.ParentId = DBAccess.GetColumnValue<long>(rdr, "parent_id" + columnSuffix);
            o.Kind = (BSISElementKind)DBAccess.GetColumnValue<short>(rdr, "bsis_type" + columnSuffix);
            o.CategoryId = DBAccess.GetColumnValue<long>(rdr, "bsis_cat_id" + columnSuffix);
            o.OwnerOuId = DBAccess.GetColumnValue<long>(rdr, "owner_ou_id" + columnSuffix);
            o.UserOuId = DBAccess.GetColumnValue<long>(rdr, "user_ou_id" + columnSuffix);
            o.StorageId = DBAccess.GetColumnValue<long?>(rdr, "storage_id" + columnSuffix);
            o.CompartmentId = DBAccess.GetColumnValue<long?>(rdr, "compartment_id" + columnSuffix);
            o.Name = DBAccess.GetColumnValue<string>(rdr, "eq_name" + columnSuffix);
            o.CustomName = DBAccess.GetColumnValue<string>(rdr, "eq_custom_name" + columnSuffix);
            o.Location = DBAccess.GetColumnValue<string>(rdr, "location" + columnSuffix);
            o.OperativeNo = DBAccess.GetColumnValue<string>(rdr, "operative_no" + columnSuffix);
            o.Cryptonym = DBAccess.GetColumnValue<string>(rdr, "cryptonym" + columnSuffix);
            // Flags are stored as 'Y'/'N' text; anything other than 'Y' in any case, including
            // NULL, reads as false.
            o.IncludeInFF = "Y".Equals(
                DBAccess.GetColumnValue<string>(rdr, "f_include_in_ff" + columnSuffix),
                StringComparison.OrdinalIgnoreCase);
            o.InVoivodeshipBase = "Y".Equals(
                DBAccess.GetColumnValue<string>(rdr, "f_in_voivodeship_base" + columnSuffix),
                StringComparison.OrdinalIgnoreCase);
            o.Multiplicity = "Y".Equals(
                DBAccess.GetColumnValue<string>(rdr, "f_multiplicity" + columnSuffix),
                StringComparison.OrdinalIgnoreCase);
            o.UserIndex = DBAccess.GetColumnValue<string>(rdr, "user_index" + columnSuffix);
            o.AdmissionCertificate = DBAccess.GetColumnValue<string>(rdr, "admission_certificate" + columnSuffix);

            // The count column exists only in queries that compute it, so the flag is left
            // untouched when absent instead of being reset.
            if (CheckIfColumnExists(rdr, "dispatch_request_count" + columnSuffix))
            {
                o.HasDispatchRequest =
                    DBAccess.GetColumnValue<long>(rdr, "dispatch_request_count" + columnSuffix) > 0;
            }

            //other properties are read separately, so BSIS element reading method will not be too slow
            o.BsisState = null;
            o.GeoPosition = null;
            o.BsisRWDisplay = null;
            o.ReserveStatus = null;
            o.ActiveWithdrawList = null;
            o.WithdrawList = null;
            o.ReserveList = null;
            o.ReserveAssignmentList = null;

            return true;
        }

        /// <summary>
        /// Creates (saves new) SWD persistent entity in database
        /// </summary>
        /// <param name="o">
        /// Object to store
        /// </param>
        /// <param name="transaction">
        /// Transaction
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public override bool Create(EntityType o, IDbTransaction transaction)
        {
            // Create stores only the state record; the element row itself goes through the base
            // save path, so BsisState must be set before a transient element is saved.
            return o.BsisState.Save(transaction);
        }

        /// <summary>
        /// Updates SWD persistent entity in database
        /// only dependent entities
        /// entities, which main and lifetime tables are inherited from other, should use
        /// Save method instead.
        /// </summary>
        /// <param name="o">
        /// Object to save
        /// </param>
        /// <param name="transaction">
        /// Transaction
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public override bool UpdateNet(EntityType o, IDbTransaction transaction)
        {
            bool retVal = base.UpdateNet(o, transaction);

            //only if the data is loaded
            if (o.IsBsisStateSet() && o.BsisState.IsCurrentDBRecOwner() && !o.BsisState.ActiveTransfer)
            {
                // The &= keeps running later saves even after a failure but the method still
                // reports false.
                retVal &= o.BsisState.SaveNet(transaction);
            }

            if (o.IsBsisRWDisplaySet())
            {
                retVal &= o.BsisRWDisplay.SaveNet(transaction);
            }

            return retVal;
        }

        /// <summary>
        /// Saves SWD persistent entity in database
        /// </summary>
        /// <param name="o">
        /// Object to store
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public virtual bool SaveNetAfterDeletion(BSISElement o)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(conn);

            try
            {
                bool retVal = true;

                // A transient element is created first in the same transaction, so the element and
                // its updates commit or roll back together.
                if (o.State == StandardPersistentEntity.EntityState.esNew)
                {
                    retVal &= Create(o, transaction);
                }

                retVal &= UpdateNetAfterDeletion(o, transaction);
                transaction.Commit();
                return retVal;
            }
            catch
            {
                // Any exception rolls back both the create and the update, then rethrows to the
                // caller.
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Updates BSIS element and its parameters after deletion
        /// </summary>
        /// <param name="o">
        /// Object to save
        /// </param>
        /// <param name="transaction">
        /// Transaction
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public virtual bool UpdateNetAfterDeletion(BSISElement o, IDbTransaction transaction)
        {
            bool retVal = UpdateNet(o, transaction);

            // Parameters are skipped entirely when the base update failed, so a failed element
            // update does not leave new parameter rows.
            if (retVal && o.IsParameterListSet())
            {
                foreach (BSISElementParameter param in o.ParameterList)
                {
                    // Parameters are saved only for an unsaved element or one whose record belongs
                    // to the current OU; other OUs' elements keep their parameters unchanged.
                    if (o.State == StandardPersistentEntity.EntityState.esNew || o.IsCurrentDBRecOwner())
                    {
                        retVal &= param.SaveNet(transaction);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Deletes SWD persistent entity in database
        /// </summary>
        /// <param name="o">
        /// Object to delete
        /// </param>
        /// <param name="transaction">
        /// Transaction
        /// </param>
        /// <returns>
        /// true on success
        /// </returns>
        public override bool Delete(EntityType o, IDbTransaction transaction)
        {
            // Dependent records are removed after the element in the same transaction; transient
            // ones were never stored and are skipped.
            bool retVal = base.Delete(o, transaction);

            //delete all sub-entities, so passthrough of deletion will work properly
            if (o.BsisState != null && o.BsisState.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
            {
                retVal &= o.BsisState.Delete(transaction);
            }

            if (o.BsisRWDisplay != null && o.BsisRWDisplay.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
            {
                retVal &= o.BsisRWDisplay.Delete(transaction);
            }

            // ReserveAssignmentList is enumerated without a null check, and Read sets it to null,
            // so it must be loaded before Delete is called.
            foreach (BSISReserveAssignment ra in o.ReserveAssignmentList)
            {
                // Assignments already deleted or owned by another OU are left alone.
                if (ra.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew && ra.State != AbstractPersistentEntityWithLifeTime.EntityState.esDeleted && ra.IsCurrentDBRecOwner())
                {
                    retVal &= ra.Delete(transaction);
                }
            }

            return retVal;
        }
        #endregion
        #region Business modification value
        /// <summary>
        /// Gets business modification value of BSIS element
        /// </summary>
        /// <param name="modified">
        /// Modification time
        /// </param>
        /// <param name="modifier">
        /// User who modified this element
        /// </param>
        /// <param name="element">
        /// BSIS element object
        /// </param>
        public void GetBusinessModificationValue(out DateTime? modified, out User modifier, BSISElement element)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                cmd = DBAccess.GetCommand(conn, GetBusinessModificationSQL());
                DBAccess.AddParameter("id", element.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                // The query sorts by the first column, modified, descending, so the first row is
                // the latest change to the element or any of its live parameters.
                if (rdr.Read())
                {
                    modified = DBAccess.GetColumnValue<DateTime>(rdr, "modified");

                    //read modifier
                    modifier = new User();
                    modifier.Id = DBAccess.GetColumnValue<long>(rdr, "modifier_id");

                    // If the modifier id no longer reads as a user, the element's own modifier is
                    // kept while the newer time is still reported.
                    if (!modifier.Read())
                    {
                        modifier = element.Modifier;
                    }
                }
                else
                {
                    // With no live row, the element's own modification data is used unchanged.
                    modified = element.Modified;
                    modifier = element.Modifier;
                }
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Prepares SQL for business modification value read
        /// </summary>
        /// <returns>
        /// SQL prepared
        /// </returns>
        protected virtual string GetBusinessModificationSQL()
        {
            // The inner query is placed inside the outer one so subclasses can override this to
            // union further tables while keeping the newest-first ordering.
            return string.Format(BSISElementModificationOuterSQL, BSISElementModificationInnerSQL);
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Gets IOU procedure prefix
        /// </summary>
        /// <returns>
        /// Procedure prefix for all CUD operations
        /// </returns>
        protected override string GetIOUProcedurePrefix()
        {
            // The prefix names the stored procedures used for create, update and delete of the
            // element row.
            return "SWD_BSIS_BSIS";
        }

        /// <summary>
        /// Adds procedure parameters for CUD procedures
        /// </summary>
        /// <param name="o">
        /// Object to add params from
        /// </param>
        /// <param name="cmd">
        /// Command to add parameters to
        /// </param>
        protected override void AddProcedureParams(EntityType o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // Parameter names must match the stored procedure arguments; the order follows the
            // columns read in Read.
            DBAccess.AddParameter("p_parent_id", o.ParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_type", (short)o.Kind, DbType.Int16, cmd);
            DBAccess.AddParameter("p_bsis_cat_id", o.CategoryId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_owner_ou_id", o.OwnerOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_user_ou_id", o.UserOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_storage_id", o.StorageId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_compartment_id", o.CompartmentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_eq_name", o.Name, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_custom_name", o.CustomName, DbType.String, cmd);
            DBAccess.AddParameter("p_location", o.Location, DbType.String, cmd);
            DBAccess.AddParameter("p_operative_no", o.OperativeNo, DbType.String, cmd);
            DBAccess.AddParameter("p_cryptonym", o.Cryptonym, DbType.String, cmd);
            // Boolean flags use the overload without a DbType, which is expected to convert them
            // to the stored 'Y'/'N' form read back in Read.
            DBAccess.AddParameter("p_f_include_in_ff", o.IncludeInFF, cmd);
            DBAccess.AddParameter("p_f_in_voivodeship_base", o.InVoivodeshipBase, cmd);
            DBAccess.AddParameter("p_f_multiplicity", o.Multiplicity, cmd);
            DBAccess.AddParameter("p_user_index", o.UserIndex, DbType.String, cmd);
            DBAccess.AddParameter("p_admission_certificate", o.AdmissionCertificate, DbType.String, cmd);
        }
        #endregion
    }
}
