/*
 * Base for call-state notifications. It carries the call, the old and new state, the media mode
 * and optional backend-specific data. The constructor and setters are protected, so a subclass
 * fills every value and handlers only read them.
 */
using System;
using SelnoVex.ObvetorEventArgs.EventCustomData;
using SelnoVex.Enums;
using SelnoVex.Facade.Call;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorCallStateEventArgs : EventArgs
        {

        public ISelnoVexCall Call
            {
            get
                {
                return selnoVexCall;
                }
            protected set 
                {
                selnoVexCall = value;
                }
            }

        /// <summary>
        /// Stays null unless the subclass assigns it; IEventCustomData exposes the raw backend
        /// event as bytes, and RawEventData itself may also be null.
        /// </summary>
        public IEventCustomData CustomData 
            { 
            get 
                {
                return customData;
                }
            protected set 
                {
                customData = value;
                }
            }

        /// <summary>
        /// ObvetorCallStates is a flags enum, so test states with HasFlag or a mask rather than
        /// equality when a combined value is possible.
        /// </summary>
        public ObvetorCallStates NewCallState
            {
            get
                {
                return this.newState;
                }
            protected set
                {
                this.newState = value;
                }
            }

        /// <summary>
        /// Compare this with NewCallState to see the transition, for example Dialing (0x0010) to
        /// Ringback (0x0020).
        /// </summary>
        public ObvetorCallStates OldCallState
            {
            get
                {
                return this.oldState;
                }
            protected set
                {
                this.oldState = value;
                }
            }

        /// <summary>
        /// This is a flags value; All is 0xfffe, which covers every mode bit from 0x0002 to 0x8000,
        /// including Unknown.
        /// </summary>
        public ObvetorMediaModes MediaMode
            {
            get
                {
                return this.mediaMode;
                }
            protected set
                {
                this.mediaMode = value;
                }
            }

        protected ObvetorCallStateEventArgs()
            {
            }

        #region Private members.

        private ISelnoVexCall selnoVexCall;

        private IEventCustomData customData;

        private ObvetorCallStates newState;

        private ObvetorCallStates oldState;

        private ObvetorMediaModes mediaMode;

        #endregion

        }
    }
