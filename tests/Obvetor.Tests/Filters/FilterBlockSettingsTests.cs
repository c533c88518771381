/*
 * Unit tests for how filter blocks save and restore their settings and for the filters they build.
 * A checked-list block is loaded from plain rows, its checked keys are saved through XmlSerializer
 * and restored into a new block. A tree-mode block is checked for reusing its cell font across
 * repaints. A date block and a date-range block are checked for how they handle a one-day range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using Xunit;

namespace Obvetor.Tests.Filters
{
    public class FilterBlockSettingsTests
    {
        public class Row
        {
            public long Id { get; set; }
            public string Name { get; set; }
        }

        public class TreeRow
        {
            public long Id { get; set; }
            public long ParentId { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Each call builds an identical block, so saved state can be restored into a second one.
        /// Keys 10, 20 and 30 come from Id, Name is the display text, and IdName is the column the
        /// filter names.
        /// </summary>
        static CheckedListFilterBlock Block()
        {
            CheckedListFilterBlock block = new CheckedListFilterBlock();
            block.IdName = "STATUS_ID";
            block.LoadData(new List<Row> { new Row { Id = 10, Name = "a" }, new Row { Id = 20, Name = "b" }, new Row { Id = 30, Name = "c" } }, "Id", "Name", false);
            return block;
        }

        [Fact]
        public void CheckedList_SettingsSavedAsXmlRestoreTheCheckedValuesAndTheirFilter()
        {
            CheckedListFilterBlock block = Block();
            block.FindNodeByKeyID(20L).Checked = true;
            block.FindNodeByKeyID(30L).Checked = true;

            // Saved as the custom state objects save it: XML of the settings class.
            XmlSerializer xml = new XmlSerializer(typeof(CheckedListFilterBlock.CheckedListFilterBlockSettings));
            StringWriter saved = new StringWriter();
            xml.Serialize(saved, block.GetUpdatedSettings());

            CheckedListFilterBlock restored = Block();
            // The round trip goes through XML text, so only what the settings class serializes
            // survives.
            restored.RestoreComponent((CheckedListFilterBlock.CheckedListFilterBlockSettings)xml.Deserialize(new StringReader(saved.ToString())));

            Assert.False(restored.FindNodeByKeyID(10L).Checked);
            Assert.True(restored.FindNodeByKeyID(20L).Checked);
            Assert.True(restored.FindNodeByKeyID(30L).Checked);
            Assert.True(restored.IsFilterActive);
            // The where text must name the prefixed column and key 20; the absence of "10" shows
            // the unchecked key stayed out.
            string where = restored.GetFilter("s.").WhereCluase;
            Assert.Contains("s.STATUS_ID", where);
            Assert.Contains("20", where);
            Assert.DoesNotContain("10", where);
        }

        [Fact]
        public void CheckedList_RepaintedCellKeepsTheFontItWasGivenInsteadOfANewOne()
        {
            // A tree in two-state mode styles each cell's font; every repaint asks again.
            CheckedListFilterBlock block = new CheckedListFilterBlock();
            // This overload takes a parent member, so the block builds a tree in which row 2 is
            // the child of row 1.
            block.LoadData(new List<TreeRow> { new TreeRow { Id = 1, Name = "a" }, new TreeRow { Id = 2, ParentId = 1, Name = "b" } }, "Id", "Name", "ParentId", false);
            DevExpress.XtraTreeList.Nodes.TreeListNode node = block.FindNodeByKeyID(1L);
            System.Drawing.Font first = block.FilterTree.GetNodeCellStyle(node, block.FilterTree.Columns[0]).Font;

            // Getting the same instance on the second request shows the style reuses its font
            // instead of creating one on each paint.
            Assert.Same(first, block.FilterTree.GetNodeCellStyle(node, block.FilterTree.Columns[0]).Font);
        }

        [Fact]
        public void Date_SavedDayRangeComesBackAsDayWhenOnlyDatesAreShown()
        {
            DateFilterBlock block = new DateFilterBlock();
            block.ShowOnlyDate = true;
            block.Clear();

            DateFilterBlock.DateFilterBlockSettings saved = new DateFilterBlock.DateFilterBlockSettings();
            saved.ComboDateTypeSelected = (int)DateType.Current;
            saved.ComboDateRangeSelected = (int)DateRange.Day;
            // The settings are restored with Current and Day; with ShowOnlyDate on, the block must
            // still report Day back.
            block.RestoreComponent(saved);

            DateFilterBlock.DateFilterBlockSettings restored = (DateFilterBlock.DateFilterBlockSettings)block.GetUpdatedSettings();
            Assert.Equal((int)DateRange.Day, restored.ComboDateRangeSelected);
        }

        [Fact]
        public void DateRange_DayRangeEndsAtTheLastMillisecondOfTheDay()
        {
            DateRangeFilterBlock block = new DateRangeFilterBlock();
            block.FilterType = DateRangeFilterBlock.EnumFilterType.Day;

            // The first parameter is the lower bound and the second the upper one. For a day, the
            // upper bound is the start plus one day minus one millisecond, so a start at
            // 00:00:00.000 ends at 23:59:59.999.
            List<FilterParameter> bounds = block.GetFilterWithParams("x.").GetParametersList();
            DateTime from = (DateTime)bounds[0].ParamValue;
            Assert.Equal(from.AddDays(1).AddMilliseconds(-1), (DateTime)bounds[1].ParamValue);
        }
    }
}
