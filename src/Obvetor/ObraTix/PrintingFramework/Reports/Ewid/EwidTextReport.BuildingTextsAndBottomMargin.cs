/*
 * Builds descriptive text for an EWID report from the boolean flags of a Meldunek, and lays out
 * the bottom margin controls to the printable page width. The two text methods append a fixed
 * Polish phrase for every set flag and return an empty string when no flag is set.
 * BottomMargin_BeforePrint runs before the margin prints and sizes the line and labels from the
 * page settings.
 */
namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
  using System;
  using System.Drawing.Printing;
  using DevExpress.XtraReports.UI;
  using DevExpress.XtraPrinting;
  using Obvetor.ObraTix.Model.Entities.EWID;

  /// <summary>
  /// Klasa przekształcająca meldunek EWID w raport tekstowy
  /// </summary>
  public partial class EwidTextReport : ReportTemplate
  {
    /// <summary>
    /// Daje tekstową reprezentację istotnych elementów opisowych
    /// </summary>
    private string GetDaneObiektu(Meldunek meldunek)
    {
      string result = string.Empty;
      // Each group of three flags adds its heading only when at least one of them is set, then one
      // status phrase per set flag.
      if (meldunek.Inst1 || meldunek.Inst2 || meldunek.Inst3)
      {
        result = "Instalacja wykrywania zagrożeń (pożarów): ";
        if (meldunek.Inst1) result += "istnieje; ";
        if (meldunek.Inst2) result += "sprawna; ";
        if (meldunek.Inst3) result += "zadziałała; ";
      }
      if (meldunek.Inst4 || meldunek.Inst5 || meldunek.Inst6)
      {
        // Headings after the first start with a newline, so the text begins with one when the
        // first group adds nothing.
        result += "\nSystemy automatycznej transmisji alarmu: ";
        if (meldunek.Inst4) result += "istnieją; ";
        if (meldunek.Inst5) result += "sprawne; ";
        if (meldunek.Inst6) result += "zadziałały; ";
      }
      if (meldunek.Inst7 || meldunek.Inst8 || meldunek.Inst9)
      {
        result += "\nStała/półstała instalacja gaśnicza: ";
        if (meldunek.Inst7) result += "istnieje; ";
        if (meldunek.Inst8) result += "sprawna; ";
        if (meldunek.Inst9) result += "zadziałała; ";
      }
      if (meldunek.Inst10 || meldunek.Inst11 || meldunek.Inst12)
      {
        result += "\nUrządzenia oddymiające: ";
        if (meldunek.Inst10) result += "istnieje; ";
        if (meldunek.Inst11) result += "sprawna; ";
        if (meldunek.Inst12) result += "zadziałała; ";
      }
      if (meldunek.Inst13 || meldunek.Inst14 || meldunek.Inst15)
      {
        result += "\nHydranty wewnętrzne, zawory hydrantowe: ";
        if (meldunek.Inst13) result += "istnieją; ";
        if (meldunek.Inst14) result += "sprawne; ";
        if (meldunek.Inst15) result += "zadziałały; ";
      }
      // A null Zabytek is treated the same as false.
      if (meldunek.Zabytek.HasValue == true && meldunek.Zabytek.Value == true)
        result += "\nObiekt jest zabytkiem";
      return result;
    }

    /// <summary>
    /// Zwraca znacznik rodzaju obiektu
    /// </summary>
    private string GetRodzajBudynku(Meldunek meldunek)
    {
      string result = string.Empty;
      if (meldunek.OpisOb1) result += "Wolnostojący; ";
      if (meldunek.OpisOb2) result += "Kompleks budynków; ";
      if (meldunek.OpisOb3) result += "Jednokondygnacyjny; ";
      if (meldunek.OpisOb4) result += "Niski (N - do 12m); ";
      if (meldunek.OpisOb5) result += "Średniowysoki (SW - od 12 do 25m); ";
      if (meldunek.OpisOb6) result += "Wysoki (W - od 25 do 55m); ";
      if (meldunek.OpisOb7) result += "Wysokościowy (WW - powyżej 55m); ";
      // Trim drops only the trailing space, so the last phrase keeps its semicolon.
      return result.Trim();     
    }

    private void BottomMargin_BeforePrint(object sender, PrintEventArgs e)
    {
      // For example, a usable width of 750.6 gives 748.6, truncated to 748.
      int pageWidth= (int)(PrintingSystem.PageSettings.UsablePageSize.Width - 2.0f); 
      xrLineApplication.WidthF = pageWidth;
      // Right-aligns xrLabel1; with a width of 100 it starts at 648, and xrLabelApplication gets
      // 638, leaving a 10-unit gap.
      xrLabel1.LeftF = pageWidth - xrLabel1.WidthF ;
      xrLabelApplication.WidthF = xrLabel1.LeftF - 10.0f; 
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Components are released only on explicit disposal and only when they were created.
      if( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

  }
}
