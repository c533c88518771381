using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
	/// <summary>
	/// The time range of a filter: the current service (as the service time provider gives it) or
	/// a range set by hand. It adds no SQL condition; the services pass the range's begin and end
	/// as query parameters.
	/// </summary>
	public class TimeFilterSection : SwdFilterSection
	{
		private DateTimeRangeKind dateTimeRangeKind = DateTimeRangeKind.CurrentService;
		private DateTimeRange dateTimeRange = new DateTimeRange();

		public IServiceTimeProvider ServiceTimeProvider { get; set; }

		public DateTimeRangeKind DateTimeRangeKind
		{
			get { return this.dateTimeRangeKind; }
			set
			{
				if (this.dateTimeRangeKind != value)
				{
					OnModifying(EventArgs.Empty);
					this.dateTimeRangeKind = value;
					OnModified(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// With CurrentService and a service time provider, the provider's current service;
		/// otherwise the range set by hand.
		/// </summary>
		public DateTimeRange DateTimeRange
		{
			get
			{
				if (this.dateTimeRangeKind == DateTimeRangeKind.CurrentService && this.ServiceTimeProvider != null)
					return this.ServiceTimeProvider.CurrentServiceTime;
				return this.dateTimeRange;
			}
			set
			{
				OnModifying(EventArgs.Empty);
				this.dateTimeRange = value;
				OnModified(EventArgs.Empty);
			}
		}

		public override SwdFilterSection CloneDeep()
		{
			TimeFilterSection result = base.CloneDeep() as TimeFilterSection;
			result.dateTimeRange = this.dateTimeRange.CloneDeep();
			return result;
		}

		public override void WriteXml(XElement xmlElement)
		{
			xmlElement.Add(new XElement("dateTimeRangeKind", ConvertHelper.ToString(this.dateTimeRangeKind, false)));
			xmlElement.Add(new XElement("dateTimeFrom", this.dateTimeRange.Begin.ToString("o", CultureInfo.InvariantCulture)));
			xmlElement.Add(new XElement("dateTimeTo", this.dateTimeRange.End.ToString("o", CultureInfo.InvariantCulture)));
		}

		public override void ReadXml(XElement xmlElement)
		{
			XElement kindElement = xmlElement.Element("dateTimeRangeKind");
			if (kindElement != null)
				this.dateTimeRangeKind = ConvertHelper.ToEnum<DateTimeRangeKind>(kindElement.Value);

			XElement fromElement = xmlElement.Element("dateTimeFrom");
			if (fromElement != null)
				this.dateTimeRange.Begin = DateTime.Parse(fromElement.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

			XElement toElement = xmlElement.Element("dateTimeTo");
			if (toElement != null)
				this.dateTimeRange.End = DateTime.Parse(toElement.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}

		protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
		{
		}
	}
}
