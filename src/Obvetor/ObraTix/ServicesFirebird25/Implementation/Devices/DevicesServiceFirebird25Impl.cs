/*
 * Reads pending AVLU device requests from a Firebird 2.5 database for the inherited devices
 * service. GetRequestList runs one parameterized SELECT that skips requests in handled, cancelled
 * or timeout status, and turns each row into an AVLURequest that reads itself from the reader.
 * Clone builds another instance of this same type.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Services.Implementation.Devices;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Devices
{
    /// <summary>
    /// Implementacja serwisu obsługującego zapytania urządzeń. Baza danych - Firebird25.
    /// </summary>
    public class DevicesServiceFirebird25Impl : DevicesServiceImpl
    {
        #region IDevicesService Members 


        /// <summary>
        /// Pobiera zapytania AVLU o zadanym statusie
        /// </summary>
        /// <returns>lista zapytań</returns>
        public override List<AVLURequest> GetRequestList()
        {
            // Connection, command and reader are declared outside the try so the finally block can
            // dispose all three whether the loop returns or throws.
            var connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader dataReader = null;
            try
            {
                var sqlStatement = @"SELECT
                        ID,
                        CLIENT_ID,
                        DEVICE_ID,
                        NAMESPACE,
                        ROOT_ELEMENT,
                        BODY,
                        STATUS,
                        TIMEOUT,
                        REC_VER_NO,
                        DB_VER_NO,
                        CREATED,
                        CREATOR_ID,
                        MODIFIED,
                        MODIFIER_ID,
                        F_DELETED,
                        REC_OWNER,
                        RECEIVED_FROM,
                        TRANSFER_ID AS ACTIVE_TRANSFER_ID
                      FROM SWD_DEV_AVLU_REQUESTS
                      WHERE STATUS NOT IN(@handled, @cancelled, @timeout)";
                command = DBAccess.GetCommand(connection, sqlStatement);

                // Each status enum value is cast to short to match the Int16 parameter type; rows
                // whose status is any other value pass the NOT IN filter.
                DBAccess.AddParameter("handled", (short)Obvetor.Devices.Enums.RequestStatusKind.Handled, DbType.Int16, command);
                DBAccess.AddParameter("cancelled", (short)Obvetor.Devices.Enums.RequestStatusKind.Cancelled, DbType.Int16, command);
                DBAccess.AddParameter("timeout", (short)Obvetor.Devices.Enums.RequestStatusKind.Timeout, DbType.Int16, command);

                dataReader = DBAccess.GetReader(command);
                var resultList = new List<AVLURequest>();
                while (dataReader.Read())
                {
                    var request = new AVLURequest();
                    // Read fills the new object from the reader's current row, where TRANSFER_ID
                    // appears under the alias ACTIVE_TRANSFER_ID.
                    request.Read(dataReader);
                    resultList.Add(request);
                }

                // When no row matches, the result is an empty list, not null.
                return resultList;
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        #endregion

        #region IBusinessService Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Constructing this concrete type keeps the Firebird 2.5 GetRequestList override in
            // the clone; the new instance is then passed to the inherited CloneBusinessService
            // before being returned.
            var clonedService = new DevicesServiceFirebird25Impl();
            CloneBusinessService(clonedService);
            return clonedService;
        }

        #endregion
    }
}
