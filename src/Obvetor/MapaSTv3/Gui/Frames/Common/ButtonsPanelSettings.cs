/*
 * Places buttons in the second panel of a split panel control as they are added to a list, and
 * shows or hides that panel. The constructor subscribes to the list's change event, so adding to
 * Buttons lays the button out at once, and Visible switches between both panels and Panel1 alone.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Gui.Controls.Editors;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    public class ButtonsPanelSettings
        : Component
    {
        private SplitPanelControl splitPanel;
        private GeoList<BaseButton> buttons;

        public ButtonsPanelSettings(SplitPanelControl splitPanel)
        {
            this.splitPanel = splitPanel;
            this.buttons = new GeoList<BaseButton>();
            this.buttons.ListChanged += Buttons_ListChanged;
        }

        [Category("Settings")]
        [DefaultValue(true)]
        public bool Visible
        {
            get { return splitPanel.PanelVisibility == SplitPanelVisibility.Both; }
            // Hiding leaves only Panel1 shown, and the getter reads false for any visibility other
            // than Both.
            set { splitPanel.PanelVisibility = value ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GeoList<BaseButton> Buttons
        {
            get { return buttons; }
        }

        private void Buttons_ListChanged(object sender, GeoListChangedEventArgs<BaseButton> args)
        {
            switch (args.Action)
            {
                // Only additions are handled; other list actions leave the panel unchanged.
                case Geo.Common.Collections.GeoListAction.Add:

                    LabelControl lab = new LabelControl();
                    splitPanel.Panel2.Controls.Add(lab);
                    lab.AutoSizeMode = LabelAutoSizeMode.None;
                    lab.Dock = DockStyle.Right;
                    lab.Name = "lab" + buttons.Count.ToString();
                    lab.Size = new System.Drawing.Size(5, 22);
                    // A right-docked control brought to the front docks after earlier ones and so
                    // sits to their left, which puts each spacer and then its button left of
                    // previous buttons.
                    lab.BringToFront();

                    // Only the first item of the event is placed.
                    BaseButton btn = args.Items.First();
                    splitPanel.Panel2.Controls.Add(btn);
                    btn.Dock = DockStyle.Right;
                    btn.Name = "btn" + buttons.Count.ToString();
                    btn.Size = new System.Drawing.Size(75, 22);
                    btn.BringToFront();
                    // Later buttons get lower values, e.g. a count of 1 gives 97 and 2 gives 96,
                    // so tabbing runs left to right.
                    btn.TabIndex = 98 - buttons.Count;

                    break;
            }
        }
    }
}
