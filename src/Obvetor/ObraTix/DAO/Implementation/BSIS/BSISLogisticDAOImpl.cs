using System;
using System.Data;
using System.Data.Common;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.Devices;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// Implementacja klasy obsługującej dostęp do danych - zasób logistyczny.
    /// </summary>
    public class BSISLogisticDAOImpl : BSISBaseDAOImpl<BSISLogistic>, IBSISLogisticDAO
    {
        #region BSISGenericDAOImpl Members

        /// <summary>
        /// Zwraca kod SQL używany do wyszukiwania zasobów BSIS.
        /// </summary>
        /// <value>Kod SQL używany do wyszukiwania zasobów BSIS</value>
        public override string BsisSQL
        {
            get
            {
                return BsisSqlSELECT + BsisSqlFROM;
            }
        }

        /// <summary>
        /// Zwraca kod SQL definiujący kolumny, które są odczytywane podczas wyszukiwania zasobów BSIS.
        /// </summary>
        /// <value>Kod SQL używany do wyszukiwania zasobów BSIS</value>
        public override string BsisSqlSELECT
        {
            get
            {
                // Columns from each joined table carry a numeric suffix (_1 for the resource and
                // its logistics detail, _2 state, _3 storage, _4 display settings, _5 position),
                // so readers pick one table's values by passing that suffix as columnSuffix.
                // Adding a column here needs the same suffix, or the reader looking for "name" +
                // suffix will not find it.
                return @"SELECT
                        B.ID AS ID_1,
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
                        BL.ID AS DETAIL_ID_1,
                        BL.FILING_NO AS FILING_NO_1,
                        BL.TOTAL_WEIGHT AS TOTAL_WEIGHT_1,
                        BL.EXPIRY_DATE AS EXPIRY_DATE_1,
                        BL.PRODUCE_YEAR AS PRODUCE_YEAR_1,
                        BL.PRODUCER AS PRODUCER_1,
                        BL.BRAND AS BRAND_1,
                        BL.SERIAL_NO AS SERIAL_NO_1,
                        BL.TYPE AS TYPE_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + 11134100001L + @"
                          AND ((m.sender_ou = " + LoggedUser.OUId + @" AND m.original_message_id IS NULL)
                            OR (mr.recipient_ou_id = " + LoggedUser.OUId + @" AND
                                bs.operator_ou_id = " + LoggedUser.OUId + @"))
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
                             I.INCIDENT_TYPE = " + 1484100001L + @" THEN 1 ELSE 0 END END)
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

        /// <summary>
        /// Zwraca kod SQL definiujący klauzulę FROM używaną do wyszukiwania zasobów BSIS.
        /// </summary>
        /// <value>Kod SQL definiujący klauzulę FROM używaną do wyszukiwania zasobów BSIS.</value>
        public override string BsisSqlFROM
        {
            get
            {
                return @" FROM SWD_BSIS_BSIS B" + BsisSqlJOIN;
            }
        }

        /// <summary>
        /// Zwraca kod SQL definiujący sposób złączenia tabel używany podczas wyszukiwania zasobów BSIS.
        /// </summary>
        /// <value>Kod SQL definiujący złączanie tabel podczas wyszukiwania zasobów BSIS.</value>
        public override string BsisSqlJOIN
        {
            get
            {
                // The inner join keeps only resources that have a logistics detail row; the rest
                // are left joins, so missing state, storage, position or display rows yield NULL
                // columns rather than dropping the resource. More than one matching state,
                // position or display row produces extra result rows.
                return @" JOIN SWD_BSIS_LOGISTICS BL ON BL.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STORAGES BM ON B.STORAGE_ID = BM.ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " + LoggedUser.OUId + @" AND BRD.F_DELETED = 'N' ";
            }
        }

        /// <summary>
        /// Odczytuje zasób logistyczny z bazy danych na podstawie cechy unikatowej (identyfikatora) podanej w polu <see cref="DataObject.Id"/> obiektu <paramref name="o"/>.
        /// </summary>
        /// <param name="o">Obiekt, którcy wlaściwosci będą uzupełnione wartościami odczytanymi z bazy.</param>
        public override bool Read(BSISLogistic o)
        {
            // Matches on the main resource id; ReadByDetailId matches on the logistics detail id
            // instead. Both bind the value to the same @id parameter.
            return InternalRead(o, "B.ID = @id", o.Id);
        }

        /// <summary>
        /// Odczytuje zasób logistyczny z bazy danych na podstawie identyfikatora szczegółów (Detail ID) podanego w obiekcie <paramref name="o"/>.
        /// </summary>
        /// <param name="o">Obiekt, którcy wlaściwosci będą uzupełnione wartościami odczytanymi z bazy.</param>
        public override bool ReadByDetailId(BSISElement o)
        {
            // The cast throws InvalidCastException if o is not a BSISLogistic.
            return InternalRead(((BSISLogistic)(object)o), "BL.ID = @id", o.DetailId);
        }

        /// <summary>
        /// Odczytuje właściwości zasobu logistycznega na podstawie danych z podanego obiektu <see cref="System.Data.IDataReader"/>.
        /// </summary>
        /// <param name="o">Obiekt, którcy wlaściwosci będą uzupełnione wartościami odczytanymi z bazy.</param>
        /// <param name="rdr">Obiekt <see cref="System.Data.IDataReader"/>, z którego właściwości mają zostać odczytane.</param>
        /// <param name="initialRead"><b>True</b> - wykonaj metodę <see cref="IDataReader.Read"/> (<paramref name="rdr"/>) na początku metody.</param>
        /// <param name="columnSuffix">Przyrostek dodany do nazwy kolumny z bazy danych.</param>
        /// <returns>Metoda zwróca <b>True</b>, jeśli operacja zakończyła się pomyślnie.</returns>
        public override bool Read(BSISLogistic o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false the caller has already positioned the reader, so no row is
            // consumed here. When it is true, false is returned if no row remains.
            if (!initialRead || rdr.Read())
            {
                // The base reads the common resource columns first, then the logistics detail
                // columns below are added on top.
                base.Read(o, rdr, initialRead, columnSuffix);

                o.Type = this.DBAccess.GetColumnValue<String>(rdr, "type" + columnSuffix);
                o.SerialNo = this.DBAccess.GetColumnValue<String>(rdr, "serial_no" + columnSuffix);
                o.Brand = this.DBAccess.GetColumnValue<String>(rdr, "brand" + columnSuffix);
                o.Producer = this.DBAccess.GetColumnValue<String>(rdr, "producer" + columnSuffix);
                // Nullable reads leave the property null when the column is NULL.
                o.ProductionYear = this.DBAccess.GetColumnValue<Int16?>(rdr, "produce_year" + columnSuffix);
                o.ExpirationDate = this.DBAccess.GetColumnValue<DateTime?>(rdr, "expiry_date" + columnSuffix);
                o.TotalWeight = this.DBAccess.GetColumnValue<Double?>(rdr, "total_weight" + columnSuffix);
                o.RegistrationNo = this.DBAccess.GetColumnValue<String>(rdr, "filing_no" + columnSuffix);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Zapisuje obiekt zasobu logistycznego do bazy danych w ramach transakcji <paramref name="transaction"/>.
        /// </summary>
        /// <param name="o">Obiekt zasobu logistycznego</param>
        /// <param name="transaction">Transakcja, w ramach której ma zostać wykonana operacja</param>
        /// <returns>Metoda zwróca <b>True</b>, jeśli operacja zakończyła się pomyślnie.</returns>
        public override bool Create(BSISLogistic o, IDbTransaction transaction)
        {
            bool result = true;

            // Two procedures run inside the same transaction: first the base resource procedure,
            // with this command and the base parameters, then the one named from this class's
            // prefix ("SWD_BSIS_LOGISTICS_I_PRC"). The base must run first so the resource id it
            // returns is on o before the logistics row, which gets o.Id as p_bsis_id.
            string prefix = base.GetIOUProcedurePrefix() + "_I_PRC";

            IDbCommand cmd = this.DBAccess.GetCommand(transaction, prefix);

            try
            {
                // result is combined with &= and no step stops the sequence, so every step runs
                // even after a false result. Only an exception stops it, which leaves the rollback
                // to the transaction owner.
                result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                prefix = GetIOUProcedurePrefix() + "_I_PRC";
                result &= ExecuteIOUProcedure(o, prefix, transaction, false);

                // Copies the returned values of the base command back into o.
                ReadProcedureReturningParams(o, cmd);

                // Runs the base Create after both procedures, still inside the caller's
                // transaction.
                result &= base.Create(o, transaction);
            }
            finally
            {
                cmd.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Aktualizuje obiket zasobu logistycznego w bazie danych w ramach transakcji <paramref name="transaction"/>.
        /// </summary>
        /// <param name="o">Obiekt zasobu logistycznego</param>
        /// <param name="transaction">Transakcja, w ramach której ma zostać wykonana operacja</param>
        /// <returns>Metoda zwróca <b>True</b>, jeśli operacja zakończyła się pomyślnie.</returns>
        public override bool Update(BSISLogistic o, IDbTransaction transaction)
        {
            bool result = true;
            // Mirrors Create with the _U_PRC procedures, but does not call the base Update.
            string prefix = base.GetIOUProcedurePrefix() + "_U_PRC";
            IDbCommand cmd = this.DBAccess.GetCommand(transaction, prefix);

            try
            {
                result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                prefix = GetIOUProcedurePrefix() + "_U_PRC";
                result &= ExecuteIOUProcedure(o, prefix, transaction, false);

                ReadProcedureReturningParams(o, cmd);
            }
            finally
            {
                cmd.Dispose();
            }

            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Zwraca kopię bieżącego obiektu.
        /// </summary>
        /// <returns>Kopiea bieżącego obiektu.</returns>
        public override object Clone()
        {
            BSISLogisticDAOImpl o = new BSISLogisticDAOImpl();

            // Copies this DAO's state into the new instance through the base helper.
            this.CloneDAO<BSISLogistic>(o);

            return o;
        }

        #endregion

        #region BSISBaseDAOImpl Members

        /// <summary>
        /// Zwraca prefiks procedury używanej do tworzenia i aktualizowania zasobu logistycznego.
        /// </summary>
        /// <returns>Prefiks procedury</returns>
        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_LOGISTICS";
        }

        /// <summary>
        /// Dodaje parametry bazowe wywołania procedury.
        /// </summary>
        /// <param name="o">Dao</param>
        /// <param name="cmd">Operacja</param>
        protected override void AddProcedureParams(BSISLogistic o, IDbCommand cmd)
        {
            // The entity parameters must be added before p_id is set, because that parameter is
            // looked up by name and has to exist already.
            AddProcedureEntityParams(o, cmd);

            (cmd.Parameters["p_id"] as DbParameter).Value = o.DetailId;
            this.DBAccess.AddParameter("p_bsis_id", o.Id, DbType.Int64, cmd);

            this.DBAccess.AddParameter("p_type", o.Type, DbType.String, cmd);
            this.DBAccess.AddParameter("p_serial_no", o.SerialNo, DbType.String, cmd);
            this.DBAccess.AddParameter("p_brand", o.Brand, DbType.String, cmd);
            this.DBAccess.AddParameter("p_producer", o.Producer, DbType.String, cmd);
            this.DBAccess.AddParameter("p_produce_year", o.ProductionYear, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_expiry_date", o.ExpirationDate, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_total_weight", o.TotalWeight, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_filing_no", o.RegistrationNo, DbType.String, cmd);
        }


        #endregion

        #region Local methods

        /// <summary>
        /// Odczytuje zasób logistyczny z bazy danych, na podstawie podanej klauzuli WHERE.
        /// </summary>
        /// <param name="o">Obiekt, którcy wlaściwosci będą uzupełnione wartościami odczytanymi z bazy.</param>
        /// <param name="whereCondition">Klauzula WHERE, która ograniczy zakres odczytywanych danych.</param>
        /// <param name="id">Wartość identyfikatora (Id lub DetailId), który będzie użyty w wywołaniu zapytania bazodanowego.</param>
        private bool InternalRead(BSISLogistic o, string whereCondition, long id)
        {
            IDbConnection connection = this.DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // whereCondition is appended to the SQL text as is, and only the id value is bound
                // as a parameter.
                cmd = this.DBAccess.GetCommand(connection, this.BsisSQL + " WHERE " + whereCondition);

                this.DBAccess.AddParameter("id", id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                bool res = false;

                // Only the first row is read, and further rows from the joins are ignored. When no
                // row matches, the method returns false and leaves o as it was.
                if (rdr.Read())
                {
                    // Fills the resource together with its state and storage from the single row,
                    // using the column suffixes.
                    res = o.ReadWithStateAndStorage(rdr);
                }

                return res;
            }
            finally
            {
                // rdr stays null if building the command or opening the reader throws, so it is
                // checked here. cmd is disposed without such a check.
                if (rdr != null)
                {
                    rdr.Dispose();
                }

                cmd.Dispose();
                connection.Dispose();
            }
        }

        #endregion
    }
}
