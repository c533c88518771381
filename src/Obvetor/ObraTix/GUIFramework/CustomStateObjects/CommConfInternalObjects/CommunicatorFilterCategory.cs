/*
 * Attribute that links a CategoryFilters enum member to a message parent type;
 * CategoryFilterItem.GetCategory reads it back by reflection.
 */
using System;
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects
{
    public class CommunicatorFilterCategory : Attribute
    {
        Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum category;

        public CommunicatorFilterCategory(Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum category)
        {
            this.category = category;
        }

        /// <summary>
        /// Gives the enum's underlying value as Int64, the same form ButtonState.Id uses for
        /// message types.
        /// </summary>
        public Int64 CategoryId
        {
            get { return (Int64)category; }
        }

        public Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum Category
        {
            get { return category; }
        }
    }
}
