/*
 * Checks how an outgoing SMS derives its overall status from its remote parts and how the confirm
 * date changes the status text, with no database involved.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.SMS;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    [Collection("DataFramework")]
    public class SmsMessageTests
    {
        public SmsMessageTests()
        {
            // A DAO factory with a null access is set for the entities, since the test never reads
            // or saves anything.
            DataFramework.DAOFactory = new DAOFactoryImpl(null);
        }

        [Fact]
        public void MessageStatus_IsTheSlowestPartCappedAtFinished()
        {
            SMSMessage sms = new SMSMessage { Out = true, RemoteMessages = new List<SMSRemoteMessage>() };
            Assert.Equal(SMSStatus.SentToServer, sms.MessageStatus);

            sms.RemoteMessages.Add(new SMSRemoteMessage { Status = (int)SMSStatus.Finished });
            sms.RemoteMessages.Add(new SMSRemoteMessage { Status = 30 });
            Assert.Equal(SMSStatus.Finished, sms.MessageStatus);
            // Setting ConfirmDate switches the status text to its confirmed form.
            sms.ConfirmDate = DateTime.Now;
            Assert.Equal("Dostarczona (potwierdzono)", sms.MessageStatusString);

            // One part still in progress pulls the whole message back from Finished.
            sms.RemoteMessages.Add(new SMSRemoteMessage { Status = (int)SMSStatus.InProgress });
            Assert.Equal(SMSStatus.InProgress, sms.MessageStatus);

            // An incoming message has no status at all.
            Assert.Null(new SMSMessage { Out = false }.MessageStatus);
        }
    }
}
