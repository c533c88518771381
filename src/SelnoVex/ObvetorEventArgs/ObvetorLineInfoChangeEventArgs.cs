/*
 * Base for line-info notifications, pairing a line with the kind of change; only subclasses can
 * construct it and set its values.
 */
using System;
using SelnoVex.Enums;
using SelnoVex.Facade.Line;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorLineInfoChangeEventArgs : EventArgs
        {

        /// <summary>
        /// This is a flags value: Connected | NumberOfCalls is 0x0804, so check bits with HasFlag
        /// rather than equality.
        /// </summary>
        public ObvetorLineInfoChangeTypes Change
            {
            get
                {
                return change;
                }
            protected set
                {
                this.change = value;
                }
            }

        public ISelnoVexLine Line
            {
            get
                {
                return line;
                }
            protected set
                {
                line = value;
                }
            }


        protected ObvetorLineInfoChangeEventArgs()
            {
            }


        #region Private members.

        private ObvetorLineInfoChangeTypes change;

        private ISelnoVexLine line;

        #endregion

        }
    }
