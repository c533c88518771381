/*
 * Persistent crew-report and report-log entities, plus dictionary values whose typed properties
 * are mapped onto generic attribute slots. Each of the two report headers (KG and KW) owns a list
 * of data rows. The header's DAO loads that list lazily the first time it is read. Rows point back
 * to their header both by Id and by a cached object. Entity setters pass the old and new value to
 * SetChanged before storing, and related objects (author, header, organization unit, dictionary
 * entries) are resolved on demand from the stored Ids. Cloning copies scalar fields, clones
 * related objects only when they are already cached, and rebuilds the header-row back links on the
 * copy.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade.EWID;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	/// <summary>
	/// Header of a KG crew report with its own table; here the author Id is a plain long and is
	/// always present.
	/// </summary>
	public class ReportCrewKGHeader : StandardPersistentEntity
	{
		private string reportVersion;
		private long ouId;
		private DateTime reportDate;
		private long authorId;
		/// <summary>
		/// Cached author object, kept in step with authorId by the Author getter and setter.
		/// </summary>
		private BSIS.BSISPerson author;
		/// <summary>
		/// Rows of this report; null means not loaded yet, which both DataList and IsDataListSet
		/// rely on.
		/// </summary>
		private List<ReportCrewKGData> dataList;
		
		public string ReportVersion
		{
			get { return reportVersion; }
			set
			{
				// SetChanged receives the old value alongside the new one, so it must run before
				// the field is overwritten.
				SetChanged(reportVersion, value);
				reportVersion = value;
			}
		}
		
		public long OuId
		{
			get { return ouId; }
			set
			{
				SetChanged(ouId, value);
				ouId = value;
			}
		}
		
		public OrganizationUnit OU
		{
			// Looked up in the organization-unit dictionary on every read; nothing is cached on
			// the entity.
			get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
		}
		
		public DateTime ReportDate
		{
			get { return reportDate; }
			set
			{
				SetChanged(reportDate, value);
				reportDate = value;
			}
		}
		
		public long AuthorId
		{
			get { return authorId; }
			set
			{
				SetChanged(authorId, value);
				authorId = value;
			}
		}
		
		public BSIS.BSISPerson Author
		{
			get
			{
				// Reloads when nothing is cached or the cached person has another Id; for example,
				// after AuthorId changes from 5 to 7, the next read fetches person 7.
				if (author == null || !author.Id.Equals(authorId))
				{
					author = new BSIS.BSISPerson();
					author.Id = authorId;
					// A failed Read leaves the cache null, so the next access tries the database
					// again.
					if (!author.Read())
						author = null;
				}
				return author;
			}
			set
			{
				// Only an object matching the stored AuthorId may be cached, so to switch authors
				// set AuthorId first and then Author; null is accepted and clears the cache.
				if (value != null && value.Id != authorId)
					throw new ArgumentException("Ustawiany obiekt Author ma inny Id niż zapisany!", "Author");
				author = value;
			}
		}
		
		public List<ReportCrewKGData> DataList
		{
			get
			{
				if (dataList == null)
				{
					// The first access loads rows through the DAO, which must implement
					// IReportCrewKGHeaderDAO or the cast throws; later reads reuse the same list.
					dataList = ((IReportCrewKGHeaderDAO)this.DAO).GetDataList(this);
				}
				return dataList;
			}
			// Assigning replaces the cached rows without calling SetChanged; assigning null makes
			// the next read load again from the DAO.
			set { dataList = value; }
		}
		
		/// <summary>
		/// Checks the cache only, so callers such as InternalClone can test for a loaded author
		/// without causing a database read.
		/// </summary>
		public bool IsAuthorSet()
		{
			return author != null;
		}
		
		public ReportCrewKGHeader()
		{
		}
		
		public bool IsDataListSet()
		{
		    return dataList != null;
		}
		
		public override string GetDBTableName()
		{
		    return "SWD_SUM_RAP_OBS_KG_NAGL";
		}
		
		/// <summary>
		/// Copies scalar fields and only those related objects already loaded, so cloning never
		/// triggers a read; readOnly chooses CloneReadOnly or Clone for every nested object as
		/// well.
		/// </summary>
		protected override object InternalClone(bool readOnly)
		{
		    ReportCrewKGHeader clone = new ReportCrewKGHeader();
			CloneEntity(clone, readOnly);
		
			clone.reportVersion = this.reportVersion;
			clone.ouId = this.ouId;
			clone.reportDate = this.reportDate;
			clone.authorId = this.authorId;
		
			if (this.IsAuthorSet())
			{
			    if (readOnly)
					clone.author = (BSIS.BSISPerson)this.author.CloneReadOnly();
				else
			        clone.author = (BSIS.BSISPerson)this.author.Clone();
			}
			
			if (this.IsDataListSet())
			{
			    clone.dataList = new List<ReportCrewKGData>();
			    foreach (ReportCrewKGData item in this.dataList)
			    {
			        // The row is detached while it is copied and reattached afterwards, so its
			        // copy is linked to the new header and not to this one.
			        item.ReportHeader = null; // blokada cykli
			        
			        if (readOnly)
			        {
			            ReportCrewKGData dest = (ReportCrewKGData)item.CloneReadOnly();
			            dest.ReportHeader = clone;
			            clone.dataList.Add(dest);
			        }
			        else
			        {
			            ReportCrewKGData dest = (ReportCrewKGData)item.Clone();
			            dest.ReportHeader = clone;
			            clone.dataList.Add(dest);
			        }
			        
			        // Reattaches the original row to this instance, even if it was linked to a
			        // different header object before cloning.
			        item.ReportHeader = this; //normalizacja
			    }
			}
			
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	/// <summary>
	/// One row of a KW crew report: an organization unit's identification, many nullable counters,
	/// and two derived calculations over Sz, LedzbSum and MsoPsp.
	/// </summary>
	public class ReportCrewKWData : StandardPersistentEntity
	{
		private long reportHeaderId;
		/// <summary>
		/// Cached header matching reportHeaderId; null when it has not been loaded or the read
		/// failed.
		/// </summary>
		private ReportCrewKWHeader reportHeader;
		private string ouName;
		private string ouNr;
		private long ouId;
		private long? ouParentId;
		private string zdoo;
		private DateTime? zdoc;
		private string dkk;
		private long? ledzbTBcde;
		private long? ledzbJrg;
		private long? ledzbSum;
		private long? sz;
		private long? dDo;
		private long? dWtGo;
		private long? dWtDsc;
		private long? dWtSjrg;
		private long? dWtGosc;
		private long? dWtK;
		private long? dWtP;
		private long? rnsRo;
		private long? rnsWtR;
		private long? rnsWtKi;
		private long? rnsWtRsc;
		private long? rnsWtKa;
		private long? rnsWtP;
		private long? rnsWtSdjrg;
		private long? rnsWtS;
		private long? nszC;
		private long? nszD;
		private long? nszU;
		private long? nszWs;
		private long? nszW;
		private long? nszSwsk;
		private long? nszNr;
		private long? szn;
		private long? msoPsp;
		private long? msoNn;
		private long? msoPrc;
		
		public long ReportHeaderId
		{
			get { return reportHeaderId; }
			set
			{
				SetChanged(reportHeaderId, value);
				reportHeaderId = value;
			}
		}
		
		public ReportCrewKWHeader ReportHeader
		{
			get
			{
				// Reloads when nothing is cached or the cached header has another Id; a failed
				// Read returns null and leaves nothing cached.
				if (reportHeader == null || !reportHeader.Id.Equals(reportHeaderId))
				{
					reportHeader = new ReportCrewKWHeader();
					reportHeader.Id = reportHeaderId;
					if (!reportHeader.Read())
						reportHeader = null;
				}
				return reportHeader;
			}
			set
			{
				// Rejects a header whose Id differs from ReportHeaderId; null is always accepted
				// and just clears the cache.
				if (value != null && value.Id != reportHeaderId)
					throw new ArgumentException("Ustawiany obiekt ReportHeader ma inny Id niż zapisany!", "ReportHeader");
				reportHeader = value;
			}
		}
		
		public string OuName
		{
			get { return ouName; }
			set
			{
				SetChanged(ouName, value);
				ouName = value;
			}
		}
		
		public string OuNr
		{
			get { return ouNr; }
			set
			{
				SetChanged(ouNr, value);
				ouNr = value;
			}
		}
		
		public long OuId
		{
			get { return ouId; }
			set
			{
				SetChanged(ouId, value);
				ouId = value;
			}
		}
		
		public OrganizationUnit OU
		{
			get
			{
				// Resolves the unit only when OuNr is non-empty, so a row with an OuId but an
				// empty OuNr returns null; this also decides which path CountMsoProc and
				// CountMsoNn take.
				if (!string.IsNullOrEmpty(ouNr))
					return DataFramework.OUDictionaryFramework.GetOUById(ouId);
				return null;
			}
		}
		
		public long? OuParentId
		{
			get { return ouParentId; }
			set
			{
				SetChanged(ouParentId, value);
				ouParentId = value;
			}
		}
		
		public string Zdoo
		{
			get { return zdoo; }
			set
			{
				SetChanged(zdoo, value);
				zdoo = value;
			}
		}
		
		public DateTime? Zdoc
		{
			get { return zdoc; }
			set
			{
				SetChanged(zdoc, value);
				zdoc = value;
			}
		}
		
		public OrganizationUnit OuParent
		{
			get
			{
				// Without a parent Id no lookup happens and the result is null.
				if (ouParentId.HasValue)
					return DataFramework.OUDictionaryFramework.GetOUById(ouParentId.Value);
				return null;
			}
		}
		
		public string Dkk
		{
			get { return dkk; }
			set
			{
				SetChanged(dkk, value);
				dkk = value;
			}
		}
		
		public long? LedzbTBcde
		{
			get { return ledzbTBcde; }
			set
			{
				SetChanged(ledzbTBcde, value);
				ledzbTBcde = value;
			}
		}
		
		public long? LedzbJrg
		{
			get { return ledzbJrg; }
			set
			{
				SetChanged(ledzbJrg, value);
				ledzbJrg = value;
			}
		}
		
		public long? LedzbSum
		{
			get { return ledzbSum; }
			set
			{
				SetChanged(ledzbSum, value);
				ledzbSum = value;
			}
		}
		
		public long? Sz
		{
			get { return sz; }
			set
			{
				SetChanged(sz, value);
				sz = value;
			}
		}
		
		public long? DDo
		{
			get { return dDo; }
			set
			{
				SetChanged(dDo, value);
				dDo = value;
			}
		}
		
		public long? DWtGo
		{
			get { return dWtGo; }
			set
			{
				SetChanged(dWtGo, value);
				dWtGo = value;
			}
		}
		
		public long? DWtDsc
		{
			get { return dWtDsc; }
			set
			{
				SetChanged(dWtDsc, value);
				dWtDsc = value;
			}
		}
		
		public long? DWtSjrg
		{
			get { return dWtSjrg; }
			set
			{
				SetChanged(dWtSjrg, value);
				dWtSjrg = value;
			}
		}
		
		public long? DWtGosc
		{
			get { return dWtGosc; }
			set
			{
				SetChanged(dWtGosc, value);
				dWtGosc = value;
			}
		}
		
		public long? DWtK
		{
			get { return dWtK; }
			set
			{
				SetChanged(dWtK, value);
				dWtK = value;
			}
		}
		
		public long? DWtP
		{
			get { return dWtP; }
			set
			{
				SetChanged(dWtP, value);
				dWtP = value;
			}
		}
		
		public long? RnsRo
		{
			get { return rnsRo; }
			set
			{
				SetChanged(rnsRo, value);
				rnsRo = value;
			}
		}
		
		public long? RnsWtR
		{
			get { return rnsWtR; }
			set
			{
				SetChanged(rnsWtR, value);
				rnsWtR = value;
			}
		}
		
		public long? RnsWtKi
		{
			get { return rnsWtKi; }
			set
			{
				SetChanged(rnsWtKi, value);
				rnsWtKi = value;
			}
		}
		
		public long? RnsWtRsc
		{
			get { return rnsWtRsc; }
			set
			{
				SetChanged(rnsWtRsc, value);
				rnsWtRsc = value;
			}
		}
		
		public long? RnsWtKa
		{
			get { return rnsWtKa; }
			set
			{
				SetChanged(rnsWtKa, value);
				rnsWtKa = value;
			}
		}
		
		public long? RnsWtP
		{
			get { return rnsWtP; }
			set
			{
				SetChanged(rnsWtP, value);
				rnsWtP = value;
			}
		}
		
		public long? RnsWtSdjrg
		{
			get { return rnsWtSdjrg; }
			set
			{
				SetChanged(rnsWtSdjrg, value);
				rnsWtSdjrg = value;
			}
		}
		
		public long? RnsWtS
		{
			get { return rnsWtS; }
			set
			{
				SetChanged(rnsWtS, value);
				rnsWtS = value;
			}
		}
		
		public long? NszC
		{
			get { return nszC; }
			set
			{
				SetChanged(nszC, value);
				nszC = value;
			}
		}
		
		public long? NszD
		{
			get { return nszD; }
			set
			{
				SetChanged(nszD, value);
				nszD = value;
			}
		}
		
		public long? NszU
		{
			get { return nszU; }
			set
			{
				SetChanged(nszU, value);
				nszU = value;
			}
		}
		
		public long? NszWs
		{
			get { return nszWs; }
			set
			{
				SetChanged(nszWs, value);
				nszWs = value;
			}
		}
		
		public long? NszW
		{
			get { return nszW; }
			set
			{
				SetChanged(nszW, value);
				nszW = value;
			}
		}
		
		public long? NszSwsk
		{
			get { return nszSwsk; }
			set
			{
				SetChanged(nszSwsk, value);
				nszSwsk = value;
			}
		}
		
		public long? NszNr
		{
			get { return nszNr; }
			set
			{
				SetChanged(nszNr, value);
				nszNr = value;
			}
		}
		
		public long? Szn
		{
			get { return szn; }
			set
			{
				SetChanged(szn, value);
				szn = value;
			}
		}
		
		public long? MsoPsp
		{
			get { return msoPsp; }
			set
			{
				SetChanged(msoPsp, value);
				msoPsp = value;
			}
		}
		
		public long? MsoNn
		{
			get { return msoNn; }
			set
			{
				SetChanged(msoNn, value);
				msoNn = value;
			}
		}
		
		public long? MsoPrc
		{
			get { return msoPrc; }
			set
			{
				SetChanged(msoPrc, value);
				msoPrc = value;
			}
		}
		
		public bool IsReportHeaderSet()
		{
			return reportHeader != null;
		}
		
		public ReportCrewKWData()
		{
		}
		
		/// <summary>
		/// Percentage of Sz over LedzbSum rounded to a whole number; units of any type other than
		/// JRG or SiOS get null, but a row whose OU is null is let through to the calculation.
		/// </summary>
		public long? CountMsoProc()
		{
		    if (this.OU != null && this.OU.TypeId != (long)OrganizationUnitTypes.JRG && this.OU.TypeId != (long)OrganizationUnitTypes.SiOS)
		        return null;
		
		    // A missing or zero LedzbSum returns null, which also guards the division below
		    // against dividing by zero.
		    if (this.LedzbSum == null || this.LedzbSum == 0)
		        return null;
		
		    // A missing or zero Sz gives 0 rather than null, because the base is known to be
		    // non-zero here.
		    if (this.Sz == null || this.Sz == 0)
		        return 0;
		    
		    // Math.Round rounds halves to even: Sz 5 and LedzbSum 12 give 41.67 and then 42, while
		    // Sz 1 and LedzbSum 8 give exactly 12.5 and then 12.
		    return (long)Math.Round((double)this.Sz.Value / (double)this.LedzbSum.Value * 100.0);
		}
		
		/// <summary>
		/// For JRG and SiOS units this is the percentage from CountMsoProc; for any other unit, or
		/// when OU is null, it is Sz minus MsoPsp.
		/// </summary>
		public long? CountMsoNn()
		{
		    if (this.OU != null && (this.OU.TypeId == (long)OrganizationUnitTypes.JRG || this.OU.TypeId == (long)OrganizationUnitTypes.SiOS))
		    {
		        return CountMsoProc();
		    }
		    
		    // Missing values count as 0, so Sz 10 and MsoPsp 3 give 7, Sz null and MsoPsp 3 give
		    // -3, and this path never returns null.
		    long sz = Sz.HasValue?Sz.Value:0;
		    long msoPsp = MsoPsp.HasValue?MsoPsp.Value:0;
		    
		    return sz - msoPsp;
		}
		
		
		public override string GetDBTableName()
		{
		    return "SWD_SUM_RAP_OBS_KW_DANE";
		}
		
		/// <summary>
		/// The header is cloned only if cached; ReportCrewKWHeader's clone clears ReportHeader on
		/// each row before copying it, so this branch is skipped there and header and rows do not
		/// copy each other.
		/// </summary>
		protected override object InternalClone(bool readOnly)
		{
		    ReportCrewKWData clone = new ReportCrewKWData();
			CloneEntity(clone, readOnly);
		
			clone.reportHeaderId = this.reportHeaderId;
		
			if (this.IsReportHeaderSet())
		    {
			    if (readOnly)
					clone.reportHeader = (ReportCrewKWHeader)this.reportHeader.CloneReadOnly();
				else
			        clone.reportHeader = (ReportCrewKWHeader)this.reportHeader.Clone();
			}
			
			clone.ouName = this.ouName;
			clone.ouNr = this.ouNr;
			clone.ouId = this.ouId;
			clone.ouParentId = this.ouParentId;
			clone.zdoo = this.zdoo;
			clone.zdoc = this.zdoc;
			clone.dkk = this.dkk;
			clone.ledzbTBcde = this.ledzbTBcde;
			clone.ledzbJrg = this.ledzbJrg;
			clone.ledzbSum = this.ledzbSum;
			clone.sz = this.sz;
			clone.dDo = this.dDo;
			clone.dWtGo = this.dWtGo;
			clone.dWtDsc = this.dWtDsc;
			clone.dWtSjrg = this.dWtSjrg;
			clone.dWtGosc = this.dWtGosc;
			clone.dWtK = this.dWtK;
			clone.dWtP = this.dWtP;
			clone.rnsRo = this.rnsRo;
			clone.rnsWtR = this.rnsWtR;
			clone.rnsWtKi = this.rnsWtKi;
			clone.rnsWtRsc = this.rnsWtRsc;
			clone.rnsWtKa = this.rnsWtKa;
			clone.rnsWtP = this.rnsWtP;
			clone.rnsWtSdjrg = this.rnsWtSdjrg;
			clone.rnsWtS = this.rnsWtS;
			clone.nszC = this.nszC;
			clone.nszD = this.nszD;
			clone.nszU = this.nszU;
			clone.nszWs = this.nszWs;
			clone.nszW = this.nszW;
			clone.nszSwsk = this.nszSwsk;
			clone.nszNr = this.nszNr;
			clone.szn = this.szn;
			clone.msoPsp = this.msoPsp;
			clone.msoNn = this.msoNn;
			clone.msoPrc = this.msoPrc;
		
			return clone;        
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	/// <summary>
	/// Header of a KW crew report; unlike the KG header the author Id is optional, and LoadDataList
	/// fetches rows without returning them.
	/// </summary>
	public class ReportCrewKWHeader : StandardPersistentEntity
	{
		private string reportVersion;
		private long ouId;
		private DateTime reportDate;
		private long? authorId;
		private BSIS.BSISPerson author;
		private List<ReportCrewKWData> dataList;
		
		public string ReportVersion
		{
			get { return reportVersion; }
			set
			{
				SetChanged(reportVersion, value);
				reportVersion = value;
			}
		}
		
		public long OuId
		{
			get { return ouId; }
			set
			{
				SetChanged(ouId, value);
				ouId = value;
			}
		}
		
		public OrganizationUnit OU
		{
			get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
		}
		
		public DateTime ReportDate
		{
			get { return reportDate; }
			set
			{
				SetChanged(reportDate, value);
				reportDate = value;
			}
		}
		
		public long? AuthorId
		{
			get { return authorId; }
			set
			{
				SetChanged(authorId, value);
				authorId = value;
			}
		}
		
		public BSIS.BSISPerson Author
		{
			get
			{
				// Without an author Id, any cached author is dropped and null is returned.
				if (!authorId.HasValue)
				{
					author = null;
				}
				else if (author == null || !author.Id.Equals(authorId.Value))
				{
					author = new BSIS.BSISPerson();
					author.Id = authorId.Value;
					if (!author.Read())
						author = null;
				}
				return author;
			}
			set
			{
				// The comparison is against a nullable Id, so while AuthorId is null any non-null
				// author is rejected.
				if (value != null && value.Id != authorId)
					throw new ArgumentException("Ustawiany obiekt Author ma inny Id niż zapisany!", "Author");
				author = value;
			}
		}
		
		public List<ReportCrewKWData> DataList
		{
			get
			{
				if (dataList == null)
				{
					dataList = ((IReportCrewKWHeaderDAO)this.DAO).GetDataList(this);
				}
				return dataList;
			}
			set { dataList = value; }
		}
		
		public bool IsAuthorSet()
		{
			return author != null;
		}
		
		public ReportCrewKWHeader()
		{
		}
		
		/// <summary>
		/// Same lazy load as the DataList getter, for callers that only need the rows fetched; does
		/// nothing when rows are already cached.
		/// </summary>
		public void LoadDataList()
		{
		    if (this.dataList == null)
		    {
		        this.dataList = ((IReportCrewKWHeaderDAO)this.DAO).GetDataList(this);
		    }
		}
		
		public bool IsDataListSet()
		{
		    return dataList != null;
		}
		
		public override string GetDBTableName()
		{
		    return "SWD_SUM_RAP_OBS_KW_NAGL";
		}
		
		protected override object InternalClone(bool readOnly)
		{
		    ReportCrewKWHeader clone = new ReportCrewKWHeader();
			CloneEntity(clone, readOnly);
		
			clone.reportVersion = this.reportVersion;
			clone.ouId = this.ouId;
			clone.reportDate = this.reportDate;
			clone.authorId = this.authorId;
		
			if (this.IsAuthorSet())
			{
			    if (readOnly)
					clone.author = (BSIS.BSISPerson)this.author.CloneReadOnly();
				else
			        clone.author = (BSIS.BSISPerson)this.author.Clone();
			}
			
			if (this.IsDataListSet())
			{
			    clone.dataList = new List<ReportCrewKWData>();
			    foreach (ReportCrewKWData item in this.dataList)
			    {
			        // Clearing the link makes the row's clone skip its header branch, so this
			        // header is not copied from inside its own row loop.
			        item.ReportHeader = null; // blokada cykli
			        
			        if (readOnly)
			        {
			            ReportCrewKWData dest = (ReportCrewKWData)item.CloneReadOnly();
			            // The ReportHeader setter checks Ids, so this works only if the clone
			            // carries the same Id as the row's ReportHeaderId.
			            dest.ReportHeader = clone;
			            clone.dataList.Add(dest);
			        }
			        else
			        {
			            ReportCrewKWData dest = (ReportCrewKWData)item.Clone();
			            dest.ReportHeader = clone;
			            clone.dataList.Add(dest);
			        }
			        
			        // Restores the original row's link to this instance; the same Id check applies
			        // here.
			        item.ReportHeader = this; //normalizacja
			    }
			}
			
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.EWID
{

	/// <summary>
	/// Wpisy dziennika raportów.
	/// </summary>
	public class ReportLog : StandardPersistentEntity
	{
		/// <summary>
		/// Id of the report dictionary entry this log record refers to; the Summary property
		/// resolves it.
		/// </summary>
		private long summaryId;
		private ReportLogKind operation;
		private string sessionGuid;
		private string destination;
		private string externalReceiver;
		private string externalReceiverEmail;
		private string userHeader1;
		private string userHeader2;
		private string sumMetadata;
		private string sumData;
		private long? executionTime;
		
		public long SummaryId
		{
			get { return summaryId; }
			set
			{
				SetChanged(summaryId, value);
				summaryId = value;
			}
		}
		
		/// <summary>
		/// Resolved from the generic dictionary by summaryId on every read.
		/// </summary>
		public Dictionaries.ReportDictionaryValue Summary
		{
			get { return DataFramework.GenericDictionaryFramework.GetValueById<Dictionaries.ReportDictionaryValue>(summaryId); }
		}
		
		public ReportLogKind Operation
		{
			get { return operation; }
			set
			{
				SetChanged(operation, value);
				operation = value;
			}
		}
		
		public string SessionGuid
		{
			get { return sessionGuid; }
			set
			{
				SetChanged(sessionGuid, value);
				sessionGuid = value;
			}
		}
		
		public string Destination
		{
			get { return destination; }
			set
			{
				SetChanged(destination, value);
				destination = value;
			}
		}
		
		public string ExternalReceiver
		{
			get { return externalReceiver; }
			set
			{
				SetChanged(externalReceiver, value);
				externalReceiver = value;
			}
		}
		
		public string ExternalReceiverEmail
		{
			get { return externalReceiverEmail; }
			set
			{
				SetChanged(externalReceiverEmail, value);
				externalReceiverEmail = value;
			}
		}
		
		public string UserHeader1
		{
			get { return userHeader1; }
			set
			{
				SetChanged(userHeader1, value);
				userHeader1 = value;
			}
		}
		
		public string UserHeader2
		{
			get { return userHeader2; }
			set
			{
				SetChanged(userHeader2, value);
				userHeader2 = value;
			}
		}
		
		public string SumMetadata
		{
			get { return sumMetadata; }
			set
			{
				SetChanged(sumMetadata, value);
				sumMetadata = value;
			}
		}
		
		public string SumData
		{
			get { return sumData; }
			set
			{
				SetChanged(sumData, value);
				sumData = value;
			}
		}
		
		public long? ExecutionTime
		{
			get { return executionTime; }
			set
			{
				SetChanged(executionTime, value);
				executionTime = value;
			}
		}
		
		public ReportLog()
		{
		}
		
		public override string GetDBTableName()
		{
		    return "SWD_SUM_LOG";
		}
		
		/// <summary>
		/// The class holds only scalar fields, so after CloneEntity the clone is a plain
		/// field-by-field copy.
		/// </summary>
		protected override object InternalClone(bool readOnly)
		{
		    ReportLog clone = new ReportLog();
			CloneEntity(clone, readOnly);
		
			clone.summaryId = this.summaryId;
			clone.operation = this.operation;
			clone.sessionGuid = this.sessionGuid;
			clone.destination = this.destination;
			clone.externalReceiver = this.externalReceiver;
			clone.externalReceiverEmail = this.externalReceiverEmail;
			clone.userHeader1 = this.userHeader1;
			clone.userHeader2 = this.userHeader2;
			clone.sumMetadata = this.sumMetadata;
			clone.sumData = this.sumData;
			clone.executionTime = this.executionTime;
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	/// <summary>
	/// Dictionary entry that exposes its first attribute slot as a type code; it has no fields of
	/// its own, so cloning needs only CloneDictionaryValue.
	/// </summary>
	public class ADMTypeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public string TypeCode
		{
			get { return Attribute0; }
			set { Attribute0 = value; }
		}
		
		public ADMTypeDictionaryValue()
		{
		}
		
		protected override object InternalClone(bool readOnly)
		{
		    ADMTypeDictionaryValue clone = new ADMTypeDictionaryValue();
			CloneDictionaryValue(clone, readOnly);
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	/// <summary>
	/// Dictionary entry mapping typed properties onto attribute slots: slot 0 holds the measure Id
	/// as text, 1 the measure name, 2 the data type number, 3 its description and 4 a Y/N flag.
	/// </summary>
	public class DeviceIODictionaryValue : AbstractSimpleDictionaryValue
	{
		public long? MeasureId
		{
			get
			{
				long id = 0;
				// Text that is not a whole number, including null or empty, reads as no measure.
				if (long.TryParse(Attribute0, out id))
					return id;
				return null;
			}
			set
			{
				if (value.HasValue)
					Attribute0 = value.ToString();
				else
					Attribute0 = null;
				
				// Must run after Attribute0 is written, because Measure parses it again; a null or
				// unknown Id leaves Attribute1 as an empty string.
				if (Measure != null)
					Attribute1 = Measure.Name;
				else
					Attribute1 = string.Empty;
			}
		}
		
		public BSISMeasureDictionaryValue Measure
		{
			get
			{
				long id = 0;
				if (long.TryParse(Attribute0, out id))
					return DataFramework.GenericDictionaryFramework.GetValueById<BSISMeasureDictionaryValue>(id);
				return null;
			}
		}
		
		public BSISParameterType DataType
		{
			get
			{
				short type = 1;
				// Missing or unparsable text falls back to UnsignedInteger; a parsed number is
				// cast to the enum as it is.
				if (short.TryParse(Attribute2, out type))
					return (BSISParameterType)type;
				return BSISParameterType.UnsignedInteger;
			}
			set
			{
				// Writes the numeric value and its description together so both slots always
				// describe the same type.
				Attribute2 = ObvetorExtensions.ToValue(value).ToString();
				Attribute3 = ObvetorExtensions.ToDescription(value);
			}
		}
		
		public string NameWithMeasure
		{
			get
			{
				string name = Name;
				// For example, a Name of Pressure with a measure named bar gives "Pressure [bar]";
				// without a measure the plain name is returned.
				if (Measure != null)
					name = name + " [" + Measure.Name + "]";
				return name;
			}
		}
		
		public bool IsReadOnly
		{
			// True unless the slot holds exactly N, so null, empty, Y or any other text counts as
			// read-only; the setter writes only Y or N.
			get { return !(!string.IsNullOrEmpty(Attribute4) && Attribute4.Equals("N")); }
			set { Attribute4 = value ? "Y" : "N"; }
		}

		public DeviceIODictionaryValue()
		{
		}
		
		/// <summary>
		/// All values live in attribute slots, so CloneDictionaryValue does the whole copy.
		/// </summary>
		protected override object InternalClone(bool readOnly)
		{
		    DeviceIODictionaryValue clone = new DeviceIODictionaryValue();
			CloneDictionaryValue(clone, readOnly);
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	/// <summary>
	/// Dictionary entry that keeps two category texts and two referenced dictionary Ids in
	/// attribute slots 0 to 3.
	/// </summary>
	public class IncidentSiWcprKindDictionaryValue : AbstractSimpleDictionaryValue
	{
		public string SiWcprCategory
		{
			get { return Attribute0; }
			// Empty text is normalized to null before storing, in this setter and in the one
			// below.
			set { Attribute0 = string.IsNullOrEmpty(value) ? null : value; }
		}
		
		public string SiWcprSubCategory
		{
			get { return Attribute1; }
			set { Attribute1 = string.IsNullOrEmpty(value) ? null : value; }
		}
		
		public long? IncidentTypePSPId
		{
			get
			{
				long id = 0;
				// Ids are kept as text; anything that does not parse as a whole number reads as
				// null, and the setter writes null for a missing Id.
				if (long.TryParse(Attribute2, out id))
					return id;
				return null;
			}
			set { Attribute2 = value.HasValue ? value.ToString() : null; }
		}
		
		public AbstractSimpleDictionaryValue IncidentTypePSP
		{
			get
			{
				// Uses the untyped lookup, so the result is only known to be a simple dictionary
				// value.
				if (IncidentTypePSPId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById(IncidentTypePSPId.Value);
				return null;
			}
		}
		
		public long? IncidentSubTypePSPId
		{
			get
			{
				long id = 0;
				if (long.TryParse(Attribute3, out id))
					return id;
				return null;
			}
			set { Attribute3 = value.HasValue ? value.ToString() : null; }
		}
		
		public IncidentSubTypeDictionaryValue IncidentSubTypePSP
		{
			get
			{
				if (IncidentSubTypePSPId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById<IncidentSubTypeDictionaryValue>(IncidentSubTypePSPId.Value);
				return null;
			}
		}
		
		public IncidentSiWcprKindDictionaryValue()
		{
		}
		
		protected override object InternalClone(bool readOnly)
		{
		    IncidentSiWcprKindDictionaryValue clone = new IncidentSiWcprKindDictionaryValue();
			CloneDictionaryValue(clone, readOnly);
			return clone;
		}
	}
}

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	/// <summary>
	/// Incident subtype entry holding, as text in slots 0 and 1, the Ids of two
	/// IncidentSiWcprKindDictionaryValue entries, which in turn can point back to a subtype through
	/// IncidentSubTypePSPId.
	/// </summary>
	public class IncidentSubTypeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public long? SiWcprFireCategoryId
		{
			get
			{
				long id = 0;
				if (long.TryParse(Attribute0, out id))
					return id;
				return null;
			}
			set { Attribute0 = value.HasValue ? value.ToString() : null; }
		}
		
		public IncidentSiWcprKindDictionaryValue SiWcprFireCategory
		{
			get
			{
				// Each category is resolved on every read; a missing or unparsable Id returns null
				// without any lookup.
				if (SiWcprFireCategoryId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById<IncidentSiWcprKindDictionaryValue>(SiWcprFireCategoryId.Value);
				return null;
			}
		}
		
		public long? SiWcprLocalThreatCategoryId
		{
			get
			{
				long id = 0;
				if (long.TryParse(Attribute1, out id))
					return id;
				return null;
			}
			set { Attribute1 = value.HasValue ? value.ToString() : null; }
		}
		
		public IncidentSiWcprKindDictionaryValue SiWcprLocalThreatCategory
		{
			get
			{
				if (SiWcprLocalThreatCategoryId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById<IncidentSiWcprKindDictionaryValue>(SiWcprLocalThreatCategoryId.Value);
				return null;
			}
		}
		
		public IncidentSubTypeDictionaryValue()
		{
		}
		
		protected override object InternalClone(bool readOnly)
		{
		    IncidentSubTypeDictionaryValue clone = new IncidentSubTypeDictionaryValue();
			CloneDictionaryValue(clone, readOnly);
			return clone;
		}
	}
}
