/*
 * Base for new-call notifications, pairing the call with the privilege held on it; only subclasses
 * can construct it and set its values.
 */
using System;
using SelnoVex.Enums;
using SelnoVex.Facade.Call;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorNewCallEventArgs : EventArgs
        {

        public ISelnoVexCall Call
            {
            get
                {
                return selnoVexCall;
                }
            protected set
                {
                this.selnoVexCall = value;
                }
            }

        /// <summary>
        /// This is a plain enum, not flags: None is 0, Monitor is 1 and Owner is 2, and it reads
        /// None if a subclass never sets it.
        /// </summary>
        public ObvetorLinePrivilege Privilege
            {
            get
                {
                return this.linePrivilege;
                }
            protected set
                {
                this.linePrivilege = value;
                }
            }

        protected ObvetorNewCallEventArgs()
            {
            }

        #region Private members.

        private ISelnoVexCall selnoVexCall;

        private ObvetorLinePrivilege linePrivilege;

        #endregion

        }
    }
