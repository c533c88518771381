/*
 * DAO contract for SMSMessage with one extra read returning its SMSRemoteMessage list.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.DAO.Facade.SMS
{
    public interface ISMSMessageDAO : IGenericDAO<SMSMessage>, System.ICloneable
    {
        List<SMSRemoteMessage> GetRemoteMessages(SMSMessage sMSMessage);
    }
}
