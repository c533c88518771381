/*
 * Contract for an object that runs the program's start and stop sequences, exposes the main form
 * and client type, handles logout and emergency logging of exceptions, and holds a hyperlink to
 * process after login.
 */
using System;
using System.Windows.Forms;
using Obvetor.XACCv3;


namespace Obvetor.ObraTix
{
    public interface ISystemSequence
    {
        event EventHandler CloseSequenceExecuted;

        String HiperlinkToHandleAfterLogin
        {
            get;
            set;
        }

        XClientType ClientType
        {
            get;
        }


        Form MainForm { get; }
        bool ExecuteStartSequence();
        void ExecuteStopSequence();
        void LogOut();
        void EmergencyLog(Exception e);
    }
}
