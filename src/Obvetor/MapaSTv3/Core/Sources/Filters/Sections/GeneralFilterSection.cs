/*
 * Section present in every filter, holding a notices setting and a row limit, with DoNotShow and
 * 10000 rows as defaults. It writes both values to XML, reads them back, and adds no SQL
 * condition.
 */
using System;
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
	public class GeneralFilterSection : SwdFilterSection
	{
		private NoticesKind noticesKind = NoticesKind.DoNotShow;
		private int maxRows = 10000;

		public NoticesKind NoticesKind
		{
			get
			{
				return this.noticesKind;
			}
			set
			{
				// Setting the same value raises nothing; a change raises Modifying before the
				// field is written and Modified after.
				if (value != this.noticesKind)
				{
					this.OnModifying(EventArgs.Empty);
					this.noticesKind = value;
					this.OnModified(EventArgs.Empty);
				}
			}
		}

		public int MaxRows
		{
			get
			{
				return this.maxRows;
			}
			set
			{
				if (value != this.maxRows)
				{
					this.OnModifying(EventArgs.Empty);
					this.maxRows = value;
					this.OnModified(EventArgs.Empty);
				}
			}
		}

		public override void WriteXml(XElement xmlElement)
		{
			xmlElement.Add(new XElement("noticesKind", ConvertHelper.ToString(this.noticesKind, true)));
			xmlElement.Add(new XElement("maxRows", this.maxRows));
		}

		public override void ReadXml(XElement xmlElement)
		{
			// Reading assigns the fields directly, so loading raises no change events, and a
			// missing element keeps the current value.
			XElement noticesKindElement = xmlElement.Element("noticesKind");

			if (noticesKindElement != null)
			{
				this.noticesKind = ConvertHelper.ToEnum<NoticesKind>(noticesKindElement.Value);
			}

			XElement maxRowsElement = xmlElement.Element("maxRows");

			if (maxRowsElement != null)
			{
				// Throws if the stored text is not an integer.
				this.maxRows = int.Parse(maxRowsElement.Value);
			}
		}

		protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
		{
		}
	}
}
