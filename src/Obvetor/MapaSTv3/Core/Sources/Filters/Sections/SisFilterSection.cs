/*
 * Holds the SIS filter settings, and each setter goes through Set, which raises Modifying and
 * Modified only when the value changes. GetFilterConditionsCore turns the category ids into a
 * single condition while CategoryFilterEnabled is set; the other settings add no condition here.
 * WriteXml stores every setting as an element. ReadXml restores the ones present by writing the
 * fields directly, so a read raises no events. CloneDeep gives the copy its own id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
	/// <summary>
	/// Filter section for SIS (forces and means). The category list adds one SQL condition while
	/// its flag is set and the list is not empty; the states, the position source and the child and
	/// other-unit switches are read by the services when they build their queries.
	/// </summary>
	public class SisFilterSection : SwdFilterSection
	{
		/// <summary>
		/// Off by default, so a new section adds no condition.
		/// </summary>
		private bool categoryFilterEnabled = false;
		/// <summary>
		/// Adding to or removing from this list through CategoryIds raises no Modifying or
		/// Modified.
		/// </summary>
		private List<long> categoryIds = new List<long>();
		private SqlFieldInfo categoryField = new SqlFieldInfo();

		/// <summary>
		/// Both is the starting value for every state and for the position source.
		/// </summary>
		private SisActionState actionState = SisActionState.Both;
		private SisStaffState staffState = SisStaffState.Both;
		private SisWithdrawState withdrawState = SisWithdrawState.Both;
		private SisPositionSource positionSource = SisPositionSource.Both;

		private bool childSisEnabled = false;
		private bool otherSisEnabled = false;

		public bool CategoryFilterEnabled
		{
			get { return this.categoryFilterEnabled; }
			set { this.Set(ref this.categoryFilterEnabled, value); }
		}

		public List<long> CategoryIds
		{
			get { return this.categoryIds; }
		}

		public SqlFieldInfo CategoryField { get { return this.categoryField; } }

		public SisActionState ActionState
		{
			get { return this.actionState; }
			set { this.Set(ref this.actionState, value); }
		}

		public SisStaffState StaffState
		{
			get { return this.staffState; }
			set { this.Set(ref this.staffState, value); }
		}

		public SisWithdrawState WithdrawState
		{
			get { return this.withdrawState; }
			set { this.Set(ref this.withdrawState, value); }
		}

		public SisPositionSource PositionSource
		{
			get { return this.positionSource; }
			set { this.Set(ref this.positionSource, value); }
		}

		/// <summary>
		/// Whether SIS of the subordinate units are shown.
		/// </summary>
		public bool ChildSisEnabled
		{
			get { return this.childSisEnabled; }
			set { this.Set(ref this.childSisEnabled, value); }
		}

		/// <summary>
		/// Whether SIS of other units are shown.
		/// </summary>
		public bool OtherSisEnabled
		{
			get { return this.otherSisEnabled; }
			set { this.Set(ref this.otherSisEnabled, value); }
		}

		public override SwdFilterSection CloneDeep()
		{
			SisFilterSection result = base.CloneDeep() as SisFilterSection;
			// The shallow copy would share the list, so it gets a copy of its own. categoryField
			// stays the same object in both sections.
			result.categoryIds = new List<long>(this.categoryIds);
			return result;
		}

		public override void WriteXml(XElement xmlElement)
		{
			xmlElement.Add(new XElement("categoryFilterEnabled", ConvertHelper.ToString(this.categoryFilterEnabled, true)));
			XElement categoryIdsElement = new XElement("categoryIds");
			// The ids are written as one text, separated by commas.
			XmlSerializationHelper.WriteXml(categoryIdsElement, this.categoryIds, ",");
			xmlElement.Add(categoryIdsElement);

			xmlElement.Add(new XElement("actionState", ConvertHelper.ToString(this.actionState, true)));
			xmlElement.Add(new XElement("staffState", ConvertHelper.ToString(this.staffState, true)));
			xmlElement.Add(new XElement("withdrawState", ConvertHelper.ToString(this.withdrawState, true)));
			xmlElement.Add(new XElement("positionSource", ConvertHelper.ToString(this.positionSource, true)));
			xmlElement.Add(new XElement("childSisEnabled", ConvertHelper.ToString(this.childSisEnabled, true)));
			xmlElement.Add(new XElement("otherSisEnabled", ConvertHelper.ToString(this.otherSisEnabled, true)));
		}

		/// <summary>
		/// Every element is optional; a missing one leaves the current value.
		/// </summary>
		public override void ReadXml(XElement xmlElement)
		{
			XElement element = xmlElement.Element("categoryFilterEnabled");
			if (element != null)
				this.categoryFilterEnabled = ConvertHelper.ToBool(element.Value);

			element = xmlElement.Element("categoryIds");
			// The ids are read into the existing list object, so clones made earlier keep their
			// own lists.
			if (element != null)
				XmlSerializationHelper.ReadXml(element, this.categoryIds, ",");

			element = xmlElement.Element("actionState");
			if (element != null)
				this.actionState = ConvertHelper.ToEnum<SisActionState>(element.Value);

			element = xmlElement.Element("staffState");
			if (element != null)
				this.staffState = ConvertHelper.ToEnum<SisStaffState>(element.Value);

			element = xmlElement.Element("withdrawState");
			if (element != null)
				this.withdrawState = ConvertHelper.ToEnum<SisWithdrawState>(element.Value);

			element = xmlElement.Element("positionSource");
			if (element != null)
				this.positionSource = ConvertHelper.ToEnum<SisPositionSource>(element.Value);

			element = xmlElement.Element("childSisEnabled");
			if (element != null)
				this.childSisEnabled = ConvertHelper.ToBool(element.Value);

			element = xmlElement.Element("otherSisEnabled");
			if (element != null)
				this.otherSisEnabled = ConvertHelper.ToBool(element.Value);
		}

		protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
		{
			// Needs both the flag and at least one id. The flag set with no ids, or ids with the
			// flag cleared, adds nothing. The ids and "OR" are passed to the field's
			// GetSqlCondition.
			if (this.categoryFilterEnabled && this.categoryIds.Any())
				filterConditions.Add(this.categoryField.GetSqlCondition(this.categoryIds, "OR"));
		}

		private void Set<T>(ref T field, T value)
		{
			// Uses the type's default equality, so setting the current value raises nothing.
			// Modifying comes before the field changes and Modified after.
			if (!EqualityComparer<T>.Default.Equals(field, value))
			{
				OnModifying(EventArgs.Empty);
				field = value;
				OnModified(EventArgs.Empty);
			}
		}
	}
}
