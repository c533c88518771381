/*
 * Lists the SMS gate's current messages from SWD_SMS_MSG and maps each row with SMSMessage.Read.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.SMS;

namespace Obvetor.ObraTix.Services.Implementation.SMS
{
    /// <summary>
    /// Text messages of the SMS gate (SWD_SMS_MSG).
    /// </summary>
    public class SmsServiceImpl : AbstractBusinessService<ISharedServicesFactory>, ISmsService
    {
        public List<SMSMessage> GetCurrentSMSMessages()
        {
            List<SMSMessage> messages = new List<SMSMessage>();
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, "SELECT * FROM SWD_SMS_MSG WHERE F_DELETED = 'N' AND F_READ = 'N' AND F_OUT = 'N'"))
            using (IDataReader reader = DBAccess.GetReader(command))
            {
                while (reader.Read())
                {
                    SMSMessage message = new SMSMessage();
                    message.Read(reader);
                    messages.Add(message);
                }
            }
            return messages;
        }

        /// <summary>
        /// Creates a new instance of this class and passes it to the base's CloneBusinessService,
        /// so the clone keeps this concrete type.
        /// </summary>
        public override object Clone()
        {
            SmsServiceImpl clone = new SmsServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
