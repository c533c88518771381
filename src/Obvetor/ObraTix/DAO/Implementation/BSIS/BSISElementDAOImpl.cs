namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    using System;
    using System.Data;
    using Abstract;
    using DAO.Facade;
    using Facade.BSIS;
    using Model.Entities;
    using Model.Entities.BSIS;

    public class BSISElementDAOImpl : BSISBaseDAOImpl<BSISElement>, Facade.BSIS.IBSISElementDAO
    {
        /// <summary>
        /// Gets the bsis SQL.
        /// </summary>
        /// <value>The bsis SQL.</value>
        public override string BsisSQL
        {
            get
            {
                // The full query is just the column list followed by the FROM and JOIN part;
                // callers append their own WHERE clause.
                return this.BsisSqlSELECT + this.BsisSqlFROM;
            }
        }

        public override string BsisSqlSELECT
        {
            get
            {
                // Each joined table gets its own column suffix: _1 for the element, _2 for its
                // state, _3 for its storage, _4 for its per-unit display row and _5 for its
                // position, so one row can be split into several entities.
                return @"SELECT
                        B.ID AS ID_1,
                        B.ID AS DETAIL_ID_1,
                        B.PARENT_ID AS PARENT_ID_1,
                        B.BSIS_TYPE AS BSIS_TYPE_1,
                        B.BSIS_CAT_ID AS BSIS_CAT_ID_1,
                        B.OWNER_OU_ID AS OWNER_OU_ID_1,
                        B.USER_OU_ID AS USER_OU_ID_1,
                        B.STORAGE_ID AS STORAGE_ID_1,
                        B.COMPARTMENT_ID AS COMPARTMENT_ID_1,
                        B.EQ_NAME AS EQ_NAME_1,
                        B.EQ_CUSTOM_NAME AS EQ_CUSTOM_NAME_1,
                        B.LOCATION AS LOCATION_1,
                        B.OPERATIVE_NO AS OPERATIVE_NO_1,
                        B.CRYPTONYM AS CRYPTONYM_1,
                        B.F_INCLUDE_IN_FF AS F_INCLUDE_IN_FF_1,
                        B.F_IN_VOIVODESHIP_BASE AS F_IN_VOIVODESHIP_BASE_1,
                        B.F_MULTIPLICITY AS F_MULTIPLICITY_1,
                        B.USER_INDEX AS USER_INDEX_1,
                        B.ADMISSION_CERTIFICATE AS ADMISSION_CERTIFICATE_1,
                        B.REC_VER_NO AS REC_VER_NO_1,
                        B.CREATED AS CREATED_1,
                        B.CREATOR_ID AS CREATOR_ID_1,
                        B.MODIFIED AS MODIFIED_1,
                        B.MODIFIER_ID AS MODIFIER_ID_1,
                        B.F_DELETED AS F_DELETED_1,
                        B.REC_OWNER AS REC_OWNER_1,
                        B.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + (long)Obvetor.ObraTix.Model.Entities.Msg.MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ + @"
                          AND ((m.sender_ou = " + DataFramework.LoggedUser.OUId + @" AND m.original_message_id IS NULL)
                            OR (mr.recipient_ou_id = " + DataFramework.LoggedUser.OUId + @" AND
                                bs.operator_ou_id = " + DataFramework.LoggedUser.OUId + @"))
                          AND ma_bsis.attr_name = 'bsisId' AND ma_bsis.attr_numeric_value = B.ID) AS DISPATCH_REQUEST_COUNT_1,
                        BS.ID AS ID_2,
                        BS.BSIS_ID AS BSIS_ID_2,
                        BS.OPERATOR_OU_ID AS OPERATOR_OU_ID_2,
                        BS.TMP_USER_OU_ID AS TMP_USER_OU_ID_2,
                        BS.DISPATCH_ID AS DISPATCH_ID_2,
                        BS.NO_TOTAL AS NO_TOTAL_2,
                        BS.NO_AVAILABLE AS NO_AVAILABLE_2,
                        BS.NO_ACTION AS NO_ACTION_2,
                        BS.SHOW_ORDER AS SHOW_ORDER_2,
                        BS.STANDBY AS STANDBY_2,
                        BS.STANDBY_REQUESTOR_OU_ID AS STANDBY_REQUESTOR_OU_ID_2,
                        BS.NOMINAL_OPERATOR_OU_ID AS NOMINAL_OPERATOR_OU_ID_2,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                             I.INCIDENT_TYPE = " + (long)Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Excersices + @" THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR_2,
                        BS.REC_VER_NO AS REC_VER_NO_2,
                        BS.CREATED AS CREATED_2,
                        BS.CREATOR_ID AS CREATOR_ID_2,
                        BS.MODIFIED AS MODIFIED_2,
                        BS.MODIFIER_ID AS MODIFIER_ID_2,
                        BS.F_DELETED AS F_DELETED_2,
                        BS.REC_OWNER AS REC_OWNER_2,
                        BS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        BM.ID AS ID_3,
                        BM.OU_ID AS OU_ID_3,
                        BM.STORAGE_NAME AS STORAGE_NAME_3,
                        BM.REC_VER_NO AS REC_VER_NO_3,
                        BM.CREATED AS CREATED_3,
                        BM.CREATOR_ID AS CREATOR_ID_3,
                        BM.MODIFIED AS MODIFIED_3,
                        BM.MODIFIER_ID AS MODIFIER_ID_3,
                        BM.F_DELETED AS F_DELETED_3,
                        BM.REC_OWNER AS REC_OWNER_3,
                        BM.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                        BRD.ID AS ID_4,
                        BRD.OU_ID AS OU_ID_4,
                        BRD.BSIS_ID AS BSIS_ID_4,
                        BRD.F_BUFFER AS F_BUFFER_4,
                        BRD.F_QUICK_DISPATCH AS F_QUICK_DISPATCH_4,
                        BRD.REC_VER_NO AS REC_VER_NO_4,
                        BRD.CREATED AS CREATED_4,
                        BRD.CREATOR_ID AS CREATOR_ID_4,
                        BRD.MODIFIED AS MODIFIED_4,
                        BRD.MODIFIER_ID AS MODIFIER_ID_4,
                        BRD.F_DELETED AS F_DELETED_4,
                        BRD.REC_OWNER AS REC_OWNER_4,
                        BRD.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                        BGP.ID AS ID_5,
                        BGP.OBJECT_ID AS OBJECT_ID_5,
                        BGP.OBJECT_TYPE AS OBJECT_TYPE_5,
                        BGP.OBJECT_NAME AS OBJECT_NAME_5,
                        BGP.OBJECT_DATA AS OBJECT_DATA_5,
                        BGP.TERMINAL_ID AS TERMINAL_ID_5,
                        BGP.TERMINAL_IMPORTANCE AS TERMINAL_IMPORTANCE_5,
                        BGP.GPS_TIME AS GPS_TIME_5,
                        BGP.LATITUDE AS LATITUDE_5,
                        BGP.LONGITUDE AS LONGITUDE_5,
                        BGP.LOC_ACCURACY AS LOC_ACCURACY_5,
                        BGP.SPEED AS SPEED_5,
                        BGP.COURSE AS COURSE_5,
                        BGP.ALTITUDE AS ALTITUDE_5,
                        BGP.LOC_ADM_ID AS LOC_ADM_ID_5,
                        BGP.EX_ADM_ID AS EX_ADM_ID_5,
                        BGP.VALID_TO AS VALID_TO_5,
                        BGP.UPDATE_POSTPONED_TO AS UPDATE_POSTPONED_TO_5,
                        BGP.REC_VER_NO AS REC_VER_NO_5,
                        BGP.CREATED AS CREATED_5,
                        BGP.CREATOR_ID AS CREATOR_ID_5,
                        BGP.MODIFIED AS MODIFIED_5,
                        BGP.MODIFIER_ID AS MODIFIER_ID_5,
                        BGP.F_DELETED AS F_DELETED_5,
                        BGP.REC_OWNER AS REC_OWNER_5,
                        BGP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_5 ";
            }
        }

        public override string BsisSqlFROM
        {
            get
            {
                // The element table B is the driving table; every other table is outer joined so
                // an element with no state, storage, position or display row is still returned.
                return @" FROM SWD_BSIS_BSIS B" + this.BsisSqlJOIN;
            }
        }

        public override string BsisSqlJOIN
        {
            get
            {
                // The display row is limited to the logged-in unit and to rows not marked deleted,
                // so each unit sees only its own buffer and quick dispatch flags.
                return @" LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STORAGES BM ON BM.ID = B.STORAGE_ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " +
                       DataFramework.LoggedUser.OUId + @" AND BRD.F_DELETED = 'N' ";
            }
        }

        /// <summary>
        /// Reads the specified object.
        /// </summary>
        /// <param name="o">The object.</param>
        /// <returns></returns>
        public override bool Read(BSISElement o)
        {
            return InternalRead(o, "B.ID = @id", o.Id);
        }

        /// <summary>
        /// Reads the by detail id.
        /// </summary>
        /// <param name="o">The object.</param>
        /// <returns></returns>
        public override bool ReadByDetailId(BSISElement o)
        {
            // Here the detail id is the element id itself, as DETAIL_ID_1 is selected from B.ID,
            // so both lookups run the same query.
            return InternalRead(o, "B.ID = @id", o.Id);
        }

        /// <summary>
        /// Odczytuje encję z bazy danych do podanego obiektu (musi przed wywołaniem tej metody ustawić odpowiednio
        /// właściwość Id), lub odczytuje dane do obiektu, jeśli
        /// rekord został już odczytany z bazy danych z wykorzystaniem innej metody.
        /// </summary>
        /// <param name="o">Obiekt, którego właściwości zostaną ustawione na wartości pobrane z bazy danych.</param>
        /// <param name="rdr">The RDR.</param>
        /// <param name="initialRead">if set to <c>true</c> [initial read].</param>
        /// <param name="columnSuffix">The column suffix.</param>
        /// <returns>
        ///   <c>true</c>, jeżeli odczytanie zakończyło się powodzeniem, <c>false</c> gdy rekord z danym identyfikatorem
        /// nie istnieje w bazie danych.
        /// </returns>
        public override bool Read(BSISElement o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // The reader is only advanced when initialRead is true; the base read runs only if a
            // row is there, and the short circuit returns false on an empty reader.
            return (!initialRead || rdr.Read()) && base.Read(o, rdr, initialRead, columnSuffix);
        }

        /// <summary>
        /// Tworzy w bazie danych nowy rekord o wartościach zgodnych z podanym obiektem, oraz uaktualnia właściwości
        /// obiektu w zakresie potrzebnym do odczytania go w
        /// przyszłości (zazwyczaj aktualizowana jest właściwość zawierający automatycznie ustalany identyfik
        /// UWAGA: w klasie pochodnej należy ustawiać właściwość ChangeLog.Description.n na odpowiednią wartość
        /// w narodowej tablicy znaków !
        /// </summary>
        /// <param name="o">Obiekt do utworzenia w bazie danych.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        ///   <c>true</c>, jeżeli utworzenie nowego rekordu w bazie danych zakończyło się powodzeniem.
        /// </returns>
        public override bool Create(BSISElement o, IDbTransaction transaction)
        {
            // The base element cannot be written on its own; creating, updating and parameter
            // building all throw, so writes must go through the derived element DAOs.
            throw new InvalidOperationException("Nie można utworzyć samego bazowego elementu BSIS !");
        }

        /// <summary>
        /// Aktualizuje w bazie danych rekord o wartościach zgodnych z podanym obiektem.
        /// <para>UWAGA: w klasie pochodnej należy ustawiać właściwość ChangeLog.Description.n
        /// na odpowiednią wartość w narodowej tablicy znaków !.</para>
        /// </summary>
        /// <param name="o">Obiekt do utworzenia w bazie danych.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        ///   <c>true</c>, jeżeli zmodyfikowanie rekordu w bazie danych zakończyło się powodzeniem.
        /// </returns>
        public override bool Update(BSISElement o, IDbTransaction transaction)
        {
            throw new InvalidOperationException("Nie można zmodyfikować samego bazowego elementu BSIS !");
        }

        /// <summary>
        /// Aktualizuje w bazie danych rekord o wartościach zgodnych z podanym obiektem.
        /// </summary>
        /// <param name="o">Obiekt do utworzenia w bazie danych.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns>
        ///   <c>true</c>, jeżeli zmodyfikowanie rekordu w bazie danych zakończyło się powodzeniem.
        /// </returns>
        public override bool UpdateNet(BSISElement o, IDbTransaction transaction)
        {
            throw new InvalidOperationException("Nie można zmodyfikować samego bazowego elementu BSIS !");
        }

        /// <summary>
        /// Clones current DAO object (<see cref="ICloneable"/>).
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            var dao = new BSISElementDAOImpl();
            CloneDAO(dao);
            return dao;
        }

        /// <summary>
        /// Gets the IOU procedure prefix.
        /// </summary>
        /// <returns></returns>
        protected override string GetIOUProcedurePrefix()
        {
            // This prefix names the stored procedures for the base element table.
            return "SWD_BSIS_BSIS";
        }

        /// <summary>
        /// Dodaje do wskazanej komendy parametry dla procedur dodawania, modyfikacji i usuwania encji.
        /// </summary>
        /// <param name="o">Obiekt danych, których wartości będą dodane jako parametry procedury.</param>
        /// <param name="cmd">The command.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Nie można utworzyć/zmodyfikować samego bazowego elementu BSIS !
        /// </exception>
        protected override void AddProcedureParams(BSISElement o, IDbCommand cmd)
        {
            throw new InvalidOperationException("Nie można utworzyć/zmodyfikować samego bazowego elementu BSIS !");
        }

        /// <summary>
        /// Internals the read.
        /// </summary>
        /// <param name="o">The object.</param>
        /// <param name="whereCondition">The where condition.</param>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        protected bool InternalRead(BSISElement o, string whereCondition, long id)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // The condition is joined into the SQL as text, so it must refer to the B alias
                // and use the @id parameter added below.
                string sql = this.BsisSQL + " WHERE " + whereCondition;
                command = DBAccess.GetCommand(connection, sql);

                DBAccess.AddParameter("id", id, DbType.Int64, command);
                reader = DBAccess.GetReader(command);

                bool readIsSuccessfull = false;
                // Only the first row is used; with no row the method returns false and the object
                // keeps its values.
                if (reader.Read())
                {
                    readIsSuccessfull = o.ReadWithStateAndStorage(reader);
                }
                return readIsSuccessfull;

            }
            finally
            {
                // The reader may still be null if building or running the command threw, so it is
                // checked; the command and connection are disposed every time.
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                connection.Dispose();
            }
        }
    }
}
