/*
 * Tests filters that build SQL conditions. An incident filter joins its enabled sections and its
 * id list with AND, and on Firebird writes each id as an id/id_prod pair. In Identifiers mode only
 * the ids remain. A deep clone gets its own section lists, and a SisFilter's sections come back
 * after being written to XML and read again.
 */
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapFilterTests
    {
        [Fact]
        public void IncFilter_JoinsSectionAndIdConditionsAndSplitsFirebirdIds()
        {
            var filter = new IncFilter();
            // Each section condition needs its field set, its ids chosen and its enabled flag on.
            filter.IncSection.TypeField.Set("inc.incident_type");
            filter.IncSection.TypeIds.AddRange(new long[] { 3, 7 });
            filter.IncSection.TypeFilterEnabled = true;
            // The OU field and the filter's IdField take two column names, which the Firebird
            // condition uses as id and id_prod.
            filter.OuSection.IdField.Set("ou.id", "ou.id_prod");
            // OU id 7000002 is given state 3. The expected condition joins it through jedn_parent
            // as id 7 and id_prod 2, just as filter id 12000005 becomes id 12 and id_prod 5.
            filter.OuSection.IdsState[7000002] = 3;
            filter.OuSection.IdsStateFilterEnabled = true;
            filter.IdField.Set("inc.id", "inc.id_prod");
            filter.Ids.Add(12000005);

            Assert.Equal("(inc.incident_type = 3 OR inc.incident_type = 7) AND "
                + "(EXISTS(SELECT 1 FROM jedn_parent ou_parent WHERE ((ou_parent.id = 7 AND ou_parent.id_prod = 2)) AND ou.id = ou_parent.id AND ou.id_prod = ou_parent.id_prod)) AND "
                + "((inc.id = 12 AND inc.id_prod = 5))", filter.GetSqlCondition(DbProviderKind.Firebird));

            // Outside the Filter mode only the ids restrict the query.
            filter.Mode = SwdFilterMode.Identifiers;
            Assert.Equal("((inc.id = 12 AND inc.id_prod = 5))", filter.GetSqlCondition(DbProviderKind.Firebird));
        }

        [Fact]
        public void IncFilter_CloneTakesItsOwnSectionEditsAndLeavesTheOriginal()
        {
            var filter = new IncFilter();
            filter.IncSection.SubtypeField.Set("inc.incident_subtype");
            filter.IncSection.SubtypeIds.Add(4);
            filter.IncSection.SubtypeFilterEnabled = true;

            // The copy's subtype list is changed after cloning, and the original keeps only 4, so
            // the two filters share no list.
            var copy = (IncFilter)filter.CloneDeep();
            copy.IncSection.SubtypeIds.Add(9);

            Assert.Equal("(inc.incident_subtype = 4 OR inc.incident_subtype = 9)", copy.GetSqlCondition(DbProviderKind.Firebird));
            Assert.Equal("(inc.incident_subtype = 4)", filter.GetSqlCondition(DbProviderKind.Firebird));
        }

        [Fact]
        public void SisFilter_SectionsComeBackFromTheirXml()
        {
            var filter = new SisFilter();
            filter.SisSection.CategoryField.Set("sis.bsis_cat_id");
            filter.SisSection.CategoryIds.Add(41);
            filter.SisSection.CategoryFilterEnabled = true;
            filter.SisSection.PositionSource = SisPositionSource.GPS;
            filter.SisSection.OtherSisEnabled = true;
            filter.GeneralSection.MaxRows = 50;
            var element = new XElement("filter");
            filter.WriteXml(element);

            var read = new SisFilter();
            // The category field is set on the new filter before reading, and the read condition
            // uses it with category 41 from the XML.
            read.SisSection.CategoryField.Set("sis.bsis_cat_id");
            read.ReadXml(XElement.Parse(element.ToString()));

            Assert.Equal("(sis.bsis_cat_id = 41)", read.GetSqlCondition(DbProviderKind.Oracle));
            Assert.Equal(SisPositionSource.GPS, read.SisSection.PositionSource);
            Assert.True(read.SisSection.OtherSisEnabled);
            // ChildSisEnabled was never set and so stays false after reading.
            Assert.False(read.SisSection.ChildSisEnabled);
            Assert.Equal(50, read.GeneralSection.MaxRows);
        }
    }
}
