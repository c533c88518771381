/*
 * Computes a per-column sum or average over a set of map features and returns one named text
 * result per column, in column order. CalculateStatistic gets the per-column sums from
 * CalculateColumnsValuesSum and, for an average, divides them. It then formats each result. A
 * column holding any value that is not a number gets a fixed error text instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using ThinkGeo.MapSuite.Core;


namespace Obvetor.MapaSTv3.Core.Analysis
{
    public class StatisticalEngine
    {
        /// <summary>
        /// Features to aggregate. The public Features property returns this same list, so features
        /// added through it are included in the next calculation.
        /// </summary>
        private List<Feature> features = new List<Feature>();
        /// <summary>
        /// Column names to aggregate. Results come back in this order.
        /// </summary>
        private List<string> columnsNames = new List<string>();

        public StatisticalEngine()
        {
        }

        /// <summary>
        /// Both sequences are copied into the lists, so later changes to the caller's collections
        /// are not seen here.
        /// </summary>
        public StatisticalEngine(IEnumerable<Feature> features, IEnumerable<string> columnsNames)
        {
            this.features.AddRange(features);
            this.columnsNames.AddRange(columnsNames);
        }

        public List<Feature> Features
        {
            get { return features; }
        }

        private List<string> ColumnsNames
        {
            get{ return columnsNames; }
        }

        /// <summary>
        /// Only Average is rounded, to valuesPrecision digits. Sum results are formatted exactly as
        /// added.
        /// </summary>
        public IEnumerable<NamedValue<string>> CalculateStatistic(StatisticalFunction function, string emptyValueReplacement, int valuesPrecision)
        {
            var valuesSum = CalculateColumnsValuesSum(emptyValueReplacement);
            if(function == StatisticalFunction.Average)
            {
                for(int i = 0; i < valuesSum.Count; i++)
                {
                    if(valuesSum[i].HasValue)
                    {
                        // Divides by the number of features, including features whose empty value
                        // was replaced. Example: a sum of 7 over 3 features with precision 2 gives
                        // 7 / 3 = 2.333…, which rounds to 2.33.
                        valuesSum[i] = Math.Round(valuesSum[i].Value / features.Count, valuesPrecision);
                    }
                }
            }
            // Results are matched to sums by index. This works because both lists are built from
            // columnsNames in the same order.
            var results = columnsNames.Select(item => new NamedValue<string>(item, string.Empty)).ToList();
            
            for(int i = 0; i < valuesSum.Count; i++)
            {
                var value = string.Empty;
                if(valuesSum[i].HasValue)
                {
                    // double.ToString uses the current culture, so the decimal separator in the
                    // result depends on it.
                    value = valuesSum[i].ToString();
                }
                else
                {
                    value = "<błędny format danych>";
                }
                results[i].Value = value;
            }
            return results;

        }

        /// <summary>
        /// Each column starts at 0 and adds one value per feature. The first value that fails the
        /// check sets the column to null, and the HasValue test makes later features skip it, so
        /// one bad value fails the whole column. Example with replacement "1": the values "2", ""
        /// and "4" sum to 7. With no replacement, the empty value turns the column to null.
        /// </summary>
        private List<double?> CalculateColumnsValuesSum(string emptyValueReplacement)
        {
            bool isEmtyReplacement = !string.IsNullOrEmpty(emptyValueReplacement);
            var valuesSum = columnsNames.Select(item => (double?) 0d).ToArray();

            foreach(var feature in features)
            {
                for(int i = 0; i < columnsNames.Count; i++)
                {
                    if(valuesSum[i].HasValue)
                    {
                        string columnValue = feature.ColumnValues[columnsNames[i]];
                        if(ValidationHelper.ValidateNumber(columnValue) || (string.IsNullOrEmpty(columnValue) & isEmtyReplacement))
                        {
                            // An empty value is replaced only when a replacement is given (without
                            // one it fails the column); a number is filtered to its digits.
                            string valueStr = (string.IsNullOrEmpty(columnValue) & isEmtyReplacement)
                                                   ? emptyValueReplacement
                                                   : ValidationHelper.FilterToNumber(columnValue);
                            valuesSum[i] += ConvertHelper.ToDoubleWithDecimalPointCorrection(valueStr);
                        }
                        else
                        {
                            valuesSum[i] = null;
                        }
                    }
                }
            }
            return valuesSum.ToList();
        }
    }
}
