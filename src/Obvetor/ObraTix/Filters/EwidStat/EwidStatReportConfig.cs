using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Obiekt przechowujący definicję raportu zdefiniowanego przez użytkownika
    /// </summary>
    public class EwidStatReportConfig : ICloneable
    {
        /// <summary>
        /// Report configuration kind. Numbering starts at 1, so a default value of 0 is not a
        /// member; null means no kind has been set.
        /// </summary>
        public enum EwidStatConfigKind { P = 1, MZ, P_MZ }

        private List<EwidStatUserReportRow> columnList = new List<EwidStatUserReportRow>();
        private List<EwidStatUserReportRow> rowList = new List<EwidStatUserReportRow>();
        private string reportName;
        private int reportNumber;
        private EwidStatConfigKind? configKind;
        private BandedTreeListConfig customBandConfig;
        /// <summary>
        /// A summary column is added by default.
        /// </summary>
        private bool addSummaryColumn = true;

        /// <summary>
        /// Lista zdefiniowanych kolumn raportu
        /// </summary>
        public List<EwidStatUserReportRow> ColumnList
        {
            // A null value clears the list instead of storing null.
            get { return columnList; }
            set
            {
                if (value != null)
                    columnList = value;
                else
                    columnList.Clear();
            }
        }

        /// <summary>
        /// Lista zdefiniowanych wierszy raportu
        /// </summary>
        public List<EwidStatUserReportRow> RowList
        {
            get { return rowList; }
            set
            {
                if (value != null)
                    rowList = value;
                else
                    rowList.Clear();
            }
        }

        /// <summary>
        /// Nazwa zestawienia
        /// </summary>
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        /// <summary>
        /// Numer zestawienia
        /// </summary>
        public int ReportNumber
        {
            get { return reportNumber; }
            set { reportNumber = value; }
        }

        /// <summary>
        /// Rodzaj konfiguracji raportu
        /// </summary>
        public EwidStatConfigKind? ConfigKind
        {
            get { return configKind; }
            set { configKind = value; }
        }

        /// <summary>
        /// Konfiguracja używaja TreeListBand w tworzonym gridzie
        /// </summary>
        public BandedTreeListConfig CustomBandConfig
        {
            get { return customBandConfig; }
            set { customBandConfig = value; }
        }

        /// <summary>
        /// Informuje czy dodawać kolumnę podsumowania zestawień w gridzie zestawienia
        /// </summary>
        public bool AddSummaryColumn
        {
            get { return addSummaryColumn; }
            set { addSummaryColumn = value; }
        }

        /// <summary>
        /// Metoda dla określonego obiektu EwidStatReportConfig tworzy nowy obiekt o tych samych wartościach pól
        /// oraz nowe instancje obiektów i członków odwołujących się do podanego obiektu EwidStatReportConfig.
        /// </summary>
        /// <returns>Nowa instancja obiektu EwidStatReportConfig
        /// </returns>
        public object Clone()
        {
            // Lists, rows, columns and the band config are copied as new instances, so editing the
            // clone does not touch the source. The report name string is shared, which is harmless
            // because strings are immutable.
            EwidStatReportConfig clone = new EwidStatReportConfig();
            clone.reportName = reportName;
            clone.reportNumber = reportNumber;
            clone.configKind = configKind;
            clone.addSummaryColumn = addSummaryColumn;
            if (customBandConfig != null)
                clone.customBandConfig = (BandedTreeListConfig)customBandConfig.Clone();
            foreach (EwidStatUserReportRow row in rowList)
                clone.rowList.Add((EwidStatUserReportRow)row.Clone());
            foreach (EwidStatUserReportRow column in columnList)
                clone.columnList.Add((EwidStatUserReportRow)column.Clone());

            return clone;
        }
    }
}
