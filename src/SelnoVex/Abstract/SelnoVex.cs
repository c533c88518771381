/*
 * Abstract base for a CTI system. It keeps the list of lines that subclasses fill through
 * CachedObvetorLines, which GetLines is expected to do. On construction it registers itself as the
 * single process-wide CTIFramework.CTI, and Dispose clears that registration. Protected helpers
 * let subclasses raise the line-added and line-removed events. Readers get the lines as array
 * snapshots, and GetLineForPid searches such a snapshot by PermanentID.
 */
using System.Collections.Generic;
using System.Linq;
using SelnoVex;
using SelnoVex.Abstract;
using SelnoVex.ObvetorEventArgs;
using SelnoVex.ObvetorEventHandlers;
using SelnoVex.Enums;
using SelnoVex.Facade;
using SelnoVex.Facade.Line;

namespace SelnoVex.Abstract
    {
    public abstract class SelnoVex : ISelnoVex
        {

        public SelnoVex()
            {
            this.cachedObvetorLines = new List<ISelnoVexLine>();                       
            // The CTI setter throws InvalidOperationException if another instance is still
            // registered, so a second SelnoVex can only be built after the first is disposed.
            CTIFramework.CTI = this;
            }

        #region Events.

        public event ObvetorLineAddedEventHandler ObvetorLineAdded;
        public event ObvetorLineRemovedEventHandler ObvetorLineRemoved;

        #endregion

        #region Properties.

        public ISelnoVexLine[] Lines
            {
            get
                {
                // ToArray builds a new array on each call, so later changes to the cached list do
                // not appear in an array already returned.
                return cachedObvetorLines.ToArray();
                }
            }

        protected IList<ISelnoVexLine> CachedObvetorLines
            {
            get
                {
                return cachedObvetorLines;
                }
            }

        #endregion

        #region Members.

        public virtual void Dispose()
            {
            // Assigning null is always accepted and frees the slot for a new instance, so
            // overrides need to call this base method.
            CTIFramework.CTI = null;
            }

        public ISelnoVexLine GetLineForPid(uint pid)
            {
            var lines = this.Lines;
            if (lines == null || lines.Length == 0)
                {
                return null;
                }
            else
                {
                // FirstOrDefault gives null when no line matches, and the first line in list order
                // when several lines share the same PermanentID.
                var line = lines.FirstOrDefault(l => l.PermanentID == pid);
                return line;
                }
            }


        public abstract bool Initialize();
        public abstract SelnoVexType GetCTIType();

        #endregion

        #region Helper methods.

        /// <summary>
        /// True when at least one subscriber is attached; RaiseObvetorLineAdded invokes the event
        /// directly, so a subclass can test this first.
        /// </summary>
        protected bool IsObvetorLineAddedHandled()
            {
            return this.ObvetorLineAdded != null;
            }

        protected bool IsObvetorLineRemovedHandled()
            {
            return this.ObvetorLineRemoved != null;
            }


        protected void RaiseObvetorLineAdded(object sender, ObvetorLineAddedEventArgs e)
            {
            this.ObvetorLineAdded(sender, e);
            }

        protected void RaiseObvetorLineRemoved(object sender, ObvetorLineRemovedEventArgs e)
            {
            this.ObvetorLineRemoved(sender, e);
            }

        /// <summary>
        /// Expected to fill CachedObvetorLines; nothing in this class calls it.
        /// </summary>
        protected abstract void GetLines();
        #endregion

        #region Private members.

        private IList<ISelnoVexLine> cachedObvetorLines;

        #endregion

        }
    }
