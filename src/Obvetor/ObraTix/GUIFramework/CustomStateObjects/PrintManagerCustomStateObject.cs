/*
 * Keeps page setup per print kind and persists it as PRINT_MANAGER_SETTINGS. SavePrintSettings
 * updates or adds the entry for a kind, then immediately saves the whole object through
 * StateManager. GetPrintSettings looks up an entry and returns null when the kind has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.GUIFramework.ObvetorPageSetup;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class PrintManagerCustomStateObject : ICustomStateObject
    {
        public class PrintSettings
        {
            private PrintKind kind;
            private ObvetorPageSettings pageSettings;

            public PrintKind Kind
            {
                get { return this.kind; }
                set { this.kind = value; }
            }

            public ObvetorPageSettings PageSettings
            {
                get { return this.pageSettings; }
                set { this.pageSettings = value; }
            }
        }

        private List<PrintSettings> printSettingsList;

        /// <summary>
        /// The getter creates the list on first read, so lookups and saves work even when the list
        /// was never assigned.
        /// </summary>
        public List<PrintSettings> PrintSettingsList
        {
            get
            {
                if (this.printSettingsList == null)
                {
                    this.printSettingsList = new List<PrintSettings>();
                }

                return this.printSettingsList;
            }
            set { this.printSettingsList = value; }
        }

        /// <summary>
        /// Any is checked before Single; if two entries share a kind, Single throws
        /// InvalidOperationException instead of picking one.
        /// </summary>
        public ObvetorPageSettings GetPrintSettings(PrintKind printKind)
        {
            if (this.PrintSettingsList.Any(ps => ps.Kind == printKind))
            {
                return this.PrintSettingsList.Single(ps => ps.Kind == printKind).PageSettings;
            }

            return null;
        }

        /// <summary>
        /// Update-or-add keeps at most one entry per kind as long as entries are added only here.
        /// What gets stored is the object returned by pageSettings.Clone, not the caller's
        /// instance. A null pageSettings throws before anything is saved.
        /// </summary>
        public void SavePrintSettings(PrintKind printKind, ObvetorPageSettings pageSettings)
        {
            if (this.PrintSettingsList.Any(ps => ps.Kind == printKind))
            {
                this.PrintSettingsList.Single(ps => ps.Kind == printKind).PageSettings = (ObvetorPageSettings) pageSettings.Clone();
            }
            else
            {
                PrintSettings newSettings = new PrintSettings();
                newSettings.Kind = printKind;
                newSettings.PageSettings = (ObvetorPageSettings) pageSettings.Clone();
                this.PrintSettingsList.Add(newSettings);
            }

            // Saving runs on every call, so each update is persisted at once rather than batched.
            StateManager.SaveCustomStateObject<PrintManagerCustomStateObject>(this);
        }

        #region ICustomStateObject Members

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.PRINT_MANAGER_SETTINGS;
        }

        #endregion
    }
}
