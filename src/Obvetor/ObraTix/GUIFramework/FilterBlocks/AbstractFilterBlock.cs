/*
 * Base for search-filter user controls. When loaded, it colours the group and tab captions above
 * it and hooks one shared change handler onto each CheckEdit, TextEdit, ComboBoxEdit and
 * BoundComboBox that GetChildComponents returns. After that, each change re-runs the caption
 * marking from the edited control upward. It also tints the edited control PeachPuff when it holds
 * a value, or resets its appearance when it is empty. A group or tab counts as active only through
 * IsFilterActive on its ISimpleFilterComponent children, and GetIgnoredControls lets a subclass
 * exclude controls from both steps.
 */
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Filters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Apstraktna stvar za pretrage. implementira opcije pretrage nekog od objekata
    /// ali se te promenljive moraju prebaciti u objekat u nekom od obicnih form-ova u kojim 
    /// se konkretna stvar koristi.
    /// </summary>
    public class AbstractFilterBlock : DevExpress.XtraEditors.XtraUserControl, ISimpleFilterComponent
    {
        public AbstractFilterBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base value is false, so a group or tab is highlighted only when some
        /// ISimpleFilterComponent inside it overrides this to return true.
        /// </summary>
        public virtual bool IsFilterActive
        {
            get { return false; }
        }

        public static void MarkGroupsAndTabs(Control filterControl)
        {
            // With an empty ignored list, the upward walk stops at the first XtraTabPage ancestor.
            MarkGroupsAndTabs(filterControl, new List<Control>());
            
        }
        public static void MarkGroupsAndTabs(Control filterControl, List<Control> ignoredControlsList)
        {
            Control parent;
            // The walk starts at the parent, so the given control itself is never recoloured, only
            // the containers around it.
            for (parent = filterControl.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is GroupControl)
                {
                    // An active group gets a red, bold caption; otherwise Reset restores the
                    // default appearance, so clearing the last active filter removes the mark.
                    if ((parent as GroupControl).GetChildComponents<ISimpleFilterComponent>().Any(c => (c as ISimpleFilterComponent).IsFilterActive))
                    {
                        (parent as GroupControl).AppearanceCaption.ForeColor = System.Drawing.Color.Red;
                        (parent as GroupControl).AppearanceCaption.Font = new System.Drawing.Font(((parent as GroupControl).AppearanceCaption.Font), System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        (parent as GroupControl).AppearanceCaption.Reset();
                    }
                }
                else if (parent is XtraTabPage)
                {
                    if ((parent as XtraTabPage).GetChildComponents<ISimpleFilterComponent>().Any(c => (c as ISimpleFilterComponent).IsFilterActive))
                    {
                        (parent as XtraTabPage).Appearance.Header.ForeColor = System.Drawing.Color.Red;
                        (parent as XtraTabPage).Appearance.Header.Font = new System.Drawing.Font(((parent as XtraTabPage).Appearance.Header.Font), System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        (parent as XtraTabPage).Appearance.Header.Reset();
                    }
                    
                    // The walk ends at the first tab page that is not in the ignored list, and
                    // continues outward past one that is. For example, with an empty list, a group
                    // inside tab A inside tab B updates the group and A but never B.
                    if (!ignoredControlsList.Contains(parent))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing here; subclasses override it to reset their own inputs.
        /// </summary>
        public virtual void Clear()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so nothing is excluded unless a subclass
        /// overrides it.
        /// </summary>
        public virtual List<Control> GetIgnoredControls()
        {
            return new List<Control>();
        }

        protected virtual void AbstractFilterBlock_FilterChanged(object sender, EventArgs e)
        {
            // Senders that are not Controls, and ignored controls, are skipped entirely: they get
            // neither caption marking nor a tint.
            if (sender is Control && !GetIgnoredControls().Contains(sender as Control))
            {
                MarkGroupsAndTabs(sender as Control, GetIgnoredControls());
                // This is tested before the ComboBoxEdit branch, so a BoundComboBox never reaches
                // that branch. A null EditValue, or one whose string is empty, counts as no value.
                if (sender is BoundComboBox)
                {
                    if ((sender as BoundComboBox).EditValue == null ||
                        string.IsNullOrEmpty((sender as BoundComboBox).EditValue.ToString()))
                    {
                        (sender as BoundComboBox).Properties.Appearance.Reset();
                    }
                    else
                    {
                        (sender as BoundComboBox).Properties.Appearance.BackColor = System.Drawing.Color.PeachPuff;
                    }
                }
                else
                {
                    if (sender is DevExpress.XtraEditors.ComboBoxEdit)
                    {
                        if ((sender as DevExpress.XtraEditors.ComboBoxEdit).EditValue == null ||
                            string.IsNullOrEmpty((sender as DevExpress.XtraEditors.ComboBoxEdit).EditValue.ToString()))
                        {
                            (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Appearance.Reset();
                        }
                        else
                        {
                            (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Appearance.BackColor = System.Drawing.Color.PeachPuff;
                        }
                    }
                    else
                    {
                        // This is an exact type match, so TextEdit subclasses fall through with no
                        // tint, although the caption marking above has already run. CheckEdit
                        // senders likewise get only the marking.
                        if (sender.GetType().Equals(typeof(DevExpress.XtraEditors.TextEdit)))
                        {
                            // The editor counts as empty when its text is empty or, for masked
                            // editors, when the text equals either of two literal strings or the
                            // MaskBox.EditText is empty.
                            if (string.IsNullOrEmpty((sender as DevExpress.XtraEditors.TextEdit).Text)
                                            ||
                                            ((sender as DevExpress.XtraEditors.TextEdit).Properties.Mask.MaskType !=
                                            DevExpress.XtraEditors.Mask.MaskType.None &&
                                            ((sender as DevExpress.XtraEditors.TextEdit).Text.Equals("0000000-0000")
                                                ||
                                                (sender as DevExpress.XtraEditors.TextEdit).Text.Equals("__ ___-__")
                                                ||
                                                ((sender as DevExpress.XtraEditors.TextEdit).MaskBox != null &&
                                                string.IsNullOrEmpty((sender as DevExpress.XtraEditors.TextEdit).MaskBox.EditText)
                                            ))))
                            {
                                (sender as DevExpress.XtraEditors.TextEdit).Properties.Appearance.Reset();
                            }
                            else
                            {
                                (sender as DevExpress.XtraEditors.TextEdit).Properties.Appearance.BackColor = System.Drawing.Color.PeachPuff;
                            }
                        }
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AbstractFilterBlock
            // 
            this.Name = "AbstractFilterBlock";
            this.Load += new System.EventHandler(this.AbstractFilterBlock_Load);
            this.ResumeLayout(false);
        }

        private void AbstractFilterBlock_Load(object sender, EventArgs e)
        {
            // Sets the initial caption marks before any change event, starting from this control's
            // parent.
            MarkGroupsAndTabs(this, GetIgnoredControls());
            // Handlers are attached only on Load, so children added later are not hooked, and a
            // control returned by several of these queries gets a subscription from each one.
            foreach (var ctl in this.GetChildComponents<CheckEdit>())
            {
                (ctl as CheckEdit).CheckedChanged += new EventHandler(AbstractFilterBlock_FilterChanged);
            }
            foreach (var ctl in this.GetChildComponents<TextEdit>())
            {
                (ctl as TextEdit).TextChanged += new EventHandler(AbstractFilterBlock_FilterChanged);
            }
            foreach (var ctl in this.GetChildComponents<ComboBoxEdit>())
            {
                (ctl as ComboBoxEdit).EditValueChanged += new EventHandler(AbstractFilterBlock_FilterChanged);
            }
            foreach (var ctl in this.GetChildComponents<BoundComboBox>())
            {
                (ctl as BoundComboBox).EditValueChanged += new EventHandler(AbstractFilterBlock_FilterChanged);
            }
        }
    }
}
