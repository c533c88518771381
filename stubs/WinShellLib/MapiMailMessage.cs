// Stand-in for WinShellLib's MapiMailMessage (a mail message handed to the system's Simple MAPI mail
// client, which opens it for the user to send), which no registry serves. No MAPI mail client can be
// had here: showing the message reports that through ErrorOccurred, as a failed MAPI call does.
using System.Collections.Generic;

namespace WinShellLib
{
    public class MapiMailMessage
    {
        public delegate void MapiSendMailErrorHandler(object sender, string errorMessage, int errorCode);

        public delegate void MapiSendMailSuccessfulHandler(object sender);

        /// <summary>MAPI_E_FAILURE, the answer of a system without a MAPI mail client.</summary>
        public const int MapiFailure = 2;

        public MapiMailMessage(string subject, string body)
        {
            Subject = subject;
            Body = body;
            Recipients = new List<string>();
            Files = new List<string>();
        }

        public string Subject { get; private set; }
        public string Body { get; private set; }
        public List<string> Recipients { get; private set; }
        public List<string> Files { get; private set; }

        public event MapiSendMailErrorHandler ErrorOccurred;

        public event MapiSendMailSuccessfulHandler MailSuccessfulSended;

        /// <summary>Hands the message to the system's mail client; there is none here.</summary>
        public void ShowDialog()
        {
            if (ErrorOccurred != null)
                ErrorOccurred(this, "No MAPI mail client on this system", MapiFailure);
        }
    }
}
