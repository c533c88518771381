/*
 * Text style that can label a feature from several columns at once. TextColumnsNames holds the
 * columns, and a collection-change handler keeps the base TextColumnName equal to the first entry,
 * so with one column the base style draws unchanged. With more than one, DrawCore builds new
 * features whose single column MERGED_TEXT holds the joined values, points the base style at that
 * column and draws those features instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles.Base
{
   [Serializable]
   public class TextStyleEx : TextStyle
   {
      private const string MERGED_COLUMN_NAME = "MERGED_TEXT";
      private ObservableCollection<string> textColumnsNames = new ObservableCollection<string>();
      private bool multilineText = true;

      public TextStyleEx()
      {
         // Subscribed in both constructors so every change to the list updates the base column
         // name.
         textColumnsNames.CollectionChanged += TextColumnsNames_CollectionChanged;
      }

      public TextStyleEx(string textColumnName, GeoFont textFont, GeoSolidBrush textSolidBrush)
         : base(textColumnName, textFont, textSolidBrush)
      {
         textColumnsNames.CollectionChanged += TextColumnsNames_CollectionChanged;
         if (!string.IsNullOrEmpty(textColumnName))
            textColumnsNames.Add(textColumnName);
      }

      /// <summary>
      /// Hides the base property: setting a different name replaces the whole list with that single
      /// name. Clear fires the handler with an empty list, making the base name empty, then Add
      /// fires it again and sets the name to value.
      /// </summary>
      public new string TextColumnName
      {
         get
         {
            return base.TextColumnName;
         }
         set
         {
            if (base.TextColumnName != value)
            {
               base.TextColumnName = value;
               textColumnsNames.Clear();
               textColumnsNames.Add(value);
            }
         }
      }

      public ObservableCollection<string> TextColumnsNames
      {
         get { return textColumnsNames; }
      }

      public bool MultilineText
      {
         get 
         {
            return multilineText; 
         }
         set 
         {
            multilineText = value;
         }
      }

      /// <summary>
      /// Hooks the handler onto the clone's own list so the clone's base column name follows its
      /// own list rather than the original's.
      /// </summary>
      protected override Style CloneDeepCore()
      {
         TextStyleEx clonedStyle = base.CloneDeepCore() as TextStyleEx;
         clonedStyle.textColumnsNames.CollectionChanged += clonedStyle.TextColumnsNames_CollectionChanged;
         return clonedStyle;
      }

      protected override Collection<string> GetRequiredColumnNamesCore()
      {
         return textColumnsNames;
      }

      protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
      {
         if (textColumnsNames.Count > 1)
         {
            Collection<Feature> mergedColumnsFeatures = new Collection<Feature>();
            foreach (Feature feature in features)
            {
               Feature mergedColumnsFeature = new Feature(feature.GetShape());
               SetTargetFeatureColumnsValues(feature, mergedColumnsFeature);
               mergedColumnsFeatures.Add(mergedColumnsFeature);
            }
            // The base style reads its label text from this column, which only the merged features
            // carry.
            base.TextColumnName = MERGED_COLUMN_NAME;
            base.DrawCore(mergedColumnsFeatures, canvas, labelsInThisLayer, labelsInAllLayers);
            return;
         }
         base.DrawCore(features, canvas, labelsInThisLayer, labelsInAllLayers);
      }

      private void SetTargetFeatureColumnsValues(Feature sourceFeature, Feature targetFeature)
      {
         // Multiline labels put each value on its own line; otherwise values are joined with a
         // comma and a space. E.g. columns Name and Code holding "A" and "7" give "A, 7" when
         // MultilineText is false.
         string separator = multilineText ? Environment.NewLine : ", ";
         // The values are joined in the order of TextColumnsNames. If no column matches, the
         // label text is empty.
         string labelText = sourceFeature.ColumnValues != null && sourceFeature.ColumnValues.Count > 0 ?
            string.Join(separator, textColumnsNames.Where(name => name != null && sourceFeature.ColumnValues.ContainsKey(name)).Select(name => sourceFeature.ColumnValues[name]).ToArray())
            : string.Empty;
         // Leaves the merged feature with MERGED_COLUMN_NAME as its only column.
         targetFeature.ColumnValues.Clear();
         targetFeature.ColumnValues.Add(MERGED_COLUMN_NAME, labelText);
      }

      private void TextColumnsNames_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
         // An emptied list sets the base column name to an empty string.
         base.TextColumnName = textColumnsNames.Any() ? textColumnsNames.First() : string.Empty;
      }
   }
}
