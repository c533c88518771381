/*
 * Persistent report header that records the summary date and the archiving unit, date and person.
 * It owns two child lists: data rows and source rows. Each list is loaded from the entity's DAO
 * the first time it is read and is cached afterwards. ArchBsis is a cache read by ArchBsisId, and
 * ArchOU is looked up on every access. Cloning copies the scalars, the archiving person if cached,
 * and each loaded list element by element; every row is detached from this header while it is
 * copied, and the copy and the original are linked afterwards.
 */
namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    using Obvetor.ObraTix.DAO.Facade.BSIS;
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Entities.OU;
    using static Obvetor.ObraTix.DataFramework;
    using System;
    using System.Collections.Generic;

    public class BTReportHeader : StandardPersistentEntity
    {
        private BSISPerson archBsis;
        private long archBsisId;
        private DateTime archDate;
        private long archOuId;
        private List<BTReportData> dataList;
        private List<BTReportSource> sourceList;
        private DateTime sumDate;

        protected override object InternalClone(bool readOnly)
        {
            BTReportHeader res = new BTReportHeader();
            base.CloneEntity(res, readOnly);
            res.sumDate = this.sumDate;
            res.archOuId = this.archOuId;
            res.archDate = this.archDate;
            res.archBsisId = this.archBsisId;
            if (this.IsArchBsisSet())
            {
                if (readOnly)
                {
                    res.archBsis = (BSISPerson) this.archBsis.CloneReadOnly();
                }
                else
                {
                    res.archBsis = (BSISPerson) this.archBsis.Clone();
                }
            }
            // Only lists that are already loaded are cloned, so cloning never starts DAO reads. A
            // list that was never read stays null in the copy.
            if (this.IsDataListSet())
            {
                res.dataList = new List<BTReportData>();
                foreach (BTReportData btReportDataItem in this.dataList)
                {
                    // Each row is detached first because BTReportData.InternalClone copies its
                    // Report whenever one is set. Leaving the link would clone this header again
                    // from inside its own clone.
                    btReportDataItem.Report = null;
                    if (readOnly)
                    {
                        BTReportData btReportDataItemCopy = (BTReportData) btReportDataItem.CloneReadOnly();
                        // Links the copy to the new header. The Report setter accepts it only if
                        // res.Id equals the row's ReportId.
                        btReportDataItemCopy.Report = res;
                        res.dataList.Add(btReportDataItemCopy);
                    }
                    else
                    {
                        BTReportData btReportDataItemCopy = (BTReportData) btReportDataItem.Clone();
                        btReportDataItemCopy.Report = res;
                        res.dataList.Add(btReportDataItemCopy);
                    }
                    // Re-attaches the original row, so this header's list is unchanged after
                    // cloning.
                    btReportDataItem.Report = this;
                }
            }
            if (this.IsSourceListSet())
            {
                res.sourceList = new List<BTReportSource>();
                foreach (BTReportSource btReportSourceItem in this.sourceList)
                {
                    // Source rows get the same detach, copy and re-link steps as the data rows, so
                    // that the copy is made without the link back to this header.
                    btReportSourceItem.Report = null;
                    if (readOnly)
                    {
                        BTReportSource btReportSourceItemCopy = (BTReportSource) btReportSourceItem.CloneReadOnly();
                        btReportSourceItemCopy.Report = res;
                        res.sourceList.Add(btReportSourceItemCopy);
                    }
                    else
                    {
                        BTReportSource btReportSourceItemCopy = (BTReportSource) btReportSourceItem.Clone();
                        btReportSourceItemCopy.Report = res;
                        res.sourceList.Add(btReportSourceItemCopy);
                    }
                    btReportSourceItem.Report = this;
                }
            }
            return res;
        }

        public bool IsArchBsisSet() => 
            (this.archBsis != null);

        /// <summary>
        /// These checks report whether a list is loaded without calling the DAO.
        /// </summary>
        public bool IsDataListSet() => 
            (this.dataList != null);

        public bool IsSourceListSet() => 
            (this.sourceList != null);

        public override string GetDBTableName() => 
            "SWD_SUM_BT";

        public BSISPerson ArchBsis
        {
            get
            {
                // Does a fresh read when nothing is cached or ArchBsisId has changed. A failed
                // read returns null and is retried on the next access.
                if ((this.archBsis == null) || ((this.archBsis != null) && !this.archBsis.Id.Equals(this.archBsisId)))
                {
                    this.archBsis = new BSISPerson();
                    this.archBsis.Id = this.archBsisId;
                    if (!this.archBsis.Read())
                    {
                        this.archBsis = null;
                    }
                }
                return this.archBsis;
            }
            set
            {
                if ((value != null) && (value.Id != this.archBsisId))
                {
                    throw new ArgumentException("Ustawiany obiekt ArchBsis ma inny Id niż zapisany!", "ArchBsis");
                }
                this.archBsis = value;
            }
        }

        public long ArchBsisId
        {
            get => 
                this.archBsisId;
            set
            {
                base.SetChanged(this.archBsisId, value);
                this.archBsisId = value;
            }
        }

        public DateTime ArchDate
        {
            get => 
                this.archDate;
            set
            {
                base.SetChanged(this.archDate, value);
                this.archDate = value;
            }
        }

        /// <summary>
        /// Looked up by ArchOuId on every access; nothing is cached here.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit ArchOU =>
            OUDictionaryFramework.GetOUById(this.archOuId);

        public long ArchOuId
        {
            get => 
                this.archOuId;
            set
            {
                base.SetChanged(this.archOuId, value);
                this.archOuId = value;
            }
        }

        public List<BTReportData> DataList
        {
            get
            {
                // Each list has its own null check, so reading DataList does not load SourceList,
                // and the other way round.
                if (this.dataList == null)
                {
                    this.dataList = ((IBTReportHeaderDAO) this.DAO).GetDataList(this);
                }
                return this.dataList;
            }
            set
            {
                // The setter only swaps the cached list and calls no SetChanged. Setting null
                // makes the next read load the list from the DAO again.
                this.dataList = value;
            }
        }

        public List<BTReportSource> SourceList
        {
            get
            {
                if (this.sourceList == null)
                {
                    this.sourceList = ((IBTReportHeaderDAO) this.DAO).GetSourceList(this);
                }
                return this.sourceList;
            }
            set
            {
                this.sourceList = value;
            }
        }

        public DateTime SumDate
        {
            get => 
                this.sumDate;
            set
            {
                base.SetChanged(this.sumDate, value);
                this.sumDate = value;
            }
        }
    }
}
