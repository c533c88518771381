using System;
using System.Collections.Generic;
using Obvetor.Geo.Common;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// Collects the changes (checks, moves, removals) of one user action in a TreeListEx and hands
    /// them over together when the action ends (AutoCommmit). The commit mode tells whether the
    /// tree itself applies the change to its nodes (AutoImmediate, AutoPostponed) or leaves that to
    /// the handler of AutoCommmit, which changes the model the tree is rebuilt from (Manual).
    /// </summary>
    public class TreeListModificationsBuffer<TItem>
    {
        private readonly List<TItem> items = new List<TItem>();

        public event EventHandler<ReadOnlyValueListEventArgs<TItem>> AutoCommmit;

        public ModificationsBufferCommitMode CommitMode { get; set; }

        public int Count { get { return items.Count; } }

        public void Add(TItem item)
        {
            items.Add(item);
        }

        public void Commit()
        {
            if (items.Count == 0)
                return;
            var committed = new List<TItem>(items);
            items.Clear();
            AutoCommmit?.Invoke(this, new ReadOnlyValueListEventArgs<TItem>(committed));
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
