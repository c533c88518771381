using System;

namespace Obvetor.ObraTix.Model.Entities.SMS
{
    /// <summary>
    /// SMS settings of an organisation unit, kept XML-serialized in the SMSConfiguration system
    /// parameter (see ISystemParameters.GetSmsConfiguration). No caller reads a setting yet.
    /// </summary>
    [Serializable]
    public class SMSConfiguration
    {
    }
}
