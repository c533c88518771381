using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
	/// <summary>
	/// One part of a SWD filter: it gives its own SQL conditions, reports its changes through
	/// Modifying and Modified, and writes and reads its settings as XML.
	/// </summary>
	public abstract class SwdFilterSection : IXmlSerializable, IModifiable, ICloneableDeep<SwdFilterSection>
	{
		public event EventHandler Modifying;
		public event EventHandler Modified;

		/// <summary>
		/// The conditions of this section for the given provider, in the order the section adds
		/// them; none when the section does not restrict the query.
		/// </summary>
		public IEnumerable<string> GetFilterConditions(DbProviderKind dbProvider)
		{
			List<string> filterConditions = new List<string>();
			this.GetFilterConditionsCore(dbProvider, filterConditions);
			return filterConditions;
		}

		/// <summary>
		/// A shallow copy; sections with lists replace them in their override.
		/// </summary>
		public virtual SwdFilterSection CloneDeep()
		{
			return this.MemberwiseClone() as SwdFilterSection;
		}

		public abstract void WriteXml(XElement xmlElement);

		public abstract void ReadXml(XElement xmlElement);

		protected abstract void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions);

		protected virtual void OnModifying(EventArgs args)
		{
			if (this.Modifying != null)
				this.Modifying(this, args);
		}

		protected virtual void OnModified(EventArgs args)
		{
			if (this.Modified != null)
				this.Modified(this, args);
		}
	}
}
