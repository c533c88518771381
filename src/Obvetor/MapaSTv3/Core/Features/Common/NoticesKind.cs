using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common {
	/// <summary>
	/// The kind of notices.
	/// </summary>
	public enum NoticesKind {
		/// <summary>
		/// There is no member with the value 0, so a default value is not a defined choice.
		/// </summary>
		[EnumItem("Nie pokazuj")]
		DoNotShow = 1,

		[EnumItem("Pokazuj w oknie informacji")]
		ShowInInformationWindow = 2,
	}
}
