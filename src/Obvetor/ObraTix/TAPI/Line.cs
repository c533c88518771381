/*
 * Describes one telephony line: its identity, its capabilities and the list of calls on it, from
 * which the number of active calls is derived on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVex.Enums;

namespace Obvetor.ObraTix.TAPI
{
    public class Line
    {
        private string name;
        private uint pid;
        private uint maxActiveCallCount;
        private bool supportsVoiceCalls;
        private string lineServiceProvider;
        private ObvetorMediaModes mediaModes;
        /// <summary>
        /// Has no default value, so it stays null until Calls is assigned, and ActiveCallCount
        /// throws while it is null.
        /// </summary>
        private List<Call> calls;
        private bool canDial;
        private bool isDefault;

        public bool CanDial 
        {
            get { return canDial; }
            set { canDial = value; }
        }

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public uint PID
        {
            get { return pid; }
            set { pid = value; }
        }

        public uint ActiveCallCount
        {
            // Counts every call whose state is not Idle, so Disconnected or OnHold calls still
            // count; with calls Connected, Idle and OnHold the result is 2. It is recomputed on
            // each read and is not compared with MaxActiveCallCount here.
            get { return Convert.ToUInt32(calls.Where(c => c.CallStates != ObvetorCallStates.Idle).Count()); }
        }

        public uint MaxActiveCallCount 
        {
            get { return maxActiveCallCount; }
            set { maxActiveCallCount = value; }
        }

        public bool SupportsVoiceCalls
        {
            get { return supportsVoiceCalls; }
            set { supportsVoiceCalls = value; }
        }

        public string LineServiceProvider
        {
            get { return lineServiceProvider; }
            set { lineServiceProvider = value; }
        }

        public ObvetorMediaModes MediaModes
        {
            get { return mediaModes; }
            set { mediaModes = value; }
        }

        public List<Call> Calls
        {
            get { return calls; }
            set { calls = value; }
        }
    }
}
