using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
	/// <summary>
	/// Zawiera informacje na temat tekstu pytania. Okno dialogowe.
	/// </summary>
	public class InputBoxResult
	{
		//Czy przycisk Ok naciśnięty
		private bool ok;
		//Tekst wpisany w polu edycji
		private string text;

		/// <summary> 
		/// Pobiera lub ustawia informację czy użytkownik kliknął przycisk OK, czy Anuluj.
		/// </summary>
		public bool OK
		{
			// Starts false, so a result that is never set reads as not confirmed.
			get { return ok;  }
			set { ok = value; }
		}

		/// <summary> 
		/// Pobiera lub ustawia tekst wprowadzony przez użytkownika.
		/// </summary>
		public string Text
		{
			// Starts null until assigned.
			get { return text;  }
			set { text = value; }
		}
	}
}
