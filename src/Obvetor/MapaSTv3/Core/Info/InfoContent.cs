/*
 * Top of the info tree: it holds sections and builds a single formatted document from them.
 * Sections are kept only if the formatter lists their info kind. They are grouped by kind in
 * enum-value order, then by section name in first-seen order. Each kind and each name gets a
 * header element, followed by the text of every section in the group. The assembled text goes to
 * FormatContent together with the content appearance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Info.Formatter;

namespace Obvetor.MapaSTv3.Core.Info
{
    public class InfoContent : IInfoFormattable
    {
        #region Pola
        private List<InfoSection> sections = new List<InfoSection>();
        /// <summary>
        /// Each of the three fields gets its own fresh default appearance.
        /// </summary>
        private InfoAppearance sectionHeaderAppearance = InfoAppearance.Default;
        private InfoAppearance subSectionHeaderAppearance = InfoAppearance.Default;
        private InfoAppearance appearance = InfoAppearance.Default;
        #endregion Pola

        #region Konstruktory

        public InfoContent() { }
        public InfoContent(IEnumerable<InfoSection> sections) : this(sections, null) { }
        /// <summary>
        /// AddRange throws ArgumentNullException when sections is null. The sections are copied
        /// into this instance's own list.
        /// </summary>
        public InfoContent(IEnumerable<InfoSection> sections, InfoAppearance appearance)
        {
            this.sections.AddRange(sections);
            this.appearance = appearance;
        }
        #endregion Konstruktory

        #region Właściwości

        public List<InfoSection> Sections { get { return sections; } }
        /// <summary>
        /// The property names differ from the fields: InfoKindHeaderAppearance styles the per-kind
        /// headers, and SectionNameAppearance styles the per-name headers.
        /// </summary>
        public InfoAppearance InfoKindHeaderAppearance { get { return sectionHeaderAppearance; } set { sectionHeaderAppearance = value; } }
        public InfoAppearance SectionNameAppearance { get { return subSectionHeaderAppearance; } set { subSectionHeaderAppearance = value; } }
        public InfoAppearance Appearance { get { return appearance; } set { appearance = value; } }

        #endregion Właściwości

        #region Metody
        public virtual string GetFormattedText(IInfoFormatter formatter)
        {
            // The new-line markup is computed once and reused for every separator below.
            string newLineFormatted = InfoElement.NewLine.GetFormattedText(formatter);
            StringBuilder sb = new StringBuilder();
            // An empty InfoKindsVisible list filters out every section, leaving only the wrapper
            // from FormatContent.
            var filteredSectionsByInfoKind = from section in sections
                                             where section.InfoKind.IsOneOf(formatter.InfoKindsVisible.Cast<Enum>())
                                             group section by section.InfoKind into g
                                             select new { InfoKind = g.Key, Sections = g };
            // Kinds are ordered by their enum value, not by their position in InfoKindsVisible.
            var orderedFilteredSectionsByInfoKind = from item in filteredSectionsByInfoKind
                                                    orderby item.InfoKind
                                                    select item;

            foreach (var g in orderedFilteredSectionsByInfoKind)
            {
                string sectionHeaderFormatted = new InfoElement(g.InfoKind.ToName(), sectionHeaderAppearance).GetFormattedText(formatter);
                // Every header and every section text is followed by two new lines. In HTML that
                // is, for example, header<br /><br />.
                sb.Append(String.Format("{0}{1}{1}", sectionHeaderFormatted, newLineFormatted));

                // GroupBy keeps the order in which names first appear, so sections sharing a name
                // end up under one header even if they were not adjacent.
                var filteredSectionsBySectionName = from section in g.Sections
                                                    group section by section.Name into g2
                                                    select new { SectionName = g2.Key, Sections = g2 };
                foreach (var g2 in filteredSectionsBySectionName)
                {
                    string subSectionHeaderFormatted = new InfoElement(g2.SectionName.ToString(), subSectionHeaderAppearance).GetFormattedText(formatter);
                    sb.Append(String.Format("{0}{1}{1}", subSectionHeaderFormatted, newLineFormatted));

                    foreach (var g3 in g2.Sections)
                    {
                        string sectionContentFormatted = g3.GetFormattedText(formatter);
                        // The two new lines are added even when a section returns empty text, so
                        // an empty section still leaves blank lines.
                        sb.Append(String.Format("{0}{1}{1}", sectionContentFormatted, newLineFormatted));
                    }
                }
            }
            string content = sb.ToString();
            return formatter.FormatContent(content, appearance);
        }

        #endregion Metody
    }
}
