/*
 * Carries the ringing line for ObvetorLineRinging handlers; because the constructor and setter are
 * protected, only a subclass can create it and assign Line.
 */
using System;
using SelnoVex.Facade.Line;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorLineRingingEventArgs : EventArgs
        {
  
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

        protected ObvetorLineRingingEventArgs()
            {
            }

        #region Private members.

        private ISelnoVexLine line;

        #endregion

        }
    }
