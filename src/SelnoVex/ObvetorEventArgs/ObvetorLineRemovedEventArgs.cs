/*
 * Carries the line given to ObvetorLineRemoved handlers; because the constructor and setter are
 * protected, only a subclass can create it and assign Line.
 */
using System;
using SelnoVex.Facade.Line;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorLineRemovedEventArgs : EventArgs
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

 
        protected ObvetorLineRemovedEventArgs()
            {
            }

        #region Private members.

        private ISelnoVexLine line;

        #endregion

        }
    }
