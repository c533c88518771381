/*
 * Tracks the application's open child windows and places the main window as a screen-edge bar,
 * using DevExpress bars and menus. Each form passed to AddForm gets a hidden check button on an
 * optional toolbar and an entry in an optional menu. Clicking that button or entry restores and
 * focuses the form, and RemoveForm takes both links away again. SetUpManager must run before the
 * docking methods, because it creates the five check items that the PlaceMainForm methods click.
 * CreateForm checks permissions for a form type code, then reuses an open form when the type's
 * multiplicity limit is reached, or builds a new form by reflection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WinShellLib;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Extensions;
using Obvetor.XACCv3;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// The type parameter is used only as a source of metadata: ObvetorExtensions looks up each
    /// form type code's description, form class and multiplicity through it, and CreateForm(Type)
    /// reads its constant fields by reflection.
    /// </summary>
    public class OpenWindowsManager<FormTypesConsts>: IOpenWindowsManager
        where FormTypesConsts : ObvetorFormType
    {
        #region ToolBarItem
        
        /// <summary>
        /// Ties one managed form to its check button and to the two links that button gets, one on
        /// the toolbar and one in the menu. RemoveForm needs those links to remove the button from
        /// each place.
        /// </summary>
        private class ToolBarItem
        {
            private ObvetorForm form;
            private BarCheckItem button;
            /// <summary>
            /// Stays null when no toolbar was given to SetUpManager, and is passed to RemoveLink
            /// only when openWindowsBar is not null.
            /// </summary>
            private BarItemLink buttonBarLink;
            private BarItemLink buttonMenuLink;

            public ObvetorForm Form
            {
                get { return form; }
                set { form = value; }
            }
            public BarCheckItem Button
            {
                get { return button; }
                set { button = value; }
            }
            public BarItemLink ButtonBarLink
            {
                get { return buttonBarLink; }
                set { buttonBarLink = value; }
            }
            public BarItemLink ButtonMenuLink
            {
                get { return buttonMenuLink; }
                set { buttonMenuLink = value; }
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// The toolbar and the menu both stay null until SetUpManager runs. Every method that
        /// touches them checks for null first, so the manager can track forms without either one.
        /// </summary>
        Bar openWindowsBar = null;
        BarSubItem openWindowsMenu = null;
        /// <summary>
        /// Used as the bar thickness when the main window is docked from the floating state.
        /// Docking from another edge keeps the window's current size instead; see
        /// PlaceTop_ItemClick.
        /// </summary>
        int appBarSize = 165;
        ObvetorForm mainForm = null;
        /// <summary>
        /// Holds one entry per form passed to AddForm. The main form is kept in its own field and
        /// is added to results only by GetAllOpenForms.
        /// </summary>
        List<ToolBarItem> formList = new List<ToolBarItem>();

        /// <summary>
        /// Link of the first docking item in the menu. AddForm inserts each window entry before it,
        /// so window entries appear above the docking commands.
        /// </summary>
        BarItemLink placeLink = null;
        BarCheckItem dockLeftItem;
        BarCheckItem dockRightItem;
        BarCheckItem dockTopItem;
        BarCheckItem dockBottomItem;
        BarCheckItem dockFloatItem;
        /// <summary>
        /// One-shot flag read by PlaceNone_ItemClick, which always sets it back to true afterwards.
        /// Only PlaceMainFormFloat(false) turns off the settings restore, and only for that one
        /// undock.
        /// </summary>
        bool restoreSettings = true;
        #endregion
       
        #region Constructor
        /// <summary>
        /// Only stores the main form; no bar or menu exists until SetUpManager is called.
        /// </summary>
        public OpenWindowsManager(ObvetorForm mainForm)
        {
            this.mainForm = mainForm;
        }
        #endregion

        #region Properties

        /// <summary>
        /// True as soon as a non-null main form was passed to the constructor, whether or not
        /// SetUpManager has run.
        /// </summary>
        public bool Initialized
        {
            get { return mainForm != null; }
        }

        public ObvetorForm MainForm
        {
            get { return mainForm; }
        }
        #endregion

        #region Initialization methods
        /// <summary>
        /// Inicjalizowanie managera
        /// </summary>
        public void SetUpManager(Bar openWindowsBar, BarSubItem openWindowsMenu)
        {
            this.openWindowsBar = openWindowsBar;
            this.openWindowsMenu = openWindowsMenu;

            // BeginUpdate and EndUpdate group the five insertions into a single menu update.
            this.openWindowsMenu.BeginUpdate();
            dockTopItem = new BarCheckItem();
            dockTopItem.Caption = "Przyklej - &Góra";
            // All five docking items share group index 2, so the bar manager treats them as one
            // group in which only one item is checked. Window buttons use group index 1 and so
            // form a separate group.
            dockTopItem.GroupIndex = 2;
            // Top is the initially checked placement, so the group shows Top until another item is
            // clicked.
            dockTopItem.Checked = true;
            dockTopItem.ItemClick += new ItemClickEventHandler(PlaceTop_ItemClick);
            placeLink = this.openWindowsMenu.AddItem(dockTopItem);
            // BeginGroup draws a separator before the first docking item, which splits the docking
            // commands from the window entries inserted above it.
            placeLink.BeginGroup = true;

            dockBottomItem = new BarCheckItem();
            dockBottomItem.GroupIndex = 2;
            dockBottomItem.Caption = "Przyklej - &Dół";
            dockBottomItem.ItemClick += new ItemClickEventHandler(PlaceBottom_ItemClick);
            this.openWindowsMenu.AddItem(dockBottomItem);

            dockRightItem = new BarCheckItem();
            dockRightItem.GroupIndex = 2;
            dockRightItem.Caption = "Przyklej - &Prawo";
            dockRightItem.ItemClick += new ItemClickEventHandler(PlaceRight_ItemClick);
            this.openWindowsMenu.AddItem(dockRightItem);

            dockLeftItem = new BarCheckItem();
            dockLeftItem.GroupIndex = 2;
            dockLeftItem.Caption = "Przyklej - &Lewo";
            dockLeftItem.ItemClick += new ItemClickEventHandler(PlaceLeft_ItemClick);
            this.openWindowsMenu.AddItem(dockLeftItem);

            dockFloatItem = new BarCheckItem();
            dockFloatItem.GroupIndex = 2;
            dockFloatItem.Caption = "&Odklej";
            dockFloatItem.ItemClick += new ItemClickEventHandler(PlaceNone_ItemClick);
            this.openWindowsMenu.AddItem(dockFloatItem);
            this.openWindowsMenu.EndUpdate();
        }
        #endregion
       
        #region Managing Forms

        /// <summary>
        /// Dodanie formularza do listy otwartych
        /// </summary>
        public void AddForm(ObvetorForm form)
        {
            // Without a main form the call does nothing, which matches the Initialized property
            // being false.
            if (mainForm != null)
            {
                // Adding a form a second time is ignored, so each form has at most one button and
                // one list entry.
                if (GetToolBarItemForForm(form) != null)
                    return;

                // Tworzenie nowego nowego ToolBarItem i dodanie jego do kolecji
                ToolBarItem newFormToolItem = new ToolBarItem();
                newFormToolItem.Form = form;
                newFormToolItem.Button = new BarCheckItem();
                newFormToolItem.Button.Border = BorderStyles.Simple;
                // Group index 1 groups all window buttons, so checking one form's button leaves
                // the others unchecked.
                newFormToolItem.Button.GroupIndex = 1;
                // The tag points back to this item so Button_ItemClick can find the form from the
                // clicked item alone.
                newFormToolItem.Button.Tag = newFormToolItem;
                newFormToolItem.Button.ItemClick += new ItemClickEventHandler(Button_ItemClick);
                // New buttons start hidden. They appear on the toolbar only after
                // ChangeButtonVisible(form, true) is called.
                newFormToolItem.Button.Visibility = BarItemVisibility.Never;

                // Dodanie nowego przycisku do toolbara
                if (openWindowsBar != null)
                {
                    openWindowsBar.BeginUpdate();
                    newFormToolItem.ButtonBarLink = openWindowsBar.AddItem(newFormToolItem.Button);
                    // BeginGroup adds a separator before each window button on the toolbar.
                    newFormToolItem.ButtonBarLink.BeginGroup = true;
                    openWindowsBar.EndUpdate();
                }
                // Dodanie nowego przycisku do menu
                if (openWindowsMenu != null)
                {
                    openWindowsMenu.BeginUpdate();
                    // Inserting before placeLink keeps the docking block at the bottom of the
                    // menu. With windows A then B added, the menu reads A, B, then the separator
                    // and the five docking items.
                    newFormToolItem.ButtonMenuLink = openWindowsMenu.InsertItem(placeLink, newFormToolItem.Button);
                    openWindowsMenu.EndUpdate();
                }
                // The form is listed even when both the toolbar and the menu are null, so the
                // lookup and permission methods still see it.
                formList.Add(newFormToolItem);
            }
        }

        /// <summary>
        /// Usunięcie formularza z listy otwartych
        /// </summary>
        public void RemoveForm(ObvetorForm form)
        {
            // Scans from the end and stops at the first match. Because AddForm rejects duplicates,
            // at most one entry can match.
            for (int i = formList.Count - 1; i >= 0; i--)
            {
                if (formList[i].Form.Equals(form))
                {
                    if (openWindowsBar != null)
                    {
                        openWindowsBar.RemoveLink(formList[i].ButtonBarLink);
                    }
                    if (openWindowsMenu != null)
                    {
                        openWindowsMenu.RemoveLink(formList[i].ButtonMenuLink);
                    }
                    // The entry leaves the list only after its links are taken off the toolbar and
                    // the menu. A form that was never added matches nothing, and the call changes
                    // nothing.
                    formList.Remove(formList[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Zmiana nazwy w przycisku
        /// </summary>
        public void ChangeButtonCaption(ObvetorForm form, string buttonCaption)
        {
            ToolBarItem toolBarItem = GetToolBarItemForForm(form);
            // Like the other ChangeButton methods, this has an effect only for a listed form and
            // only when both the toolbar and the menu were set up. Otherwise the call is silently
            // ignored.
            if (toolBarItem != null && openWindowsBar != null && openWindowsMenu != null)
            {
                toolBarItem.Button.Caption = buttonCaption;
            }
        }
        /// <summary>
        /// Zmiana wskazówki w przycisku
        /// </summary>
        public void ChangeButtonHint(ObvetorForm form, string buttonHint)
        {
            ToolBarItem toolBarItem = GetToolBarItemForForm(form);
            if (toolBarItem != null && openWindowsBar != null && openWindowsMenu != null)
            {
                toolBarItem.Button.Hint = buttonHint;
            }
        }
        /// <summary>
        /// Zmiana widoczności przycisku na pasku
        /// </summary>
        /// <param name="form">Formularz</param>
        /// <param name="buttonVisible">Widoczność</param>
        public void ChangeButtonVisible(ObvetorForm form, bool buttonVisible)
        {
            ToolBarItem toolBarItem = GetToolBarItemForForm(form);
            if (toolBarItem != null && openWindowsBar != null && openWindowsMenu != null)
            {
                // Maps true to Always and false to Never, the same hidden state a button starts
                // with in AddForm.
                if (buttonVisible)
                {
                    toolBarItem.Button.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    toolBarItem.Button.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Zmiana zaznaczenia przycisku na pasku
        /// </summary>
        /// <param name="form">Formularz</param>
        /// <param name="buttonChecked">Przycisk naciśnięty lub nie</param>
        public void ChangeButtonState(ObvetorForm form, bool buttonChecked)
        {
            ToolBarItem toolBarItem = GetToolBarItemForForm(form);
            if (toolBarItem != null && openWindowsBar != null && openWindowsMenu != null)
            {
                // Because the buttons share group index 1, checking one form's button through this
                // method unchecks the button that was checked before.
                toolBarItem.Button.Checked = buttonChecked;
            }
        }

        /// <summary>
        /// Wymuszenie na wszystkich formularzach uprawnień. Wywoływane najczęściej wtedy gdy zmieniane są uprawnienia użytkownika.
        /// </summary>
        public void CheckAllFormsPermissions()
        {
            // The main form is checked first, then each listed form in the order it was added.
            // This needs a non-null main form.
            mainForm.CheckPermissions();
            foreach (ToolBarItem toolBarItem in formList)
            {
                toolBarItem.Form.CheckPermissions();
            }
        }

        /// <summary>
        /// Zwraca listę otwartych okien
        /// </summary>
        public List<ObvetorForm> GetAllOpenForms()
        {
            //Dodane żeby w pamięci usuwało formularze. 
            Application.DoEvents();

            // Builds a new list, so callers can close forms while walking the result without
            // changing formList under them.
            List<ObvetorForm> forms = new List<ObvetorForm>();
            foreach (ToolBarItem i in formList)
            {
                // Forms that are closing or already disposed but still listed are left out.
                if (!i.Form.Disposing && !i.Form.IsDisposed)
                    forms.Add(i.Form);
            }
            // The main form is always appended last and is not tested for disposal here. For
            // example, with two live listed forms the result has three entries, and the main form
            // is at index 2.
            forms.Add(mainForm);
            return forms;
        }

        /// <summary>
        /// Zwraca listę otwartych okien określonego typu
        /// </summary>
        public List<ObvetorForm> GetOpenFormsOfType(int formType)
        {
            List<ObvetorForm> forms = new List<ObvetorForm>();
            foreach (ObvetorForm obvetorForm in GetAllOpenForms())
            {
                // The disposal test is repeated because GetAllOpenForms does not apply it to the
                // main form it appends.
                if (obvetorForm.FormType == formType && 
                    !obvetorForm.Disposing && 
                    !obvetorForm.IsDisposed)
                    forms.Add(obvetorForm);
            }
            return forms;
        }

        /// <summary>
        /// Zamykanie wszystkich okien
        /// </summary>
        public void CloseAllForms()
        {
            // Works on a snapshot from GetAllOpenForms, so closing a form cannot change the list
            // while this loop walks it.
            List<ObvetorForm> Forms = GetAllOpenForms();
            for (int i = Forms.Count - 1; i >= 0; i--)
            {
                // Every form in the snapshot is flagged as logging out, the main form included,
                // but only the other forms are closed. The main form sits at the last index, so it
                // is the first one visited.
                Forms[i].LoggingOut = true;
                //ZAPOBIEGA PROBLEMOM ZE ZMIENNĄ POPULATE W DATAAUTOMAPIE KIEDY 
                //PRÓBOWAŁO SIE ZAMKNĄĆ FORM WSZYSTKIE OKNA PRZEZ 'XIĄŻKĘ ADRESOWĄ: OTWÓRZ, ZMODYFIKUJ ADRES, ZAPISZ, KLIKNIJ OK.'
                //BŁĄD W ZAMYKANIU OKNA.
                if (!Forms[i].Equals(mainForm))
                {
                    Forms[i].Close();
                }
            }
        }

        #endregion

        #region Placing forms methods


        /// <summary>
        /// Ulokowanie głównego okna na prawej krawędzi monitora
        /// </summary>
        public void PlaceMainFormRight(int appBarSize)
        {
            this.appBarSize = appBarSize;
            // PerformClick runs PlaceRight_ItemClick and also moves the check mark in the docking
            // group, so the menu shows the new placement. This needs SetUpManager to have created
            // the item.
            dockRightItem.PerformClick();               
        }
        /// <summary>
        /// Ulokowanie głównego okna na lewej krawędzi monitora
        /// </summary>
        public void PlaceMainFormLeft(int appBarSize)
        {
            this.appBarSize = appBarSize;
            dockLeftItem.PerformClick();
        }
        /// <summary>
        /// Ulokowanie głównego okna na górnej krawędzi monitora
        /// </summary>
        public void PlaceMainFormTop(int appBarSize)
        {
            this.appBarSize = appBarSize;
            dockTopItem.PerformClick();
        }
        /// <summary>
        /// Ulokowanie głównego okna na dolnej krawędzi monitora
        /// </summary>
        public void PlaceMainFormBottom(int appBarSize)
        {
            this.appBarSize = appBarSize;
            dockBottomItem.PerformClick();
        }
        /// <summary>
        /// Ustawienie głównego okna w tryb pływający
        /// </summary>
        public void PlaceMainFormFloat(bool restoreSettings)
        {
            this.restoreSettings = restoreSettings;
            // When SetUpManager has not run, the handler is called directly. It does not use its
            // arguments, so passing null is enough to undock without any menu.
            if (dockFloatItem != null)
            {
                dockFloatItem.PerformClick();
            }
            else
            {
                PlaceNone_ItemClick(null, null);
            }
        }
        #endregion
      
        #region Form creation methods
        /// <summary>
        /// Delegates to ObvetorExtensions, keyed by this manager's constants type.
        /// </summary>
        public string GetFormDescription(int formType)
        {
            return ObvetorExtensions.GetFormDescription<FormTypesConsts>(formType);
        }

        /// <summary>
        /// Returns an existing form or a new one, but never shows it; the new form is returned
        /// unshown.
        /// </summary>
        public ObvetorForm CreateForm(int formType)
        {
            // Permission is checked before any reuse, so a user without access is refused even
            // when a form of that type is already open.
            if (!HasUserNeededPrivileges(formType))
            {
                throw new InsufficientPermissionsException();
            }
            List<ObvetorForm> testList = GetOpenFormsOfType(formType);
            // Reuses a form once the open count reaches the type's multiplicity. For example, with
            // multiplicity 1 and one open form, that form is restored and returned. With
            // multiplicity 3 and two open forms, a third one is created instead.
            if (testList.Count > 0 && testList.Count >= ObvetorExtensions.GetFormMultiplicity<FormTypesConsts>(formType) &&
                !testList[0].Disposing && !testList[0].IsDisposed)
            {
                if (testList[0].WindowState == FormWindowState.Minimized)
                {
                    testList[0].WindowState = FormWindowState.Normal;
                }
                // Reuse always picks the first matching form, and un-minimizing it first lets the
                // focus be seen.
                testList[0].Focus();
                return testList[0];
            }
            else
            {    
                ObvetorForm newForm = null;
                // The form class comes from the type code's metadata. A code with no class mapped
                // falls through to the NotImplementedException below.
                Type formTypeObject = ObvetorExtensions.GetFormType<FormTypesConsts>(formType);
                if (formTypeObject != null)
                {
                    try
                    {
                        // Calls the form's parameterless constructor.
                        newForm = (ObvetorForm)Activator.CreateInstance(formTypeObject);
                    }
                    catch (Exception ex)
                    {
                        // Activator wraps constructor failures in a TargetInvocationException.
                        // Rethrowing the inner exception lets callers see the constructor's own
                        // exception type.
                        if (ex.InnerException != null)
                        {
                            throw ex.InnerException;
                        }
                        throw;
                    }
                }
                else
                {
                    // Reached when no form class is mapped to the type code; the message includes
                    // the code.
                    throw new NotImplementedException("Brak implementacji atrybutu EnumFormType w wartości " + formType);
                }                
                return newForm;
            }
        }

        /// <summary>
        /// Same flow as CreateForm(int), except that a new form is built with the constructor that
        /// matches paramsList.
        /// </summary>
        public ObvetorForm CreateForm(int formType, params object[] paramsList)
        {
            if (!HasUserNeededPrivileges(formType))
            {
                throw new InsufficientPermissionsException();
            }
            // A null array becomes one null argument, so the call binds to a one-parameter
            // constructor, not the parameterless one.
            if (paramsList == null)
                paramsList = new object[1];
            List<ObvetorForm> testList = GetOpenFormsOfType(formType);
            if (testList.Count > 0 && testList.Count >= ObvetorExtensions.GetFormMultiplicity<FormTypesConsts>(formType) &&
                !testList[0].Disposing && !testList[0].IsDisposed)
            {
                if (testList[0].WindowState == FormWindowState.Minimized)
                {
                    testList[0].WindowState = FormWindowState.Normal;
                }
                testList[0].Focus();
                return testList[0];
            }
            else
            {
                ObvetorForm newForm = null;
                Type formTypeObject = ObvetorExtensions.GetFormType<FormTypesConsts>(formType);
                if (formTypeObject != null)
                {
                    try
                    {
                        // Activator picks the constructor whose parameters match the runtime types
                        // of paramsList.
                        newForm = (ObvetorForm)Activator.CreateInstance(formTypeObject, paramsList);
                    }
                    catch (Exception ex)
                    {
                        if (ex.InnerException != null)
                            throw ex.InnerException;
                        throw;
                    }
                }
                else
                {
                    throw new NotImplementedException("Brak implementacji atrybutu EnumFormType w wartości " + formType);
                }
                return newForm;
            }
        }

        /// <summary>
        /// Finds the form type code from the form class by looking up a constant on the constants
        /// type whose name matches the class's simple name.
        /// </summary>
        public ObvetorForm CreateForm(System.Type t)
        {
            Type T = typeof(FormTypesConsts);
            // Only the simple type name is compared, so the namespace plays no part in the match.
            System.Reflection.FieldInfo fi = T.GetField(t.Name);
            if (fi == null)
            {
                // Falls back one level, to the constants type's direct base, for codes declared
                // there. Deeper ancestors are not searched.
                fi = T.BaseType.GetField(t.Name);
            }
            // Reads the constant's compile-time value and casts it to int, so the constant must be
            // an integer field.
            int formType = (int)fi.GetRawConstantValue();
            return this.CreateForm(formType);
        }
        /// <summary>
        /// Returns null when the created or reused form is not a T, because the cast uses as.
        /// </summary>
        public T CreateForm<T>(int formType) where T : ObvetorForm
        {
            return this.CreateForm(formType) as T;
        }
        /// <summary>
        /// Casts the same way as the overload above, with paramsList passed through to
        /// CreateForm(int, params object[]).
        /// </summary>
        public T CreateForm<T>(int formType, params object[] paramsList) where T : ObvetorForm
        {
            return this.CreateForm(formType, paramsList) as T;
        }

        /// <summary>
        /// Maps each form type code to the permissions that grant access. The user needs any one of
        /// them, not all of them.
        /// </summary>
        public bool HasUserNeededPrivileges(int formType)
        {
            bool hasNeededPrivileges = true;

            // Checking happens only for the desk client type and positive codes. Any other client
            // type, or a code of zero or less, is allowed without a lookup.
            if (Framework.SystemSequence.ClientType == XClientType.DeskClient && formType > 0)
            {
                List<Permission> permissionsToCheck = new List<Permission>();
                switch (formType)
                {
                    #region UPRAWNIENIA DO FORMULARZY
                    // Several codes share one case when they need the same permission set.
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 13:
                        permissionsToCheck.Add(Permission.ContractsModule);
                        break;
                    case 3:
                        permissionsToCheck.Add(Permission.ShowOpenedClaims);
                        break;
                    case 58:
                        permissionsToCheck.Add(Permission.ShowOpenedClaims);
                        permissionsToCheck.Add(Permission.ContractsModule);
                        break;
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        permissionsToCheck.Add(Permission.ReceivablesModule);
                        permissionsToCheck.Add(Permission.DictionariesConfiguration);
                        permissionsToCheck.Add(Permission.GeneralConfiguration);
                        break;
                    case 15:
                    case 42:
                    case 43:
                    case 51:
                    case 52:
                    case 57:
                    case 61:
                    case 62:
                    case 78:
                    case 106:
                    case 107:
                    case 172:
                        permissionsToCheck.Add(Permission.DictionariesConfiguration);
                        break;
                    case 56:
                        permissionsToCheck.Add(Permission.GeneralConfiguration);
                        break;
                    case 16:
                        permissionsToCheck.Add(Permission.ServicesAccounting);
                        permissionsToCheck.Add(Permission.ServiceSection);
                        break;
                    case 104:
                    case 128:
                    case 129:
                    case 183:
                        permissionsToCheck.Add(Permission.ServicesAccounting);
                        break;
                    case 17:
                    case 18:
                    case 23:
                        permissionsToCheck.Add(Permission.Roles);
                        break;
                    case 21:
                        permissionsToCheck.Add(Permission.Departments);
                        break;
                    case 19:
                    case 22:
                        permissionsToCheck.Add(Permission.ManageUsers);
                        permissionsToCheck.Add(Permission.Departments);
                        break;
                    case 82:
                    case 132:
                        permissionsToCheck.Add(Permission.HistoryModule);
                        break;
                    case 20:
                    case 148:
                    case 149:
                    case 150:
                    case 166:
                        permissionsToCheck.Add(Permission.EmployeesManagement);
                        break;
                    case 25:
                        permissionsToCheck.Add(Permission.Invoices);
                        permissionsToCheck.Add(Permission.Premiums);
                        permissionsToCheck.Add(Permission.Refunds);
                        permissionsToCheck.Add(Permission.InvoicesAccounting);
                        permissionsToCheck.Add(Permission.RefundsAccounting);
                        permissionsToCheck.Add(Permission.ContractsModule);
                        permissionsToCheck.Add(Permission.Exemption);
                        permissionsToCheck.Add(Permission.AccidentInsuranceClaims);
                        permissionsToCheck.Add(Permission.Client_limit_management);
                        permissionsToCheck.Add(Permission.Cashbox);
                        permissionsToCheck.Add(Permission.MarginOfLossCalculation);
                        permissionsToCheck.Add(Permission.ContractsModule);
                        break;
                    case 26:
                    case 47:
                    case 49:
                        permissionsToCheck.Add(Permission.Invoices);
                        permissionsToCheck.Add(Permission.Premiums);
                        permissionsToCheck.Add(Permission.Refunds);
                        permissionsToCheck.Add(Permission.InvoicesAccounting);
                        permissionsToCheck.Add(Permission.RefundsAccounting);
                        break;
                    case 27:
                    case 28:
                    case 110:
                        permissionsToCheck.Add(Permission.Invoices);
                        break;
                    case 30:
                    case 31:
                    case 65:
                    case 92:
                        permissionsToCheck.Add(Permission.BrokerCreateAccountingDocuments);
                        permissionsToCheck.Add(Permission.MarkAsPaidBrokerAccountingDocs);
                        break;
                    case 59:
                        permissionsToCheck.Add(Permission.ContractsModule);
                        permissionsToCheck.Add(Permission.MarkAsPaidBrokerAccountingDocs);
                        break;
                    case 34:
                        permissionsToCheck.Add(Permission.MarkAsPaidBrokerAccountingDocs);
                        break;
                    case 32:
                    case 38:
                        permissionsToCheck.Add(Permission.NotificationsModule);
                        break;
                    case 33:
                        permissionsToCheck.Add(Permission.InvoicesAccounting);
                        break;
                    case 39:
                        permissionsToCheck.Add(Permission.ClaimsList);
                        permissionsToCheck.Add(Permission.ClaimsModule);
                        permissionsToCheck.Add(Permission.ClaimCreateDate);
                        break;
                    case 41:
                        permissionsToCheck.Add(Permission.ClaimsModule);
                        break;
                    case 63:
                    case 66:
                    case 182:
                        permissionsToCheck.Add(Permission.ServicesAdministration);
                        break;
                    case 64:
                        permissionsToCheck.Add(Permission.ResidentialCarrierServices);
                        break;
                    case 53:
                    case 171:
                        permissionsToCheck.Add(Permission.Viewing_ongoing_claims);
                        permissionsToCheck.Add(Permission.Decision_for_guaranty_extension);
                        permissionsToCheck.Add(Permission.Create_Important_Info_for_extension_from_Pz);
                        permissionsToCheck.Add(Permission.Create_Important_Info_for_extension_from_Wkp);
                        permissionsToCheck.Add(Permission.Set_policy_owner_as_payment_recipient);
                        permissionsToCheck.Add(Permission.Allow_to_correct);
                        permissionsToCheck.Add(Permission.Need_call_to_customer);
                        permissionsToCheck.Add(Permission.ServiceSection);
                        permissionsToCheck.Add(Permission.ShowRelatedClaims);
                        permissionsToCheck.Add(Permission.HistoryModule);
                        permissionsToCheck.Add(Permission.NotificationsModule);
                        // Code 171 needs the same list as code 53 plus one more permission.
                        // Because any single match is enough, the extra entry widens access
                        // instead of narrowing it.
                        if (formType == 171)
                        {
                            permissionsToCheck.Add(Permission.Take_And_Give_Claims);
                        }
                        break;
                    case 54:
                    case 55:
                    case 60:
                        permissionsToCheck.Add(Permission.Viewing_ongoing_claims);
                        break;
                    case 68:
                    case 90:
                    case 109:
                    case 143:
                    case 147:
                        permissionsToCheck.Add(Permission.Take_And_Give_Claims);
                        break;
                    case 69:
                    case 70:
                    case 144:
                    case 145:
                    case 146:
                        permissionsToCheck.Add(Permission.MobilePhonesModule);
                        permissionsToCheck.Add(Permission.MobilePhonesSell);
                        break;
                    case 71:
                        permissionsToCheck.Add(Permission.DogSection);
                        break;
                    case 79:
                    case 80:
                    case 81:
                    case 83:
                    case 84:
                        permissionsToCheck.Add(Permission.ServicesAccounting);
                        permissionsToCheck.Add(Permission.ServiceSection);
                        break;
                    case 72:
                    case 77:
                    case 85:
                    case 86:
                    case 87:
                    case 93:
                    case 94:
                    case 96:
                    case 101:
                    case 114:
                    case 115:
                    case 133:
                    case 141:
                    case 151:
                    case 167:
                        permissionsToCheck.Add(Permission.ServiceSection);
                        break;
                    case 74:
                    case 75:
                    case 76:
                    case 119:
                    case 123:
                    case 176:
                    case 177:
                    case 178:
                    case 179:
                        permissionsToCheck.Add(Permission.AcceptancesModule);
                        break;
                    case 95:
                    case 103:
                    case 180:
                        permissionsToCheck.Add(Permission.MarginOfLossCalculation);
                        permissionsToCheck.Add(Permission.Cashbox);
                        permissionsToCheck.Add(Permission.Client_limit_management);
                        permissionsToCheck.Add(Permission.Exemption);
                        permissionsToCheck.Add(Permission.AccidentInsuranceClaims);
                        break;
                    case 113:
                        permissionsToCheck.Add(Permission.ExpertisePayments);
                        break;
                    case 169:
                        permissionsToCheck.Add(Permission.ServicesAccounting);
                        permissionsToCheck.Add(Permission.ServiceSection);
                        break;
                    case 158:
                    case 159:
                    case 161:
                    case 162:
                        permissionsToCheck.Add(Permission.Serwis_ServiceCenters);
                        break;
                    case 155:
                        permissionsToCheck.Add(Permission.Allow_to_correct);
                        permissionsToCheck.Add(Permission.Need_call_to_customer);
                        break;
                    case 156:
                        permissionsToCheck.Add(Permission.Need_call_to_customer);
                        break;
                    case 152:
                        permissionsToCheck.Add(Permission.Create_Important_Info_for_extension_from_Pz);
                        permissionsToCheck.Add(Permission.Create_Important_Info_for_extension_from_Wkp);
                        break;
                    case 117:
                        permissionsToCheck.Add(Permission.Set_policy_owner_as_payment_recipient);
                        permissionsToCheck.Add(Permission.ExpertisePayments);
                        break;
                    case 120:
                    case 121:
                    case 134:
                    case 135:
                    case 184:
                        permissionsToCheck.Add(Permission.MobilePhonesSell);
                        permissionsToCheck.Add(Permission.MobilePhonesModule);
                        break;
                    case 136:
                        permissionsToCheck.Add(Permission.MobilePhonesModule);
                        break;
                    case 163:
                        permissionsToCheck.Add(Permission.DocumentManagementModule);
                        permissionsToCheck.Add(Permission.DocumentReportsRendering);
                        break;
                    case 170:
                    case 173:
                        permissionsToCheck.Add(Permission.Take_And_Give_Claims);
                        break;
                    case 124:
                        permissionsToCheck.Add(Permission.Decision_for_guaranty_extension);
                        break;
                    case 153:
                        permissionsToCheck.Add(Permission.Invoices);
                        break;
                    case 154:
                    case 181:
                        permissionsToCheck.Add(Permission.Invoices);
                        permissionsToCheck.Add(Permission.Exemption);
                        break;
                    case 157:
                        permissionsToCheck.Add(Permission.GeneralKnowledge);
                        break;
                    case 160:
                    case 164:
                    case 165:
                        permissionsToCheck.Add(Permission.Rent_a_car_general_access);
                        break;
                    // These codes need no permission. Their list stays empty, and the result stays
                    // true.
                    case 1:
                    case 14:
                    case 24:
                    case 29:
                    case 40:
                    case 44:
                    case 45:
                    case 46:
                    case 48:
                    case 50:
                    case 73:
                    case 88:
                    case 89:
                    case 91:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    case 111:
                    case 112:
                    case 116:
                    case 118:
                    case 122:
                    case 125:
                    case 126:
                    case 130:
                    case 131:
                    case 137:
                    case 138:
                    case 139:
                    case 140:
                    case 142:
                    case 168:
                        break;
                    default:
                        // A positive code with no case here fails loudly, so every new form type
                        // must be added to this switch.
                        throw new ArgumentException("Brak implementacji sprawdzania uprawnień do formularza!");
                    #endregion
                }
                // Only a non-empty list resets the result to false before the permissions are
                // tested.
                if (permissionsToCheck.Count > 0)
                {
                    hasNeededPrivileges = false;
                    foreach (Permission permission in permissionsToCheck)
                    {
                        // The results are OR-ed together. For code 58, a user allowed
                        // ShowOpenedClaims but denied ContractsModule still gets true. Every
                        // permission is queried, even after one has matched.
                        hasNeededPrivileges |=
                            Framework.RolesManager.CheckPermission(permission) == PermissionCheckResult.Allowed;
                    }
                }
            }
            return hasNeededPrivileges;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Linear search by Equals. Returns null for a form that was never added or was already
        /// removed, and every ChangeButton method treats null as "do nothing".
        /// </summary>
        private ToolBarItem GetToolBarItemForForm(ObvetorForm form)
        {
            foreach (ToolBarItem toolBarItem in formList)
            {
                if (toolBarItem.Form.Equals(form))
                {
                    return toolBarItem;
                }
            }
            return null;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Handles a click on a window's toolbar button or menu entry, since both links belong to
        /// the same item.
        /// </summary>
        private void Button_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Depends on the tag set in AddForm; an item without a ToolBarItem tag would fail
            // here.
            ObvetorForm form = (e.Item.Tag as ToolBarItem).Form;
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Focus();
        }

        /// <summary>
        /// Docks the main window to the top edge. A maximized window is first returned to normal,
        /// so the new size can apply.
        /// </summary>
        private void PlaceTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mainForm.WindowState == FormWindowState.Maximized)
                mainForm.WindowState = FormWindowState.Normal;

            // Keeps the current bar thickness when moving between edges. For example, from the
            // Left edge at Width 200 the top bar becomes 200 high. From Bottom it keeps the
            // current Height. From the floating state it uses appBarSize, which is 165 unless a
            // PlaceMainForm call changed it.
            int barSize = appBarSize;
            if (mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Right ||
                mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Left)
            {
                barSize = mainForm.Width;
            }
            else if (mainForm.Edge != ApplicationDesktopToolbar.AppBarEdges.None)
            {
                barSize = mainForm.Height;
            }
            // The tool-window border is applied before Edge is set. The same order is used in all
            // four docking handlers.
            mainForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            mainForm.Edge = ApplicationDesktopToolbar.AppBarEdges.Top;
            // Horizontal edges take the chosen thickness as Height; the left and right handlers
            // apply it as Width instead.
            mainForm.Height = barSize;
        }

        /// <summary>
        /// Same steps as PlaceTop_ItemClick, but the window goes to the bottom edge.
        /// </summary>
        private void PlaceBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mainForm.WindowState == FormWindowState.Maximized)
                mainForm.WindowState = FormWindowState.Normal;

            int barSize = appBarSize;
            if (mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Right ||
                mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Left)
            {
                barSize = mainForm.Width;
            }
            else if (mainForm.Edge != ApplicationDesktopToolbar.AppBarEdges.None)
            {
                barSize = mainForm.Height;
            }
            mainForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            mainForm.Edge = ApplicationDesktopToolbar.AppBarEdges.Bottom;
            mainForm.Height = barSize;
        }

        /// <summary>
        /// Same thickness rule as PlaceTop_ItemClick, but the window goes to the right edge.
        /// </summary>
        private void PlaceRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mainForm.WindowState == FormWindowState.Maximized)
                mainForm.WindowState = FormWindowState.Normal;

            int barSize = appBarSize;
            if (mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Right ||
                mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Left)
            {
                barSize = mainForm.Width;
            }
            else if (mainForm.Edge != ApplicationDesktopToolbar.AppBarEdges.None)
            {
                barSize = mainForm.Height;
            }
            mainForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            mainForm.Edge = ApplicationDesktopToolbar.AppBarEdges.Right;
            // Vertical edges take the chosen thickness as Width.
            mainForm.Width = barSize;
        }

        /// <summary>
        /// Mirrors PlaceRight_ItemClick for the left edge.
        /// </summary>
        private void PlaceLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mainForm.WindowState == FormWindowState.Maximized)
                mainForm.WindowState = FormWindowState.Normal;

            int barSize = appBarSize;
            if (mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Right ||
                mainForm.Edge == ApplicationDesktopToolbar.AppBarEdges.Left)
            {
                barSize = mainForm.Width;
            }
            else if (mainForm.Edge != ApplicationDesktopToolbar.AppBarEdges.None)
            {
                barSize = mainForm.Height;
            }
            mainForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            mainForm.Edge = ApplicationDesktopToolbar.AppBarEdges.Left;
            mainForm.Width = barSize;
        }

        /// <summary>
        /// Undocks the main window and gives it back a normal sizable border.
        /// </summary>
        private void PlaceNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainForm.Edge = ApplicationDesktopToolbar.AppBarEdges.None;
            mainForm.FormBorderStyle = FormBorderStyle.Sizable;
            // While the saved user settings are restored, ChangeDockOnRestore is set to false and
            // then back to true afterwards.
            if (restoreSettings)
            {
                (mainForm as MainForm).ChangeDockOnRestore = false;
                mainForm.RestoreUserSettings();
                (mainForm as MainForm).ChangeDockOnRestore = true;
            }
            // Reset on every call, so PlaceMainFormFloat(false) skips the restore only once.
            restoreSettings = true;
        }
        #endregion
    }
}
