/*
 * Extends a DevExpress bar edit item so subscribers can follow the value while it is being typed,
 * not only after it is committed, and can receive keystrokes from the in-place editor. Assigning
 * Edit moves the editor subscriptions from the old repository item to the new one. Keystrokes are
 * forwarded as this item's own key events. Each non-null pending or committed value is stored in
 * CurrentEditValue, which raises CurrentEditValueChanged when it changes. Leaving the editor
 * refreshes the owning ribbon, if there is one.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class BarEditItemEx : BarEditItem
    {
        /// <summary>
        /// Holds the latest non-null value, whether it is still pending in the editor or already
        /// committed; clearing the editor to null leaves the old value here.
        /// </summary>
        private object currentEditValue;

        public BarEditItemEx()
            : base()
        {
        }

        public BarEditItemEx(BarManager barManager)
            : base(barManager)
        {
        }

        #region Events

        [System.ComponentModel.Category("Property Changed")]
        public event EventHandler CurrentEditValueChanged;

        [System.ComponentModel.Category("Key")]
        public event KeyEventHandler KeyDown;

        [System.ComponentModel.Category("Key")]
        public event KeyEventHandler KeyUp;

        [System.ComponentModel.Category("Key")]
        public event KeyPressEventHandler KeyPress;

        #endregion

        #region Properties

        /// <summary>
        /// Because this hides the base property with new, the re-subscription only happens when
        /// Edit is assigned through a BarEditItemEx reference; assigning it through a BarEditItem
        /// reference skips this setter.
        /// </summary>
        public new RepositoryItem Edit
        {
            set
            {
                // Assigning the same repository item again is skipped, so its handlers are never
                // attached twice.
                if (base.Edit != value)
                {
                    // Detaching from the outgoing repository item stops it from forwarding events
                    // to this bar item after it has been replaced.
                    if (base.Edit != null)
                    {
                        base.Edit.EditValueChanging -= Edit_EditValueChanging;                            
                        base.Edit.KeyDown -= Edit_KeyDown;
                        base.Edit.KeyUp -= Edit_KeyUp;
                        base.Edit.KeyPress -= Edit_KeyPress;
                        base.Edit.Leave -= Edit_Leave;
                    }

                    base.Edit = value;

                    if (base.Edit != null)
                    {
                        base.Edit.EditValueChanging += Edit_EditValueChanging;
                        base.Edit.KeyDown += Edit_KeyDown;
                        base.Edit.KeyUp += Edit_KeyUp;
                        base.Edit.KeyPress += Edit_KeyPress;
                        base.Edit.Leave += Edit_Leave;
                    }
                }
            }

            get { return base.Edit; }
        }

        public object CurrentEditValue
        {
            get { return currentEditValue; }

            protected set
            {
                // Values are compared by reference, so a newly boxed number equal to the stored
                // one still counts as a change and raises the event.
                if (currentEditValue != value)
                {
                    currentEditValue = value;
                    OnCurrentEditValueChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Protected methods

        protected virtual void OnCurrentEditValueChanged(EventArgs args)
        {
            if (CurrentEditValueChanged != null)
                CurrentEditValueChanged(this, args);
        }

        /// <summary>
        /// CurrentEditValue is updated before the base notification runs, so handlers of either
        /// event see the same value.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            if (EditValue != null && EditValue != currentEditValue)
                CurrentEditValue = EditValue;

            base.OnEditValueChanged();
        }

        protected virtual void OnKeyDown(KeyEventArgs args)
        {
            if (KeyDown != null)
                KeyDown(this, args);
        }

        protected virtual void OnKeyUp(KeyEventArgs args)
        {
            if (KeyUp != null)
                KeyUp(this, args);
        }

        protected virtual void OnKeyPress(KeyPressEventArgs args)
        {
            if (KeyPress != null)
                KeyPress(this, args);
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// Runs on every pending change before the value is committed, which lets CurrentEditValue
        /// follow typing.
        /// </summary>
        private void Edit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
                CurrentEditValue = e.NewValue;
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void Edit_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void Edit_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        /// <summary>
        /// Redraws the ribbon once focus leaves the editor.
        /// </summary>
        private void Edit_Leave(object sender, EventArgs e)
        {
            if (Ribbon != null)
                Ribbon.Refresh();
        }

        #endregion
    }
}
