/*
 * Loads a point style into its edit frame, changes the name, symbol and size through the frame's
 * own DevExpress editors found by walking its control tree, then expects GetStyle to return a
 * point style that carries the edited values and a sample image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The styles manager's point style edit frame (run under Xvfb).</summary>
    public class StyleEditFramesTests
    {
        [Fact]
        public void PointStyleEditFrame_GivesBackTheLoadedStyleWithTheEditedNameAndSymbol()
        {
            var style = PointStyleWrp.CreateStyle(Guid.NewGuid(), "Hydranty", PointSymbolType.Circle, 8, GeoColor.StandardColors.Red);
            using (var frame = new PointStyleEditFrame())
            {
                frame.LoadStyle(style);
                var controls = AllControls(frame).ToList();
                // The name box is picked by the text LoadStyle put into it, so loading must come
                // first; Single throws if no text edit, or more than one, shows that name.
                controls.OfType<TextEdit>().Single(item => item.Text == "Hydranty").Text = "Hydranty DN80";
                controls.OfType<ImageComboBoxEdit>().Single().EditValue = PointSymbolType.Square;
                controls.OfType<SpinEdit>().Single().Value = 12;

                var edited = (PointStyleWrp)frame.GetStyle();

                Assert.Equal("Hydranty DN80", edited.Name);
                Assert.Equal(PointSymbolType.Square, edited.SymbolType);
                Assert.Equal(12f, ((PointStyle)edited).SymbolSize);
                Assert.NotNull(edited.SampleImage);
            }
        }

        /// <summary>
        /// Walks depth-first, yielding each parent before its children, so editors nested in panels
        /// or groups are found too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                    yield return descendant;
            }
        }
    }
}
