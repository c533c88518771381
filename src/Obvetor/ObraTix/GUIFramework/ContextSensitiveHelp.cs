/*
 * Attaches per-form help topics from one help file through a WinForms HelpProvider, naming each
 * topic after the form's type as resolved against FormTypesConsts.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;

using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.GUIFramework
{
    public class ContextSensitiveHelp<FormTypesConsts> : IContextSensitiveHelp where FormTypesConsts : ObvetorFormType
    {
        private HelpProvider provider;

        public ContextSensitiveHelp(string helpFile)
        {
            this.provider = new HelpProvider();
            this.provider.HelpNamespace = helpFile;
        }

        public void SetContextHelpKeyword(ObvetorForm form)
        {
            this.provider.SetHelpNavigator (form, HelpNavigator.Topic);
            Type formType = form.FormType.GetFormType<FormTypesConsts>();
            // With the Topic navigator the keyword is a page path inside the help file, so a type
            // named OrderForm gives "html/OrderForm.htm".
            provider.SetHelpKeyword(form, "html/" + formType.Name + ".htm");
        }

        public string GetHelpKeyword(ObvetorForm form)
        {
            return provider.GetHelpKeyword(form);
        }

        public void ShowHelp()
        {
            // Opens the whole help file with its associated program, ignoring any form's keyword.
            Process.Start(provider.HelpNamespace); 
        }
    }
}
