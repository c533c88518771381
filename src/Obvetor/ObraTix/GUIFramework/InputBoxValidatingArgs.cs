using System;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
	/// <summary>
	/// Zawiera informacje na temat tekstu pytania. Okno dialogowe.
	/// </summary>
	public class InputBoxValidatingArgs : EventArgs
	{
		//Wprowadzony tekst.
		private string text;
		//Komunikat weryfikacji dla przycisku OK.
		private string message;
		//Czy weryfikacja zakończona powodzeniem
		private bool cancel;

		/// <summary> 
		/// Pobiera lub ustawia tekst wprowadzony w oknie dialogowym.
		/// </summary>
		public string Text
		{
			get { return text;  }
			set { text = value; }
		}

		/// <summary> 
		/// Pobiera lub ustawia wiadomość przy weryfikacji danych.
		/// </summary>
		public string Message
		{
			// Starts null; only a handler that assigns it supplies text.
			get { return message;  }
			set { message = value; }
		}

		/// <summary> 
		/// Pobiera lub ustawia informację czy dane poprawne.
		/// </summary>
		public bool Cancel
		{
			// Starts false, and a handler that never sets it leaves it false.
			get { return cancel;  }
			set { cancel = value; }
		}
	}
}
