using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.Services.Facade.SMS
{
    /// <summary>
    /// Text messages of the SMS gate.
    /// </summary>
    public interface ISmsService : IGenericBusinessService<ISharedServicesFactory>
    {
        /// <summary>Received messages not read yet.</summary>
        List<SMSMessage> GetCurrentSMSMessages();
    }
}
