/*
 * Base for call-info change notifications, pairing the affected call with the kind of change; only
 * subclasses can construct it and set its values.
 */
using System;
using SelnoVex.Enums;
using SelnoVex.Facade.Call;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorCallInfoChangeEventArgs : EventArgs
        {

        /// <summary>
        /// This is a flags value, so several changes can arrive at once: CallerId | CalledId is
        /// 0x00018000, so test bits with HasFlag.
        /// </summary>
        public ObvetorCallInfoChangeTypes Change
            {
            get
                {
                return changeType;
                }
            protected set
                {
                this.changeType = value;
                }
            }

        public ISelnoVexCall Call
            {
            get
                {
                return call;
                }
            protected set
                {
                call = value;
                }
            }

        protected ObvetorCallInfoChangeEventArgs()
            {
            }


        #region Private members.

        private ObvetorCallInfoChangeTypes changeType;

        private ISelnoVexCall call;

        #endregion

        }
    }
