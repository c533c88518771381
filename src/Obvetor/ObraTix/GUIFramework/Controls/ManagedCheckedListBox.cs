/*
 * Wraps a DevExpress checked list box with buttons that check all items, uncheck all items or
 * invert the checks. Initialize fills the list from a dictionary with every item checked. The
 * three bulk methods set inMassStateChange while they loop, which lets them past the ItemChecking
 * handler. That handler otherwise stops the user from unchecking the last checked item when
 * AllowDeselectAll is false. Each bulk method raises its own event when it finishes, and single
 * item check changes are passed on through ItemCheck.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
  public partial class ManagedCheckedListBox : XtraUserControl
  {
    private IDictionary<long, string> listData;
    /// <summary>
    /// Defaults to true, matching the designer, where the deselect button starts visible and no
    /// last-item guard applies.
    /// </summary>
    private bool allowDeselectAll = true;
    private bool inMassStateChange;

    public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
    public event EventHandler AllItemsSelected;
    public event EventHandler AllItemsDeselected;
    public event EventHandler SelectionInverted;

    #region Interfejs publiczny

    public ManagedCheckedListBox()
    {
      InitializeComponent();
      checkedListBoxControl.ItemCheck += CheckedListBoxControl_ItemCheck;
      checkedListBoxControl.ItemChecking += CheckedListBoxControl_ItemChecking;
    }

    /// <summary>
    /// The setter also shows or hides the deselect button, so the button's visibility follows the
    /// flag.
    /// </summary>
    public bool AllowDeselectAll
    {
      get
      {
        return allowDeselectAll;
      }
      set
      {
        allowDeselectAll = value;
        simpleButtonDeselectAll.Visible = value;
      }
    }

    /// <summary>
    /// Setting this to true from outside also turns off the last-item guard in ItemChecking until
    /// it is set back to false.
    /// </summary>
    public bool InMassStateChange
    {
      get
      {
        return inMassStateChange;
      }
      set
      {
        inMassStateChange = value;
      }
    }

    public DevExpress.XtraEditors.BaseCheckedListBoxControl.CheckedItemCollection CheckedItems
    {
      get
      {
        return checkedListBoxControl.CheckedItems;
      }
    }

    public DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection Items
    {
      get
      {
        return checkedListBoxControl.Items;
      }
    }

    /// <summary>
    /// Null leaves the current items untouched. Otherwise every item is replaced in dictionary
    /// order, with the key as the item value and the text as its description, each one checked and
    /// enabled.
    /// </summary>
    public void Initialize(IDictionary<long, string> listData)
    {
      this.listData = listData;
      if (this.listData != null)
      {
        checkedListBoxControl.Items.Clear();
        foreach (KeyValuePair<long, string> kvp in this.listData)
          checkedListBoxControl.Items.Add(kvp.Key, kvp.Value, CheckState.Checked, true);
      }
    }

    public object GetItem(int index)
    {
      return checkedListBoxControl.GetItem(index);
    }

    public void SetItemChecked(int index, bool state)
    {
      checkedListBoxControl.SetItemChecked(index, state);
    }

    public void CheckAll()
    {
      checkedListBoxControl.BeginUpdate();
      inMassStateChange = true;
      try
      {
        // The loop runs until GetItem yields null, which is taken as the end of the list. With
        // three items it sets indices 0 to 2 and stops at 3.
        for (int i = 0; checkedListBoxControl.GetItem(i) != null; i++)
        {
          checkedListBoxControl.SetItemCheckState(i, CheckState.Checked);
        }
      }
      finally
      {
        // Done in finally so the update is ended and the flag is cleared even if setting a state
        // throws. The event is still raised in that case.
        checkedListBoxControl.EndUpdate();
        inMassStateChange = false;
        if (AllItemsSelected != null)
        {
          AllItemsSelected.Invoke(this, EventArgs.Empty);
        }
      }
    }

    public void UncheckAll()
    {
      // A refused request shows an error and returns before the loop, so AllItemsDeselected is not
      // raised.
      if (!allowDeselectAll)
      {
        XtraMessageBox.Show("Nie można odznaczyć wszystkich elementów!", ParentForm.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      checkedListBoxControl.BeginUpdate();
      inMassStateChange = true;
      try
      {
        for (int i = 0; checkedListBoxControl.GetItem(i) != null; i++)
        {
          checkedListBoxControl.SetItemCheckState(i, CheckState.Unchecked);
        }

      }
      finally
      {
        checkedListBoxControl.EndUpdate();
        inMassStateChange = false;
        if (AllItemsDeselected != null)
        {
          AllItemsDeselected.Invoke(this, EventArgs.Empty);
        }
      }
    }

    public void InverseSelection()
    {
      // Inverting when every item is checked would leave none checked. For example, 4 of 4 checked
      // is refused, while 3 of 4 checked leaves 1 checked. An empty list also matches, since 0
      // equals 0.
      if (!allowDeselectAll && checkedListBoxControl.CheckedItems.Count == checkedListBoxControl.Items.Count)
      {
        XtraMessageBox.Show("Nie można odznaczyć wszystkich elementów!", ParentForm.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      checkedListBoxControl.BeginUpdate();
      inMassStateChange = true;
      try
      {
        for (int i = 0; checkedListBoxControl.GetItem(i) != null; i++)
        {
          checkedListBoxControl.SetItemCheckState(i, checkedListBoxControl.GetItemChecked(i)
            ? CheckState.Unchecked : CheckState.Checked);
        }

      }
      finally
      {
        checkedListBoxControl.EndUpdate();
        inMassStateChange = false;
        if (SelectionInverted != null)
        {
          SelectionInverted.Invoke(this, EventArgs.Empty);
        }
      }
    }

    #endregion

    #region Zdarzenia wewnętrzne

    /// <summary>
    /// Forwards the inner control's sender, not this control.
    /// </summary>
    void CheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      if (ItemCheck != null)
      {
        ItemCheck(sender, e);
      }
    }

    void CheckedListBoxControl_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
    {
      // Cancels only when the single checked item goes from Checked to Unchecked, AllowDeselectAll
      // is false and no bulk change is running.
      if (checkedListBoxControl.CheckedItems.Count == 1 && e.OldValue == CheckState.Checked
        && e.NewValue == CheckState.Unchecked && !allowDeselectAll && !inMassStateChange)
      {
        XtraMessageBox.Show("Przynajmniej jedna pozycja musi być zaznaczona!", ParentForm.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
      }
    }

    #endregion

    #region Zdarzenia interfejsu użytkownika

    /// <summary>
    /// Buttons call the public methods, so clicks pass through the same guards and raise the same
    /// events.
    /// </summary>
    private void SimpleButtonSelectAll_Click(object sender, EventArgs e)
    {
      CheckAll();
    }

    private void SimpleButtonDeselectAll_Click(object sender, EventArgs e)
    {
      UncheckAll();
    }

    private void SimpleButtonInvertSelection_Click(object sender, EventArgs e)
    {
      InverseSelection();
    }

    #endregion

  }
}
