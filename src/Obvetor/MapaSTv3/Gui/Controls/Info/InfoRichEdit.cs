/*
 * A read-only rich edit control that shows an InfoContent rendered as HTML. Callers fill the fixed
 * InfoContent, optionally swap the formatter, then call RefreshContents.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using DevExpress.XtraBars;

using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Core.Info.Formatter;

namespace Obvetor.MapaSTv3.Gui.Controls.Info
{
	public class InfoRichEdit : RichEditControl
	{
		private InfoContent infoContent = new InfoContent();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public InfoContent InfoContent
		{
			get
			{
				return infoContent;
			}
		}

		/// <summary>
		/// Whatever formatter is set must produce HTML, since RefreshContents assigns its output to
		/// HtmlText.
		/// </summary>
		private IInfoFormatter infoFormatter = new HtmlInfoFormatter();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IInfoFormatter InfoFormatter
		{
			get
			{
				return infoFormatter;
			}
			set
			{
				infoFormatter = value;
			}
		}

		public InfoRichEdit()
		{
			this.ActiveViewType = RichEditViewType.Simple;
			// Hyperlinks open on a plain click with no tooltip, and the popup menu is off.
			this.Options.Behavior.ShowPopupMenu = DocumentCapability.Disabled;
			this.Options.Hyperlinks.ShowToolTip = false;
			this.Options.Hyperlinks.ModifierKeys = Keys.None;

			this.ActiveViewType = RichEditViewType.Simple;
			this.Appearance.Text.Options.UseTextOptions = true;
			this.Appearance.Text.TextOptions.Trimming = Trimming.Word;
			this.Appearance.Text.TextOptions.WordWrap = WordWrap.NoWrap;
			// HTML is the save format to match how content is loaded.
			this.Options.DocumentSaveOptions.CurrentFormat = DocumentFormat.Html;
			this.Options.DocumentSaveOptions.DefaultFormat = DocumentFormat.Html;

			this.ReadOnly = true;
			this.Margin = new Padding(1, 1, 1, 1);
			this.Views.SimpleView.Padding = new Padding(4, 4, 0, 0);
		}

		public virtual void RefreshContents()
		{
			// Empties the current document before the newly formatted HTML replaces it.
			this.Text = String.Empty;

			string strFormatted = this.infoContent.GetFormattedText(this.infoFormatter);
			this.HtmlText = strFormatted;
		}
	}
}
