/*
 * Builds a readable path for an element's category by climbing parent links and joining the names
 * root-first with dashes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    public static class ReportHelperFunctions
    {
        public static string GetKsisFullPath(BSISElement element) {
      var ksisNames = new List<string>();
      var currentCat = element.Category;
      ksisNames.Add(currentCat.Name);
      // Stops at the root category; each parent is cast back to the category type.
      while (currentCat.ParentValue != null) {
        currentCat = (BSISCatSSDictionaryValue)currentCat.ParentValue;
        ksisNames.Add(currentCat.Name);
      }

      var ksisFullPath = new StringBuilder();
      // Names were collected leaf-first, so walking the list backwards gives "A - B - C" for C
      // under B under A.
      for (var i = ksisNames.Count - 1; i >= 0; i--) {
        if (ksisFullPath.Length > 0) {
          ksisFullPath.Append(" - ");
        }
        ksisFullPath.Append(ksisNames[i]);
      }
      return ksisFullPath.ToString();
    }
  }
}
