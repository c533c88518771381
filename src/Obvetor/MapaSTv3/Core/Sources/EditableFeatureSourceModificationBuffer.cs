/*
 * Keeps a deep copy of each feature, keyed by its id, taken before its first edit, so a round of
 * edits can be undone or accepted. BeginModifications is called before a feature changes.
 * RollbackModifications puts the stored copies back into the owning editable source.
 * CommitModifications drops the copies and raises Modifying before the clear and Modified after
 * it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Sources
{
	public class EditableFeatureSourceModificationBuffer : IModifiable
	{
		#region Fields

		private EditableFeatureSourceWrp editableFeatureSource;
		/// <summary>
		/// Maps a feature id to the copy taken at the first BeginModifications for that id. Later
		/// calls for the same id keep the earliest copy, so a rollback returns to the state before
		/// the whole round of edits.
		/// </summary>
		private Dictionary<string, Feature> featuresBuffer = new Dictionary<string, Feature>();

		#endregion
		#region Constructors

		public EditableFeatureSourceModificationBuffer(EditableFeatureSourceWrp editableFeatureSource)
		{
			this.editableFeatureSource = editableFeatureSource;
		}

		#endregion

		#region Public Events

		public event EventHandler Modifying;
		public event EventHandler Modified;

		#endregion

		#region Public Properties

		public bool HasModifiedFeatures
		{
			get
			{
				return featuresBuffer.Any();
			}
		}

		#endregion

		#region Public Methodss

		#region IModifyable Implementation

		public void BeginModifications(Feature feature)
		{
			if (!featuresBuffer.ContainsKey(feature.Id))
			{
				featuresBuffer.Add(feature.Id, feature.CloneDeep(ReturningColumnsType.AllColumns));
			}
		}

		public void CommitModifications()
		{
			if (!HasModifiedFeatures)
				return;

			OnModifying(EventArgs.Empty);
			featuresBuffer.Clear();
			OnModified(EventArgs.Empty);
		}

		public void RollbackModifications()
		{
			if (!HasModifiedFeatures)
				return;

			// Both queries read the buffer lazily when they are enumerated, which is why Clear
			// comes only after the remove and re-add. A rollback raises neither event.
			IEnumerable<string> featureIds = featuresBuffer.Select(item => item.Key);
			IEnumerable<Feature> features = featuresBuffer.Select(item => item.Value);

			editableFeatureSource.RemoveFeatures(featureIds);
			editableFeatureSource.AddFeatures(features);

			featuresBuffer.Clear();
		}

		#endregion


		#endregion

		#region Protected Methodss

		protected virtual void OnModifying(EventArgs args)
		{
			if (Modifying != null)
			{
				Modifying(this, args);
			}
		}

		protected virtual void OnModified(EventArgs args)
		{
			if (Modified != null)
			{
				Modified(this, args);
			}
		}

		#endregion
	}
}
