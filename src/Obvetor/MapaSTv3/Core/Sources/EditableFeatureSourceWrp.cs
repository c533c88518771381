/*
 * Feature source for an editable layer that owns an EditableFeatureSourceModificationBuffer
 * pointing back at itself. It gives every added feature an ID column plus an empty value for each
 * column the source reports. Its Modified event is raised both when the underlying in-memory
 * source commits a transaction and when the buffer commits.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using System.Windows;

namespace Obvetor.MapaSTv3.Core.Sources
{
	public class EditableFeatureSourceWrp : InMemoryFeatureSourceWrp
	{
		#region Fields

		private EditableFeatureSourceModificationBuffer featuresModificationBuffer;

		#endregion

		#region Constructors

		public EditableFeatureSourceWrp(InMemoryFeatureSource featureSource, EditableFeatureLayerWrp featureLayer)
			: base(featureSource, featureLayer)
		{
			featureSource.CommittedTransaction += FeatureSource_CommittedTransaction;

			// The buffer receives this wrapper so that a rollback can remove the snapshots and add
			// them back here. The buffer's Modified event is forwarded as this source's Modified.
			featuresModificationBuffer = new EditableFeatureSourceModificationBuffer(this);
			featuresModificationBuffer.Modified += FeaturesModificationBuffer_Modified;
		}

		#endregion

		#region Public Properties

		public EditableFeatureSourceModificationBuffer FeaturesModificationBuffer
		{
			get
			{
				return featuresModificationBuffer;
			}
			set
			{
				if (featuresModificationBuffer != value)
				{
					featuresModificationBuffer = value;
				}
			}
		}

		#endregion

		#region Protected Methods

		protected override void AddFeaturesCore(IEnumerable<Feature> features)
		{
			// maintain feature ids
			foreach (Feature feature in features)
			{
				// A feature without an ID column gets a fresh GUID string, while an existing ID,
				// even an empty one, is kept.
				if (!feature.ColumnValues.ContainsKey("ID"))
				{
					feature.ColumnValues.Add("ID", Guid.NewGuid().ToString());
				}

				AssignRequiredFeatureColumnValues(feature);
			}

			base.AddFeaturesCore(features);
		}

		private void AssignRequiredFeatureColumnValues(Feature feature)
		{
			// Missing columns are filled with empty strings, so every stored feature has a value
			// for each column that GetColumns returns. Existing values are left unchanged.
			foreach (FeatureSourceColumn column in GetColumns())
			{
				if (!feature.ColumnValues.ContainsKey(column.ColumnName))
				{
					feature.ColumnValues.Add(column.ColumnName, string.Empty);
				}
			}
		}

		#endregion

		#region Event Handlers

		private void FeatureSource_CommittedTransaction(object sender, CommittedTransactionEventArgs e)
		{
			OnModified(EventArgs.Empty);
		}

		void FeaturesModificationBuffer_Modified(object sender, EventArgs e)
		{
			OnModified(e);
		}

		#endregion
	}
}
