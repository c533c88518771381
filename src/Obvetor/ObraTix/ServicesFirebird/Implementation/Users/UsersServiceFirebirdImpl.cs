/*
 * Adds Firebird SQL for two writes of the shared users service: a user's saved form layout and a
 * unit's system parameter. Both work the same way inside one transaction: they update the existing
 * row, and when the update changes no row, they insert one with an id from DBAccess.GetId and
 * DataFramework.DBProd as owner. Any exception rolls the transaction back and is rethrown. The
 * finally block disposes the last command, the transaction and the connection.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Services.Implementation;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation.Users
{
    /// <summary>
    /// Users service on Firebird: the shared service's queries, plus the writes that the base leaves
    /// to the database's own dialect (a form's saved layout, a unit's system parameter). The login
    /// itself belongs to the database version (UsersServiceFirebird25Impl).
    /// </summary>
    public class UsersServiceFirebirdImpl : UsersServiceImpl
    {
        /// <summary>
        /// Creates a new instance of this class and passes it to the base's CloneBusinessService,
        /// so the clone keeps this concrete type.
        /// </summary>
        public override object Clone()
        {
            UsersServiceFirebirdImpl clone = new UsersServiceFirebirdImpl();
            this.CloneBusinessService(clone);
            return clone;
        }

        /// <summary>
        /// Replaces the user's live layout of the form (the row LoadUserSettings reads), or adds it.
        /// </summary>
        public override void SaveUserSettings(long userId, string formName, string xml)
        {
            // The connection, transaction and command are disposed by hand in finally rather than
            // with using, because the command variable is later swapped for the insert.
            IDbConnection cn = DBAccess.GetConnection();
            IDbTransaction tran = DBAccess.GetTransaction(cn);
            IDbCommand cm = null;

            try
            {
                cm = DBAccess.GetCommand(tran, @"UPDATE SWD_MAIN_USER_STATE_SETTINGS SET xml_data = @xml_data, modified = CURRENT_TIMESTAMP
                    WHERE user_id = @user_id AND form_name = @form_name AND f_deleted = 'N'");
                DBAccess.AddParameter("xml_data", xml, DbType.String, cm);
                DBAccess.AddParameter("user_id", userId, DbType.Int64, cm);
                DBAccess.AddParameter("form_name", formName, DbType.String, cm);

                // Zero updated rows means the user has no live layout for this form, so one is
                // inserted. Rows marked deleted are not matched by the update.
                if (DBAccess.ExecuteCommandNonQuery(cm) == 0)
                {
                    // The update command is disposed before the variable takes the insert command,
                    // because finally disposes only the last one.
                    cm.Dispose();
                    cm = DBAccess.GetCommand(tran, @"INSERT INTO SWD_MAIN_USER_STATE_SETTINGS (id, user_id, form_name, xml_data, rec_owner)
                        VALUES (@id, @user_id, @form_name, @xml_data, @rec_owner)");
                    DBAccess.AddParameter("id", DBAccess.GetId(), DbType.Int64, cm);
                    DBAccess.AddParameter("user_id", userId, DbType.Int64, cm);
                    DBAccess.AddParameter("form_name", formName, DbType.String, cm);
                    DBAccess.AddParameter("xml_data", xml, DbType.String, cm);
                    DBAccess.AddParameter("rec_owner", DataFramework.DBProd, DbType.Int32, cm);
                    DBAccess.ExecuteCommandNonQuery(cm);
                }

                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                // A bare throw keeps the original exception and its stack trace after the
                // rollback.
                throw;
            }
            finally
            {
                if (cm != null) cm.Dispose();
                tran.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Writes the unit's parameter into the typed column that GetSystemParameter reads for
        /// valueType; the other value columns are cleared.
        /// </summary>
        public override void SetSystemParameter(SystemParameterKind kind, SystemParameterType valueType, object value, long ouId)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbTransaction tran = DBAccess.GetTransaction(cn);
            IDbCommand cm = null;

            try
            {
                // Unlike the layout update, this one does not check a deleted flag, so any row for
                // the unit and parameter name is overwritten.
                cm = DBAccess.GetCommand(tran, @"UPDATE swd_ou_system_data SET param_string_value = @string_value, param_xml_value = @xml_value,
                    param_numeric_value = @numeric_value, param_datetime_value = @datetime_value, param_bool_value = @bool_value,
                    modified = CURRENT_TIMESTAMP, modifier_id = @modifier_id
                    WHERE ou_id = @ou_id AND param_name = @name");
                // The lambda adds the same eight parameters to the update and then to the insert,
                // so both write identical values. Exactly one value column is filled per
                // valueType, and the others get null. stringType and dictionaryValueType go to the
                // string column, numericType and floatingType go to the numeric column as a
                // double, and a bool is stored as 'Y' or 'N'. Example: numericType with value "5"
                // writes 5.0 to param_numeric_value and null to the other four. A valueType
                // matching none of these leaves all five value columns null.
                Action<IDbCommand> bind = c =>
                {
                    DBAccess.AddParameter("string_value", valueType == SystemParameterType.stringType || valueType == SystemParameterType.dictionaryValueType ? (object)Convert.ToString(value) : null, DbType.String, c);
                    DBAccess.AddParameter("xml_value", valueType == SystemParameterType.xmlType ? (object)Convert.ToString(value) : null, DbType.String, c);
                    DBAccess.AddParameter("numeric_value", valueType == SystemParameterType.numericType || valueType == SystemParameterType.floatingType ? Convert.ToDouble(value) : null, DbType.Double, c);
                    DBAccess.AddParameter("datetime_value", valueType == SystemParameterType.dateTimeType ? Convert.ToDateTime(value) : null, DbType.DateTime, c);
                    DBAccess.AddParameter("bool_value", valueType == SystemParameterType.boolType ? (object)(Convert.ToBoolean(value) ? "Y" : "N") : null, DbType.String, c);
                    // With no logged user, the modifier id is written as null.
                    DBAccess.AddParameter("modifier_id", DataFramework.LoggedUser != null ? DataFramework.LoggedUser.UserId : null, DbType.Int64, c);
                    DBAccess.AddParameter("ou_id", ouId, DbType.Int64, c);
                    // The stored parameter name is the enum member's name as given by ToString.
                    DBAccess.AddParameter("name", kind.ToString(), DbType.String, c);
                };
                // A value that Convert cannot turn into the chosen type throws here, inside the
                // try block, so the transaction is rolled back.
                bind(cm);

                if (DBAccess.ExecuteCommandNonQuery(cm) == 0)
                {
                    cm.Dispose();
                    cm = DBAccess.GetCommand(tran, @"INSERT INTO swd_ou_system_data (id, ou_id, param_name, param_string_value, param_xml_value,
                        param_numeric_value, param_datetime_value, param_bool_value, modifier_id, rec_owner)
                        VALUES (@id, @ou_id, @name, @string_value, @xml_value, @numeric_value, @datetime_value, @bool_value, @modifier_id, @rec_owner)");
                    // The insert gets id and rec_owner first, then bind adds the remaining
                    // parameters.
                    DBAccess.AddParameter("id", DBAccess.GetId(), DbType.Int64, cm);
                    DBAccess.AddParameter("rec_owner", DataFramework.DBProd, DbType.Int32, cm);
                    bind(cm);
                    DBAccess.ExecuteCommandNonQuery(cm);
                }

                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                if (cm != null) cm.Dispose();
                tran.Dispose();
                cn.Dispose();
            }
        }
    }
}
