/*
 * Carries the line given to ObvetorLineAdded handlers; because the constructor and setter are
 * protected, only a subclass can create it and assign Line.
 */
using System;
using SelnoVex.Facade.Line;


namespace SelnoVex.ObvetorEventArgs
    {
    public abstract class ObvetorLineAddedEventArgs : EventArgs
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


        protected ObvetorLineAddedEventArgs()
            {
            }

        #region Private members.

        private ISelnoVexLine line;

        #endregion

        }
    }
