/*
 * Attribute that carries a display caption and an optional sort order;
 * CategoryFilterItem.GetCaption and GetOrder read it from CategoryFilters enum members by
 * reflection, and ToString returns the caption.
 */
using System;
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects
{
    public class CommunicatorFilterCaption: Attribute
    {
        private readonly string caption;
        /// <summary>
        /// An attribute built with the one-argument constructor keeps this value, so it reports the
        /// largest possible order.
        /// </summary>
        private readonly int order = Int32.MaxValue;

        public CommunicatorFilterCaption(string caption)
        {
            this.caption = caption;
        }

        public CommunicatorFilterCaption(string caption, int order)
        {
            this.caption = caption;
            this.order = order;
        }

        public string Caption
        {
            get { return caption; }
        }

        public int Order
        {
            get
            {
                return order;
            }
        }

        public override string ToString()
        {
            return this.caption;
        }

    }
}
