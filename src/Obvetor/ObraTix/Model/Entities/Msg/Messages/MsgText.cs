/*
 * Defines the plain-text message; the bool constructor sets plain-text content and a fixed message
 * type id, while the parameterless one leaves both to the base class.
 */
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.DAO.Facade.Main;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
	/// <summary>
	/// Simple text message
	/// 
	/// Najprostsza wiadomość zwykły tekst
	/// </summary>
	public class MsgText : MsgBaseMessage
	{
		public MsgText() {}
		public MsgText(bool userMade) {
			this.SetContentType(ContentType.TEXT_PLAIN);
			this.MessageTypeId = 7134100001L;
		}
	}
}
