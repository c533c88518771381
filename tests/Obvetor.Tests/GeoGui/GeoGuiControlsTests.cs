/*
 * Drives DevExpress-based editors with a small list of units. It covers a combo box and a bar
 * drop-down button bound through display and value members, a page-orientation gallery button, and
 * a group box whose check state enables its children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Gui.Controls.Editors;
using Xunit;

namespace Obvetor.Tests.GeoGui
{
    public class GeoGuiControlsTests
    {
        private class Unit
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Shared data: ids 7 and 9 are the value members, the names the display members.
        /// </summary>
        private static readonly List<Unit> Units = new List<Unit>
        {
            new Unit { Id = 7, Name = "JRG 1" },
            new Unit { Id = 9, Name = "JRG 2" },
        };

        [Fact]
        public void BoundComboBoxListsItsDataSourceAndReportsThePickedValue()
        {
            using (var form = new Form())
            {
                var edit = new BoundComboBoxEdit();
                form.Controls.Add(edit);
                edit.Properties.DisplayMember = "Name";
                edit.Properties.ValueMember = "Id";
                edit.Properties.DataSource = Units;
                // Shown before the inner ComboBox is inspected and its selection changed.
                form.Show();

                // The edit holds exactly one ComboBox, listing each unit's Name in order.
                var list = edit.Controls.OfType<ComboBox>().Single();
                Assert.Equal(new[] { "JRG 1", "JRG 2" }, list.Items.Cast<object>().Select(i => i.ToString()));

                list.SelectedIndex = 1;
                // Picking the second entry reports its Id, 9, not its name or index.
                Assert.Equal(9, edit.EditValue);

                // Setting the value the other way selects the matching unit and shows its name.
                edit.EditValue = 7;
                Assert.Equal("JRG 1", edit.Text);
                Assert.Equal(7, edit.EditValue);
            }
        }

        [Fact]
        public void BoundBarDropDownButtonPicksTheClickedItemAndStaysDown()
        {
            var button = new BoundBarDropDownButton { DisplayMember = "Name", ValueMember = "Id" };
            var bar = new PopupMenu();
            // The button sits in a menu's links before its data source is set.
            bar.ItemLinks.Add(button);
            button.DataSource = Units;
            // Binding selects the first unit, so the value starts at 7.
            Assert.Equal(7, button.EditValue);

            object clicked = null;
            button.DropDownMenuItemClick += (s, e) => clicked = e.Item.Tag;
            var menu = (PopupMenu)button.DropDownControl;
            // The drop-down menu holds one item per unit; clicking the second reports its Id in
            // Tag, takes it as the value and leaves the button pressed.
            menu.ItemLinks[1].Item.PerformClick(menu.ItemLinks[1]);

            Assert.Equal(9, clicked);
            Assert.Equal(9, button.EditValue);
            Assert.True(button.Down);
        }

        [Fact]
        public void PageOrientationButtonReportsTheCheckedItem()
        {
            var button = new BarPageOrientationButton();
            int changes = 0;
            button.SelectedOrientationChanged += (s, e) => changes++;
            var gallery = ((GalleryDropDown)button.DropDownControl).Gallery;

            // Checking the last gallery item selects horizontal and raises the change event
            // exactly once.
            gallery.SetItemCheck(gallery.GetAllItems().Last(), true);

            Assert.Equal(GeoPageOrientation.Horizontal, button.SelectedOrientation);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void CheckedGroupControlEnablesItsControlsWhenChecked()
        {
            var group = new CheckedGroupControl();
            var child = new TextBox();
            group.Controls.Add(child);
            // Unchecked by default, so a child added to the group is disabled.
            Assert.False(child.Enabled);

            group.Checked = true;
            Assert.True(child.Enabled);
        }
    }
}
