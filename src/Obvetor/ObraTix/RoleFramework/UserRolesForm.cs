/*
 * Shows the user's roles in a grid and lets them switch roles on or off. The constructor copies
 * each role from Framework.RolesManager.UserRoles into a grid item and records which were active
 * at opening. The editor handler uses that record to lock those roles. The save handler sends the
 * ticked roles back to the roles manager and then rechecks open forms.
 */
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities.Roles;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obvetor.ObraTix.RoleFramework
{
  /// <summary>
  /// Formularz prezentujący listę dostępnych użytkownikowi ról aplikacji
  /// </summary>
  public partial class UserRolesForm : ObvetorForm
  {
    /// <summary>
    /// Filled once in the constructor and never changed afterwards, so the edit lock depends on the
    /// state at opening, not on later ticks.
    /// </summary>
    private List<String> activeRoleNames;
    private IRolesGridItemsCollection userRolesGridItems;

    #region konstruktor

    /// <summary>
    /// Konstruktor
    /// </summary>
    public UserRolesForm()
    {
      InitializeComponent();
      ToolBarCaption = "Zarządzanie rolami";
      ToolBarHint = "Zarządzanie rolami";
      ToolBarVisible = true;

      activeRoleNames = new List<string>();
      userRolesGridItems = new RolesGridItemsCollection();
      foreach (var userRole in Framework.RolesManager.UserRoles)
      {
        RolesGridItem rolesGridItem = new RolesGridItem(
                                          userRole.RoleID, userRole.RoleName, userRole.RoleDescription);
        rolesGridItem.IsActiveField = userRole.Active;
        rolesGridItem.IsDefaultActiveField = userRole.DefaultActive;
        // Every row comes from the user's own roles, so each is marked as held.
        rolesGridItem.IsInRoleField = true;

        userRolesGridItems.Add(rolesGridItem);
        if (userRole.Active)
        {
          activeRoleNames.Add(userRole.RoleName);
        }
      }

      gridControlRoles.DataSource = userRolesGridItems.InnerDataSource;
      
      SetColumnsAllowShowHide(gridView, false);
    }

    #endregion konstruktor

    #region obsługa formularza

    /// <summary>
    /// Właściwość FormTypeId wyłączona z obsługi zapisu stanu okna w momencie jego zamknięcia
    /// </summary>
    public override int FormType
    {
      get { return -16; }
    }

    #endregion obsługa formularza

    #region eventy

    /// <summary>
    /// Obsługa kliknięcia buttona Anuluj
    /// </summary>
    private void SimpleButtonClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Obsługa kliknięcia buttona Zapisz
    /// </summary>
    private void SimpleButtonSaveSettings_Click(object sender, EventArgs e)
    {
      var activeRoles = new List<Role>();
      // A null IsActiveField counts as inactive, so rows with true, null and false add one role.
      foreach (RolesGridItem item in userRolesGridItems)
      {
        if (item.IsActiveField.HasValue &&
            item.IsActiveField.Value)
        {
          activeRoles.Add(item.ApplicationRole);
        }
      }

      // Roles change before the permission check, so open forms are checked against the new set.
      Framework.RolesManager.ChangeActiveRoles(activeRoles);

      Framework.OpenWindowsManager.CheckAllFormsPermissions();

      this.Close();
    }

    #endregion eventy

    #region zdarzenia gridControl

    /// <summary>
    /// Obsługa zdarzenia ShowingEditor
    /// </summary>
    private void GridView_ShowingEditor(
      object sender, CancelEventArgs e)
    {
      GridView gridView = sender as GridView;
      // Absolute index 2 is the Aktywna column, the third one added to the view; index 0 below is
      // the role-name column.
      if (gridView.FocusedColumn.AbsoluteIndex == 2)
      {
        string roleName =
          gridView.GetRowCellValue(
            gridView.FocusedRowHandle,
            gridView.Columns[0]).ToString();
        if (activeRoleNames.Contains(roleName))
        {
          Boolean value = (Boolean)
            gridView.GetRowCellValue(
              gridView.FocusedRowHandle,
              gridView.FocusedColumn);
          // Cancelling only while the cell is true keeps a role that was active at opening from
          // being switched off; roles inactive at opening stay editable.
          e.Cancel = value;
        }
      }
    }

    #endregion zdarzenia gridControl

    private void GridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      if (e.Column == this.gridColumnType)
      {
        RolesGridItem item = e.Row as RolesGridItem;
        // A null default flag is shown as optional.
        if (item != null && item.IsDefaultActiveField.HasValue && item.IsDefaultActiveField.Value)
        {
          e.Value = "Domyślna";
        }
        else
        {
          e.Value = "Opcjonalna";
        }
      }
    }
  }
}
