/*
 * Persistent entity for one data row of a report. For one unit and one dictionary category it
 * stores three counts, a record version number for the category, and the id of its report header.
 * OU and CatBT are looked up in dictionary frameworks on each access, while Report is a cache
 * filled by reading the header with ReportId. When a BTReportHeader clones its DataList it
 * detaches each row first, so the header-copy branch in InternalClone runs only when a row is
 * cloned on its own.
 */
namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Abstract.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.OU;
    using static Obvetor.ObraTix.DataFramework;
    using System;

    public class BTReportData : StandardPersistentEntity
    {
        private long? catBtRecVerNo;
        private long catBtId;
        private int noBt;
        private int noNormative;
        private int noWithdraw;
        private long ouId;
        private BTReportHeader report;
        private long reportId;

        protected override object InternalClone(bool readOnly)
        {
            BTReportData res = new BTReportData();
            base.CloneEntity(res, readOnly);
            res.reportId = this.reportId;
            // A cached header is deep-copied along with the row. BTReportHeader.InternalClone sets
            // Report to null before cloning a row, so this branch does not copy the header back
            // into itself.
            if (this.IsReportSet())
            {
                if (readOnly)
                {
                    res.report = (BTReportHeader) this.report.CloneReadOnly();
                }
                else
                {
                    res.report = (BTReportHeader) this.report.Clone();
                }
            }
            res.ouId = this.ouId;
            res.catBtId = this.catBtId;
            // The version number is nullable, so a missing value stays null in the copy.
            res.catBtRecVerNo = this.catBtRecVerNo;
            res.noBt = this.noBt;
            res.noNormative = this.noNormative;
            res.noWithdraw = this.noWithdraw;
            return res;
        }

        public bool IsReportSet() => 
            (this.report != null);

        public override string GetDBTableName() => 
            "SWD_SUM_BT_DATA";

        public AbstractSimpleDictionaryValue CatBT =>
            GenericDictionaryFramework.GetValueById(this.catBtId);

        public long CatBtId
        {
            get => 
                this.catBtId;
            set
            {
                base.SetChanged(this.catBtId, value);
                this.catBtId = value;
            }
        }

        public long? CatBtRecVerNo
        {
            get => 
                this.catBtRecVerNo;
            set
            {
                base.SetChanged(this.catBtRecVerNo, value);
                this.catBtRecVerNo = value;
            }
        }

        public int NoBT
        {
            get => 
                this.noBt;
            set
            {
                base.SetChanged(this.noBt, value);
                this.noBt = value;
            }
        }

        public int NoNormative
        {
            get => 
                this.noNormative;
            set
            {
                base.SetChanged(this.noNormative, value);
                this.noNormative = value;
            }
        }

        public int NoWithdraw
        {
            get => 
                this.noWithdraw;
            set
            {
                base.SetChanged(this.noWithdraw, value);
                this.noWithdraw = value;
            }
        }

        /// <summary>
        /// ouId is not nullable, so the lookup always runs, even when OuId was never assigned.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit OU =>
            OUDictionaryFramework.GetOUById(this.ouId);

        public long OuId
        {
            get => 
                this.ouId;
            set
            {
                base.SetChanged(this.ouId, value);
                this.ouId = value;
            }
        }

        public BTReportHeader Report
        {
            get
            {
                // Reloads when nothing is cached or ReportId has changed. The header read here is
                // a separate instance from any header whose DataList holds this row.
                if ((this.report == null) || ((this.report != null) && !this.report.Id.Equals(this.reportId)))
                {
                    this.report = new BTReportHeader();
                    this.report.Id = this.reportId;
                    if (!this.report.Read())
                    {
                        this.report = null;
                    }
                }
                return this.report;
            }
            set
            {
                // Only a header whose Id equals ReportId, or null, is accepted. BTReportHeader
                // passes null here to detach rows during cloning.
                if ((value != null) && (value.Id != this.reportId))
                {
                    throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
                }
                this.report = value;
            }
        }

        public long ReportId
        {
            get => 
                this.reportId;
            set
            {
                base.SetChanged(this.reportId, value);
                this.reportId = value;
            }
        }
    }
}
