using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
	/// <summary>
	/// The SIS whose position log is shown. It adds no SQL condition; the services pass the id as a
	/// query parameter.
	/// </summary>
	public class TsLogFilterSection : SwdFilterSection
	{
		private long sisId = DbNullId.Value;

		public long SisId
		{
			get { return this.sisId; }
			set
			{
				if (this.sisId != value)
				{
					OnModifying(EventArgs.Empty);
					this.sisId = value;
					OnModified(EventArgs.Empty);
				}
			}
		}

		public override void WriteXml(XElement xmlElement)
		{
			xmlElement.Add(new XElement("sisId", ConvertHelper.ToString(this.sisId)));
		}

		public override void ReadXml(XElement xmlElement)
		{
			XElement sisIdElement = xmlElement.Element("sisId");
			if (sisIdElement != null)
				this.sisId = long.Parse(sisIdElement.Value);
		}

		protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
		{
		}
	}
}
