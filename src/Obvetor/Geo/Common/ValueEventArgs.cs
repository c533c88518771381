/*
 * Event data whose value handlers can also set. The new Value hides the base property and writes
 * through its protected setter.
 */
using Obvetor.Geo.Common;


namespace Obvetor.Geo.Common
{
    public class ValueEventArgs<TValue> : ReadOnlyValueEventArgs<TValue>
    {
        public ValueEventArgs() : this(default(TValue))
        {
        }

        public ValueEventArgs(TValue value) : base(value)
        {

        }

        public new TValue Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }
    }
}
