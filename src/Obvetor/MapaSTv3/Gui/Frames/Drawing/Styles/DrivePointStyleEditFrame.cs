/*
 * Extends the direction point editor with a speed column and a nested stop point style. It calls
 * the base constructor that loads no style and adds its own row and button. Only then does it load
 * a default drive style, because its LoadStyle override reads the speed combo. Loading, reading
 * back and column refills each run the base step first and then handle the speed column.
 */
using System;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu punktu przejazdu: styl punktu kierunkowego, kolumna prędkości i styl
    /// punktu postoju.
    /// </summary>
    public class DrivePointStyleEditFrame : DirectionPointStyleEditFrame
    {
        private ComboBoxEdit cmbSpeedColumnName;

        public DrivePointStyleEditFrame()
            : base("Styl punktu przejazdu")
        {
            cmbSpeedColumnName = new ComboBoxEdit();
            GeoEditFrameLayout.AddRow(tblEditors, "Kolumna prędkości", cmbSpeedColumnName);
            GeoEditFrameLayout.AddButton(tblEditors, "Styl punktu postoju", BtnStopPointStyle_Click);
            Name = "DrivePointStyleEditFrame";

            LoadStyle(DriveDirectionPointStyleWrp.CreateStyle(Guid.NewGuid(), new DriveDirectionPointStyle { Name = "Nowy styl punktu przejazdu" }));
        }

        public override void LoadStyle(StyleWrp style)
        {
            base.LoadStyle(style);
            // Throws InvalidCastException when the style is a direction point style but not a
            // drive one.
            cmbSpeedColumnName.EditValue = ((DriveDirectionPointStyleWrp)style).SpeedColumnName;
        }

        public override StyleWrp GetStyle()
        {
            // base.GetStyle returns the wrapper that LoadStyle kept, so this cast holds for any
            // style loaded through this frame.
            DriveDirectionPointStyleWrp style = (DriveDirectionPointStyleWrp)base.GetStyle();
            style.SpeedColumnName = cmbSpeedColumnName.Text;
            return style;
        }

        protected override void OnFeatureSourceChanged(EventArgs args)
        {
            base.OnFeatureSourceChanged(args);
            GeoEditFrameLayout.FillColumnsCombo(cmbSpeedColumnName, FeatureSource);
        }

        private void BtnStopPointStyle_Click(object sender, EventArgs e)
        {
            DriveDirectionPointStyleWrp style = (DriveDirectionPointStyleWrp)EditedStyle;
            // As with the base buttons, a null dialog result keeps the current stop point style.
            style.StopPointStyle = GeoEditFrameLayout.EditStyle<PointStyleEditFrame, PointStyleWrp>(style.StopPointStyle) ?? style.StopPointStyle;
        }
    }
}
