/*
 * Renders a set of name/value pairs as lines of the form "name: value". An optional list of names
 * restricts which pairs appear. The formatter's EmptyValuesVisible decides whether pairs with
 * empty values are shown. Names and values are styled by separate appearances, and each is
 * rendered through InfoElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Info.Formatter;

namespace Obvetor.MapaSTv3.Core.Info
{
    public class InfoSectionItem : IInfoFormattable
    {
        private Dictionary<string, string> nameValuePairs;
        private List<string> namesFilter = new List<string>();
        private InfoAppearance nameAppearance = InfoAppearance.Default;
        private InfoAppearance valueAppearance = InfoAppearance.Default;

        /// <summary>
        /// Each parameterless instance gets its own two default appearances.
        /// </summary>
        public InfoSectionItem() : this(new Dictionary<string, string>(), new string[0], InfoAppearance.Default, InfoAppearance.Default) { }
        public InfoSectionItem(Dictionary<string, string> nameValuePairs) : this(nameValuePairs, new string[0], InfoAppearance.Default, InfoAppearance.Default) { }
        public InfoSectionItem(Dictionary<string, string> nameValuePairs, IEnumerable<string> namesFilter) : this(nameValuePairs, namesFilter, InfoAppearance.Default, InfoAppearance.Default) { }
        /// <summary>
        /// The single appearance is stored in both fields, so names and values share one object,
        /// and a change made through either property affects both.
        /// </summary>
        public InfoSectionItem(Dictionary<string, string> nameValuePairs, InfoAppearance appearance) : this(nameValuePairs, new string[0], appearance, appearance) { }
        public InfoSectionItem(Dictionary<string, string> nameValuePairs, IEnumerable<string> namesFilter, InfoAppearance appearance) : this(nameValuePairs, namesFilter, appearance, appearance) { }
        public InfoSectionItem(Dictionary<string, string> nameValuePairs, InfoAppearance nameAppearance, InfoAppearance valueAppearance) : this(nameValuePairs, new string[0], nameAppearance, valueAppearance) { }
        public InfoSectionItem(Dictionary<string, string> nameValuePairs, IEnumerable<string> namesFilter, InfoAppearance nameAppearance, InfoAppearance valueAppearance)
        {
            // ToDictionary copies the pairs, so later changes to the caller's dictionary are not
            // seen. The copy uses the default comparer, so a case-insensitive source becomes
            // case-sensitive here. A null dictionary throws ArgumentNullException.
            this.nameValuePairs = nameValuePairs.ToDictionary(item => item.Key, item => item.Value);
            // A null filter makes AddRange throw ArgumentNullException. An empty filter means
            // every pair is shown.
            this.namesFilter.AddRange(namesFilter);

            this.nameAppearance = nameAppearance;
            this.valueAppearance = valueAppearance;
        }

        public Dictionary<string, string> NameValuePairs
        {
            get
            {
                return nameValuePairs;
            }
        }

        public List<string> NamesFilter
        {
            get
            {
                return namesFilter;
            }
        }

        public InfoAppearance NameAppearance
        {
            get
            {
                return nameAppearance;
            }
            set
            {
                nameAppearance = value;
            }
        }

        public InfoAppearance ValueAppearance
        {
            get
            {
                return valueAppearance;
            }
            set
            {
                valueAppearance = value;
            }
        }


        public virtual string GetFormattedText(IInfoFormatter formatter)
        {
            List<string> namesValuesPairsFormatted = new List<string>(nameValuePairs.Count);
            string spaceFormatted = InfoElement.Space.GetFormattedText(formatter);
            string newLineFormatted = InfoElement.NewLine.GetFormattedText(formatter);
            var namesValuesPairsFiltered = nameValuePairs as IEnumerable<KeyValuePair<string, string>>;
            if (namesFilter.Any())
            {
                // The join keeps the dictionary's order and matches names exactly. A filter name
                // that is not a key is ignored, and a name listed twice in the filter makes its
                // pair appear twice.
                namesValuesPairsFiltered = from nameValuePair in nameValuePairs
                                           join nameFilter in namesFilter on nameValuePair.Key equals nameFilter
                                           select nameValuePair;
            }

            foreach (var pair in namesValuesPairsFiltered)
            {
                // A pair with a null or empty value is shown only when the formatter allows empty
                // values.
                if (!String.IsNullOrEmpty(pair.Value) || formatter.EmptyValuesVisible)
                {
                    // For example, key "Area" with value "12.5" becomes a styled "Area:", one
                    // space, then the styled value. The value may be shortened to
                    // DecimalDigitsCount digits by HtmlInfoFormatter.
                    string nameFormatted = new InfoElement(pair.Key + ":", nameAppearance).GetFormattedText(formatter);
                    string valueFormatted = new InfoElement(pair.Value, valueAppearance).GetFormattedText(formatter);

                    namesValuesPairsFormatted.Add(String.Format("{0}{2}{1}", nameFormatted, valueFormatted, spaceFormatted));
                }
            }

            if (namesValuesPairsFormatted.Any())
            {
                // Pairs are separated by a single new line, while InfoSection puts two between
                // items. The empty case is checked first because Aggregate without a seed throws
                // on no elements.
                return namesValuesPairsFormatted.Aggregate((item1, item2) => String.Format("{0}{2}{1}", item1, item2, newLineFormatted));
            }
            return String.Empty;
        }
    }
}
