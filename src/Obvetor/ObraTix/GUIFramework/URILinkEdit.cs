namespace Obvetor.ObraTix.GUIFramework
{
    using System;
	using Obvetor.ObraTix.Model.Abstract.Dictionaries;
	using Obvetor.ObraTix.Model.Entities.Dictionaries;
	using Obvetor.ObraTix.Model.Entities.Main;
	using Obvetor.ObraTix.GUIFramework.Validators;
	using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
	using DevExpress.XtraEditors.DXErrorProvider;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using Obvetor.ObraTix.GUIFramework.Controls;
	using Obvetor.ObraTix.ObvetorHyperlinkManager;
	using System.ComponentModel;
	using System.IO;
	using Obvetor.ObraTix.Model.Abstract;
	using System.Xml;
	using DevExpress.XtraGrid.Columns;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Formularz do obsługi danych w encji URILink (edycja).
	/// </summary>
    public partial class URILinkEdit : ObvetorForm
    {
		#region Fields

		/// <summary>
		/// Edytowany obiekt modelu.
		/// </summary>
		private URILink editURILink;

		/// <summary>
		/// Indykator trybu pracy z obiektem (true - obiekt tworzony w pamięci, false - obiekt powiązany z bazą danych).
		/// </summary>
		private bool inMemory;

		/// <summary>
		/// Indykator trybu pracy formularza (true - dodawany pliki są od razu wysyłane na serwer, false - pliki są wysyłane wraz z danymi).
		/// </summary>
		private bool immediateSendFiles;

		/// <summary>
		/// Instancja obiektu realizująca operacje na bazie danych.
		/// </summary>
		private FileDBAccess fileDBAccess;

		#endregion // Fields

		#region Constructors & Destructor

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="editURILink">Edytowany obiekt modelu.</param>
		public URILinkEdit(URILink editURILink) : this(editURILink, false, true) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="editURILink">Edytowany obiekt modelu.</param>
		/// <param name="inMemory">Indykator trybu pracy z obiektem (true - obiekt tworzony w pamięci, false - obiekt powiązany z bazą danych).</param>
		public URILinkEdit(URILink editURILink, bool inMemory) : this(editURILink, inMemory, true) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="editURILink">Edytowany obiekt modelu.</param>
		/// <param name="inMemory">Indykator trybu pracy z obiektem (true - obiekt tworzony w pamięci, false - obiekt powiązany z bazą danych).</param>
		/// <param name="immediateSendFiles">Indykator trybu pracy formularza (true - dodawany pliki są od razu wysyłane na serwer, false - pliki są wysyłane wraz z danymi).</param>
		public URILinkEdit(URILink editURILink, bool inMemory, bool immediateSendFiles)
        {
			InitializeComponent();

			fileDBAccess = new FileDBAccess();

			this.inMemory = inMemory;
			this.immediateSendFiles = immediateSendFiles;

			// Walidatory pól / ustawienia - pola wymagane
			DevDataNotBlankValidationRule vrName = new DevDataNotBlankValidationRule();
			vrName.ErrorText = "Proszę wprowadzić nazwę załącznika !";
			dxValidationProviderURILink.SetValidationRule(textEditName, vrName);

			URILinkEdit.URIValidationRule vrURI = new URILinkEdit.URIValidationRule();
			dxValidationProviderURILink.SetValidationRule(buttonEditValue, vrURI);

			DictionaryValueValidationRule vrRodzaj = new DictionaryValueValidationRule();
			vrRodzaj.AllowNull = true;
			vrRodzaj.ErrorText = "Proszę wprowadzić prawidłowy rodzaj załącznika !";
			dxValidationProviderURILink.SetValidationRule(boundComboBoxKind, vrRodzaj);

			List<AbstractSimpleDictionaryValue> dictionaryValues = Framework.GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.DICT_URI_TYPES);
			// The leading null entry gives the user an empty choice. The kind rule allows null to
			// match it.
			dictionaryValues.Insert(0, null);

			// Without an upload path the kind 30144100001 is not offered, so no new upload can be
			// chosen.
			if (string.IsNullOrEmpty(fileDBAccess.GetFileDBUploadPath()))
			{
				dictionaryValues.RemoveAll(dv => dv != null && dv.Id == (long)UriType.SWD);
			}

			boundComboBoxKind.DataSource = dictionaryValues;

			if (editURILink == null)
			{
				this.editURILink = new URILink();
				// Jeżeli edytowany obiekt jest pusty to tworzymy obiekt wewnątrz formularza
				this.Text = "Dodaj załącznik";
			}
			else
			{
				this.editURILink = editURILink;

				LoadURILinkData(this.editURILink);

				this.Text = "Edycja załącznika \"" + this.editURILink.LinkValue + "\"";
			}

			this.ToolBarHint = "Ekran pozwala na edycję załącznika";
			this.ToolBarCaption = this.Text;
			this.ToolBarVisible = true;
		}

		#endregion // Constructors & Destructor

		#region Properties

		/// <inheritdoc />
		public override int FormType
		{
			get { return -7; }
		}

		/// <summary>
		/// Powiązany obiekt modelu.
		/// </summary>
		public URILink EditURILink
		{
			get { return this.editURILink; }
		}
		#endregion // Properties

		#region Methods

		/// <summary>
		/// Załadowanie danych obiektu modelu do kontrolek formularza.
		/// </summary>
		private void LoadURILinkData(URILink uriLink)
		{
			this.textEditName.Text = uriLink.Name;

			this.boundComboBoxKind.EditValue = uriLink.TypeId;
			// A link that is already saved with kind 30144100001 has its kind locked, its value
			// locked and its browse button hidden; only a NEW link of that kind can be changed.
			this.boundComboBoxKind.Properties.ReadOnly = uriLink.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
				(uriLink.TypeId.HasValue && uriLink.TypeId.Value == (long)UriType.SWD);

			// Setting EditValue above raises EditValueChanged, which overwrites the value text and
			// the button visibility. These lines run after it, so the stored value and the lock
			// state win.
			this.buttonEditValue.Text = uriLink.LinkValue;
			this.buttonEditValue.Properties.ReadOnly = uriLink.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
				(uriLink.TypeId.HasValue && uriLink.TypeId.Value == (long)UriType.SWD);
			this.buttonEditValue.Properties.Buttons[0].Visible = !(uriLink.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew &&
				(uriLink.TypeId.HasValue && uriLink.TypeId.Value == (long)UriType.SWD));

		}

		/// <summary>
		/// Zapisanie danych z formularza do obiektu modelu.
		/// </summary>
		/// <returns>True jeżeli zapisano poprawnie, false jest zapis nie powiódł się.</returns>
		private bool SaveURILinkData(URILink uriLink)
		{
			uriLink.Name = this.textEditName.Text;
			// EditValue must be null or a boxed long, or this unboxing throws.
			uriLink.TypeId = (long?)this.boundComboBoxKind.EditValue;
			uriLink.LinkValue = this.buttonEditValue.Text;

			if (this.immediateSendFiles && !uriLink.LinkValue.StartsWith("swd://FileDB/"))
			{
				if (uriLink.TypeId.HasValue)
				{
					if (uriLink.TypeId.Value == (long)UriType.SWD && uriLink.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew)
					{
						// Użytkownik dodaje plik - przesyłamy go na serwer i zwracamy fałsz aby przerwać zapis w ui.
						this.fileDBAccess.UploadLinksAsync(this, null, !this.inMemory, true, new URILink[] { uriLink }, this.DoUploadLinkCompleted);

						// Returning false stops the caller from saving now. The upload runs in the
						// background, and DoUploadLinkCompleted saves and closes the form once it
						// finishes.
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Obsługa układania pliku na serwer.
		/// </summary>
		private void DoUploadLinkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On error the form stays open with the entered data, so the user can try again.
			if (e.Error != null)
			{
				XtraMessageBox.Show(e.Error.Message, "Błąd wysyłania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return;
			}

			// A cancelled upload saves nothing and leaves the form open.
			if (!e.Cancelled)
			{
				this.SaveToDBAndCloseForm();
			}
		}

		/// <summary>
		/// Metoda obsługująca zakończenie pobierania informacji o pliku z serwera.
		/// </summary>
		private void DoGetFileInfoCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A null, empty or non-string result counts as a failure, the same as an error.
			if (e.Error != null || string.IsNullOrEmpty(e.Result as string))
			{
				if (XtraMessageBox.Show("Błąd pobierania informacji o pliku." + Environment.NewLine + "Czy chcesz dodać załącznik mimo to?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
				{
					if (this.SaveURILinkData(this.editURILink))
					{
						this.SaveToDBAndCloseForm();
					}
				}
			}
			else
			{
			  XmlDocument result = new XmlDocument();
			  // With no resolver, LoadXml does not fetch external DTDs or entities named in the
			  // server reply.
			  result.XmlResolver = null;

				try
				{
					// A parse failure here, or in DateTime.Parse or long.Parse below, goes to the
					// catch block. That block offers the same "add anyway" choice as a failed
					// request.
					result.LoadXml(e.Result as string);

					string message = "Czy na pewno chcesz dodać istniejący plik?" + Environment.NewLine;

					var nameNode = result.SelectSingleNode("//Name");
					var lengthNode = result.SelectSingleNode("//Length");
					var uploadDateNode = result.SelectSingleNode("//UploadDate");
					var whoNode = result.SelectSingleNode("//Who");
					var deviceNode = result.SelectSingleNode("//DevName");
					var isPrivateNode = result.SelectSingleNode("//IsPrivate");
					var isTemporaryNode = result.SelectSingleNode("//IsTemporary");

					if (uploadDateNode != null)
					{
						if (!string.IsNullOrEmpty(uploadDateNode.InnerText))
						{
							message += Environment.NewLine + "Data: " + DateTime.Parse(uploadDateNode.InnerText).ToString("dd-MM-yyyy HH:mm");
						}
					}
					// The user name is preferred; the device name is shown only when the user name
					// is missing or empty.
					if (whoNode != null && !string.IsNullOrEmpty(whoNode.InnerText))
					{
						message += Environment.NewLine + "Wysłał: " + whoNode.InnerText;
					}
					else if (deviceNode != null && !string.IsNullOrEmpty(deviceNode.InnerText))
					{
						message += Environment.NewLine + "Wysłał: " + deviceNode.InnerText;
					}
					if (nameNode != null)
					{
						message += Environment.NewLine + "Plik: " + nameNode.InnerText;
					}
					if (lengthNode != null)
					{
						if(!string.IsNullOrEmpty(lengthNode.InnerText))
						{
							message += Environment.NewLine + "Rozmiar: " + StandardOperations.BytesLengthToText(long.Parse(lengthNode.InnerText));
						}
					}
					if (isPrivateNode != null)
					{
						if (!string.IsNullOrEmpty(isPrivateNode.InnerText))
						{
							// The label says "Publiczny", so the flag is inverted. "true" in any
							// case shows "Nie", and any other non-empty text shows "Tak".
							message += Environment.NewLine + "Publiczny: " + (!"true".Equals(isPrivateNode.InnerText.ToLower()) ? "Tak" : "Nie");
						}
					}
					if (isTemporaryNode != null)
					{
						if (!string.IsNullOrEmpty(isTemporaryNode.InnerText))
						{
							message += Environment.NewLine + "Tymczasowy: " + ("true".Equals(isTemporaryNode.InnerText.ToLower()) ? "Tak" : "Nie");
						}
					}

					if (XtraMessageBox.Show(message, "Dodawanie pliku", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						if (this.SaveURILinkData(this.editURILink))
						{
							this.SaveToDBAndCloseForm();
						}
					}
				}
				catch (Exception ex)
				{
				  Framework.Logger.Error(ex);

					if (XtraMessageBox.Show("Błąd pobierania informacji o pliku." + Environment.NewLine + "Czy chcesz dodać załącznik mimo to?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
					{
						if (this.SaveURILinkData(this.editURILink))
						{
							this.SaveToDBAndCloseForm();
						}
					}
				}
			}
		}

		/// <summary>
		/// Zapis obiektu modelu do bazy danych i zamkniecie formularza.
		/// </summary>
		private void SaveToDBAndCloseForm()
		{
			// In memory mode nothing is written to the database. The caller gets OK and reads
			// EditURILink.
			if (this.inMemory)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;

				return;
			}

			// The state is read before Save(), so the choice of message does not depend on what
			// Save() does to the state.
			bool newLink = editURILink.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew;

			if (this.editURILink.Save())
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// Wyświetlenie komunikatu o błędzie
				if (newLink)
				{
					XtraMessageBox.Show("Błąd dodawania załącznika \"" + this.editURILink.LinkValue + "\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					XtraMessageBox.Show("Błąd edycji załącznika \"" + this.editURILink.LinkValue + "\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Setting DialogResult closes the modal form even when saving fails.
				this.DialogResult = DialogResult.Cancel;
			}
		}
		#endregion // Methods

		#region URIValidationRule

		/// <summary>
		/// Walidator pola "wartość URI".
		/// </summary>
		private class URIValidationRule : DevExpress.XtraEditors.DXErrorProvider.ValidationRule
		{
			/// <inheritdoc />
			public override bool Validate(Control control, object value)
			{
				// One rule instance reports two different messages, so ErrorText is set on each
				// path before it returns.
				if (value is string && !string.IsNullOrEmpty((string)value))
				{
					ErrorText = "Wprowadzony załącznik ma niepoprawny format !";

					string tempString = (string)value;

					int index = tempString.IndexOf(":");

					if (index > 0)
					{
						//  potraktuj ewentualny znak '/' lub '\' jako prawidłowy element schematu
						tempString = tempString.Substring(index + 1, tempString.Length - index - 1);

						if (!tempString.StartsWith("/") && !tempString.StartsWith("\\"))
						{
							return false;
						}

						while (tempString.StartsWith("/") || tempString.StartsWith("\\"))
						{
							tempString = tempString.Substring(1);
						}

						return tempString.Length > 0;
					}

					return false;
				}

				ErrorText = "Proszę wprowadzić wartość załącznika !";

				return false;
			}
		}
		#endregion // URIValidationRule

		#region Event Handlers

		/// <summary>
		/// Metoda wywoływana w momencie zamykania formularza.
		/// </summary>
		private void URILinkEdit_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The access object stops listening when the form closes, whichever way it was closed.
			this.fileDBAccess.StopListening();
		}

		/// <summary>
		/// Metoda wywoływana w każdym przypadku kliknięcia przez użytkownika na przycisk 'Zapisz'.
		/// </summary>
		private void SimpleButtonSave_Click(object sender, EventArgs e)
		{
			if (this.dxValidationProviderURILink.Validate())
			{
				// The type check keeps Convert from running on null or on a non-long value. Those
				// cases take the plain save path.
				if(this.boundComboBoxKind.EditValue is long
					&& Convert.ToInt64(this.boundComboBoxKind.EditValue) == (long)UriType.SWD
					&& this.editURILink.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew)
				{
					// przy dodawaniu zewnętrznego pliku przyjmujemy dwa formaty linku:
					// 1. swd://FileDB/[guid1]/[guid2]/[guid3] // edycja istniejącego załącznika db_url z możliwością podmiany pliku
					// 2. nazwa_pliku.rozszerzenie' // załączenie fizycznie istniejącego pliku z dysku wraz z jednoczesnym przesłaniem danych na serwer
					if (this.buttonEditValue.Text.StartsWith("swd://FileDB/"))
					{
						IDictionary<string, string> aList = new Dictionary<string, string>();
						aList.Add("linkName", this.textEditName.Text);

						// File details are fetched in the background, and saving carries on in
						// DoGetFileInfoCompleted. This handler returns without closing the form.
						CreateAndStartBackgroundWorker(this.fileDBAccess.DoGetFileInfo, this.DoGetFileInfoCompleted,
							new ObvetorHyperlink(HyperlinkAction.FileDB, HyperlinkSubAction.Show, aList, this.buttonEditValue.Text), "Trwa pobieranie informacji o pliku...", true);
					}
					else
					{
						// The file is checked again at save time, because the value can be typed
						// by hand or the file removed after it was picked.
						if (!File.Exists(this.buttonEditValue.Text))
						{
							XtraMessageBox.Show("Wybrany plik \"" + this.buttonEditValue.Text + "\" nie istnieje lub nie ma do niego praw dostępu", "Błąd wczytywania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							if (this.SaveURILinkData(this.editURILink))
							{
								this.SaveToDBAndCloseForm();
							}
						}
					}
				}
				else
				{
					if (this.SaveURILinkData(this.editURILink))
					{
						this.SaveToDBAndCloseForm();
					}
				}
			}
			else
			{
				XtraMessageBox.Show("Proszę poprawnie wypełnić wszystkie wymagane pola !", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Metoda wywoływana w momencie kliknięcia przez użytkownika na przycisk 'Anuluj'.
		/// </summary>
		private void SimpleButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Zdarzenie wywoływane w momencie zmiany wybranego parametru Rodzaj.
		/// </summary>
		private void BoundComboBoxKind_EditValueChanged(object sender, EventArgs e)
		{
			if (this.boundComboBoxKind.EditValue != null)
			{
				// Kinds 30144100001 and 1324100001 clear the value and offer the file browser. Any
				// other kind copies its display text into the value and hides the browser.
				if (this.boundComboBoxKind.EditValue is long &&
					(Convert.ToInt64(this.boundComboBoxKind.EditValue) == (long)UriType.SWD ||
					Convert.ToInt64(this.boundComboBoxKind.EditValue) == (long)UriType.File))
				{
					this.buttonEditValue.Text = string.Empty;
					this.buttonEditValue.Properties.Buttons[0].Visible = true;
				}
				else
				{
					this.buttonEditValue.Text = this.boundComboBoxKind.Text;
					this.buttonEditValue.Properties.Buttons[0].Visible = false;
				}
			}
			else
			{
				this.buttonEditValue.Text = string.Empty;
				this.buttonEditValue.Properties.Buttons[0].Visible = false;
			}
		}

		/// <summary>
		/// Zdarzenie wywoływane w momencie wywoływania ekranu wyboru pliku/
		/// </summary>
		private void ButtonEditValue_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// obsługa załączenia fizycznie istniejącego pliku z dysku
			using (OpenFileDialog openFile = new OpenFileDialog())
			{
				if (openFile.ShowDialog() == DialogResult.OK)
				{
					if (File.Exists(openFile.FileName))
					{
						// This matches a path that contains "Installer\{8-4-4-4-12 hex GUID}\"
						// with either case of the leading I, for example
						// "C:\Windows\Installer\{…}\x.ico". Such files are refused.
						var regex = new Regex("[Ii]nstaller\\\\{[0-9a-fA-F]{8}(-[0-9a-fA-F]{4}){3}-[0-9a-fA-F]{12}}\\\\");
						if (regex.IsMatch(openFile.FileName))
						{
							XtraMessageBox.Show("Wskazany plik/sktót odwołuje się do zasobu lokalnego komputera i nie może być przesłany." + 
								Environment.NewLine + "Jeżeli wybrano plik typu skrót Windows (*.lnk) ponów operację wyboru wskazując właściwy plik docelowy.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

							return;
						}
						else
						{
							FileInfo fileInfo = new FileInfo(openFile.FileName);

							// The limit is 104857600 bytes. A file of exactly 100 MB gets no
							// warning.
							if (fileInfo.Length > 100 * 1024 * 1024)
							{
								if (XtraMessageBox.Show("Rozmiar pliku jest większy niż 100MB." + Environment.NewLine + "Czy chcesz kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
								{
									return;
								}
							}

							// idź dalej...
							this.buttonEditValue.Text = openFile.FileName;

							// The file name is used only when the user has not entered a name, so
							// a typed name is kept.
							if (string.IsNullOrEmpty(this.textEditName.Text))
							{
								this.textEditName.Text = fileInfo.Name;
							}
						}
					}
					else
					{
						XtraMessageBox.Show("Wybrany plik nie istnieje lub nie ma do niego praw dostępu", "Błąd wczytywania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion // Event Handlers
	}
}
