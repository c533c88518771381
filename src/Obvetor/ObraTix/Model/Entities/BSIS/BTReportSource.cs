/*
 * Persistent link between a report and the organisational unit that produced its transport, with
 * the time and author of its last modification or sending. Report and TouchBsis are loaded on
 * demand and cached beside their ids, while OU is looked up again on each read. Setters report
 * changes through SetChanged. InternalClone carries any loaded references over, so the clone does
 * not reload them.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    public class BTReportSource : StandardPersistentEntity
    {
        #region ====================  [ Properties ]  ====================
        /// <summary>
        /// Numer ID raportu
        /// </summary>
        public long ReportId
        {
            get { return reportId; }
            set { SetChanged(reportId, value); reportId = value; }
        }

        /// <summary>
        /// Raport
        /// </summary>
        /// 
        public BTReportHeader Report
        {
            get
            {
                // Loads the header by reportId when nothing is cached or the cached header has
                // another Id. A failed Read leaves null, so the next access retries.
                if (report == null || (report != null && !report.Id.Equals(reportId)))
                {
                    report = new BTReportHeader();
                    report.Id = reportId;
                    if (!report.Read()) report = null;
                }
                return report;
            }
            set
            {
                // Accepts null, or a header whose Id equals ReportId; any other value throws.
                if (value != null && value.Id != reportId)
                    throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
                report = value;
            }
        }

        /// <summary>
        /// Numer ID jednostki organizacyjnej która wytworzyła transport
        /// </summary>
        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        /// <summary>
        /// Jednostka orgnizacyjna która wytworzyła transport
        /// </summary>
        /// 
        public OrganizationUnit OU
        {
            get
            {
                // Looked up on each read, not cached.
                return DataFramework.OUDictionaryFramework.GetOUById(ouId);
            }
        }

        /// <summary>
        /// Data modyfikacji (wysłania) raportu
        /// </summary>
        public DateTime? TouchDate
        {
            get { return touchDate; }
            set { SetChanged(touchDate, value); touchDate = value; }
        }

        /// <summary>
        /// Numer identyfikacyjny osoby będącej autorem modyfikacji (wysłania)
        /// </summary>
        public long? TouchBsisId
        {
            get { return touchBsisId; }
            set { SetChanged(touchBsisId, value); touchBsisId = value; }
        }

        /// <summary>
        /// Osoba będąca autorem modyfikacji (wysłania)
        /// </summary>
        /// 
        public BSISPerson TouchBsis
        {
            get
            {
                // With no author id the cache is cleared and null returned, so clearing
                // TouchBsisId drops the cached person on the next read.
                if (!touchBsisId.HasValue)
                {
                    touchBsis = null;
                }
                else if (touchBsis == null || (touchBsis != null && !touchBsis.Id.Equals(touchBsisId.Value)))
                {
                    touchBsis = new BSISPerson();
                    touchBsis.Id = touchBsisId.Value;
                    if (!touchBsis.Read()) touchBsis = null;
                }
                return touchBsis;
            }
            set
            {
                // Compares a long with a nullable long. When TouchBsisId is null, any non-null
                // person counts as different and throws, so the id must be set before the person
                // is assigned.
                if (value != null && value.Id != touchBsisId)
                    throw new ArgumentException("Ustawiany obiekt TouchBsis ma inny Id niż zapisany!", "TouchBsis");
                touchBsis = value;
            }
        }
        #region ====================  [ Private data ]  ====================
        private long reportId;
        private BTReportHeader report;
        private long ouId;
        private DateTime? touchDate;
        private long? touchBsisId;
        private BSISPerson touchBsis;
        #endregion ================  [ Private data ]  ====================
        #endregion ================  [ Properties ]  ====================

		#region ====================  [ IsSetMethods ]  ====================
		public bool IsReportSet() { return report != null; }
		public bool IsTouchBsisSet() { return touchBsis != null; }

		#endregion ================  [ IsSetMethods ]  ====================
		#region ====================  [ Methods ]  =========================
		public override String GetDBTableName() { return "SWD_SUM_BT_DATA_SRC"; }
		#endregion ================  [ Methods ]  =========================
        #region ====================  [ Overrided methods ]  ====================
        /// <summary>
        /// Scalars are copied directly. The report and the person are cloned only if already
        /// loaded, as read-only copies when readOnly is true; otherwise the clone loads them from
        /// the copied ids when first accessed.
        /// </summary>
        protected override Object InternalClone(Boolean readOnly)
        {
            BTReportSource clone = new BTReportSource();
            CloneEntity(clone, readOnly);
            
            clone.reportId = reportId;
            if (this.IsReportSet())
            {
                if (readOnly)
                    clone.report = (BTReportHeader)report.CloneReadOnly();
                else
                    clone.report = (BTReportHeader)report.Clone();
            }
            
            clone.ouId = ouId;
            
            clone.touchDate = touchDate;
            
            clone.touchBsisId = touchBsisId;
            if (this.IsTouchBsisSet())
            {
                if (readOnly)
                    clone.touchBsis = (BSISPerson)touchBsis.CloneReadOnly();
                else
                    clone.touchBsis = (BSISPerson)touchBsis.Clone();
            }
            
            return clone;
        }

        #endregion ================  [ Overrided methods ]  ====================
    }
}
