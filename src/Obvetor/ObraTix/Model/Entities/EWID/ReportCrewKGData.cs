/*
 * Holds one data row of a crew report that belongs to a ReportCrewKGHeader and is persisted
 * through the StandardPersistentEntity base to the table named in GetDBTableName. Each setter
 * passes the old and new value to SetChanged before it stores the value. The header, the
 * organization unit and the parent unit are not kept in sync with their ids; they are resolved
 * from the stored ids when read. Because the header is loaded lazily by ReportHeaderId, that id
 * must be set before a header object is assigned. Two count methods derive a percentage and a
 * difference from SoSum, LedzbSum and MsoPsp without storing the results, and InternalClone copies
 * every field into a new instance.
 */
using System;
using System.Data.SqlClient;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;



namespace Obvetor.ObraTix.Model.Entities.EWID 
{
	/// <summary>
	/// Every counter is a nullable long, so null stays distinct from zero. The count methods rely
	/// on this: a null or zero LedzbSum yields null, while a null SoSum yields 0 or is counted as
	/// 0.
	/// </summary>
	public class ReportCrewKGData : StandardPersistentEntity
	{		 
		/// <summary>
		/// Id of the owning header, 0 until set. On every read, the ReportHeader getter compares
		/// the cached header's Id with this value.
		/// </summary>
		private long reportHeaderId = 0;
		/// <summary>
		/// Cache for a header that was loaded or assigned through ReportHeader. Changing
		/// ReportHeaderId does not clear it; the getter detects the mismatch instead.
		/// </summary>
		private ReportCrewKGHeader reportHeader = null;		
		private string ouName = null;
		private string ouNr = null;
		/// <summary>
		/// Not nullable, unlike ouParentId, so an unset unit id reads as 0. The OU getter decides
		/// whether to look up this id by testing ouNr, not this value.
		/// </summary>
		private long ouId;
		/// <summary>
		/// Null means there is no parent unit, and OuParent then returns null without a lookup.
		/// </summary>
		private long? ouParentId = null;
		private string zdoo = null;
		private DateTime? zdoc = null;
		private string dkk = null;
		private long? leszTBcde = null;
		private long? leszJrgVBcde = null;
		private long? leszSum = null;
		private long? ledzbTBcde = null;
		private long? ledzbJrgVBcde = null;
		private long? ledzbSum = null;
		private long? jrgSwsR = null;
		private long? jrgSwsK = null;
		private long? jrgSwsI = null;
		private long? jrgSwsSum = null;
		private long? jrgNszC = null;
		private long? jrgNszD = null;
		private long? jrgNszU = null;
		private long? jrgNszWs = null;
		private long? jrgNszW = null;
		private long? jrgNszSwsk = null;
		private long? jrgNszNr = null;
		private long? jrgSn = null;
		private long? kmkpPszDPsp = null;
		private long? kmkpPszDPrm = null;
		private long? kmkpPszOna = null;
		private long? kmkpPszGo = null;
		private long? kmkpPszIsDsc = null;
		private long? kmkpPszIsDsJrg = null;
		private long? kmkpPszIsGosc = null;
		private long? kmkpPszIsK = null;
		private long? kmkpPszIsP = null;
		private long? kmkpPszIsIsr = null;
		private long? kmkpPszIc = null;
		private long? kmkpPszSr = null;
		private long? kmkpPszNszC = null;
		private long? kmkpPszNszD = null;
		private long? kmkpPszNszU = null;
		private long? kmkpPszNszWs = null;
		private long? kmkpPszNszW = null;
		private long? kmkpPszNszNr = null;
		private long? kmkpPszSn = null;
		private long? kwPszDPsp = null;
		private long? kwPszLk = null;
		private long? kwPszOna = null;
		private long? kwPszGo = null;
		private long? kwPszIsDsc = null;
		private long? kwPszIsGosc = null;
		private long? kwPszIsK = null;
		private long? kwPszIsP = null;
		private long? kwPszIsIsR = null;
		private long? kwPszIc = null;
		private long? kwPszSr = null;
		private long? kwPszNszC = null;
		private long? kwPszNszD = null;
		private long? kwPszNszU = null;
		private long? kwPszNszWs = null;
		private long? kwPszNszW = null;
		private long? kwPszNszNr = null;
		private long? kwPszSn = null;
		private long? kwWosSt = null;
		private long? kwWosC = null;
		private long? kwWosSl = null;
		private long? kwWosR = null;
		private long? kgPszDo = null;
		private long? kgPszIsDsc = null;
		private long? kgPszIsGosc = null;
		private long? kgPszIsK = null;
		private long? kgPszIsP = null;
		private long? kgPszIsIsR = null;
		private long? kgPszIc = null;
		private long? kgPszSr = null;
		private long? kgPszNszC = null;
		private long? kgPszNszD = null;
		private long? kgPszNszU = null;
		private long? kgPszNszWs = null;
		private long? kgPszNszW = null;
		private long? kgPszNszNr = null;
		private long? kgPszSn = null;
		private long? szKS = null;
		private long? szKC = null;
		private long? szKR = null;
		private long? sS = null;
		private long? soD = null;
		private long? soR = null;
		private long? soSum = null;
		private long? msoPsp = null;
		private long? msoNn = null;
		private long? msoProc = null;

		public long ReportHeaderId
		{
			set 
			{
				// Changing the id leaves the cached reportHeader in place. The next ReportHeader
				// read sees the mismatch and reloads.
				SetChanged(reportHeaderId, value);
				reportHeaderId = value;
			}
			get{ return reportHeaderId; }
		}
		
		public ReportCrewKGHeader ReportHeader
		{
			set 
			{					
				// A header whose Id differs from reportHeaderId is rejected with an
				// ArgumentException naming ReportHeader. Null passes and clears the cache. Assign
				// ReportHeaderId first, then the header.
				if (value != null && !Object.Equals(value.Id, reportHeaderId))
				{
					throw new System.ArgumentException("Ustawiany obiekt ReportHeader ma inny Id niż zapisany!", "ReportHeader");
				}												
				// The header is stored without calling SetChanged, so assigning it on its own is
				// not reported as a change of this entity.
				reportHeader = value;
			}
			get
			{ 
				// Reloads when nothing is cached or when the cached header belongs to another id.
				// For example, after ReportHeaderId changes from 5 to 7, a cached header with Id 5
				// is replaced by a fresh object that is read for 7.
				if (reportHeader == null || (reportHeader != null && !reportHeader.Id.Equals(reportHeaderId)))
				{
					reportHeader = new ReportCrewKGHeader();
					reportHeader.Id = reportHeaderId;
					if (!reportHeader.Read())
					{
						// When Read returns false, the getter returns null. The cache stays empty,
						// so the next access tries the read again.
						reportHeader = null;
					}
				}
				return reportHeader;
			}
		}
			
		public string OuName
		{
			set 
			{
				SetChanged(ouName, value);
				ouName = value;
			}
			get{ return ouName; }
		}

		public string OuNr
		{
			set 
			{
				SetChanged(ouNr, value);
				ouNr = value;
			}
			get{ return ouNr; }
		}

		public long OuId
		{
			set 
			{
				SetChanged(ouId, value);
				ouId = value;
			}
			get{ return ouId; }
		}	

		/// <summary>
		/// Looked up by ouId on every access and never cached. Returns null when ouNr is null or
		/// empty, even if ouId is set, so both fields should be filled together.
		/// </summary>
		public OrganizationUnit OU
		{
			get
			{
				if (!string.IsNullOrEmpty(ouNr))
				{
					return DataFramework.OUDictionaryFramework.GetOUById(ouId);
				}
				else
				{
					return null;
				}
			}
		}

		public long? OuParentId
		{
			set 
			{
				SetChanged(ouParentId, value);
				ouParentId = value;
			}
			get{ return ouParentId; }
		}

		public string Zdoo
		{
			set 
			{
				SetChanged(zdoo, value);
				zdoo = value;
			}
			get{ return zdoo; }
		}

		public DateTime? Zdoc
		{
			set 
			{
				SetChanged(zdoc, value);
				zdoc = value;
			}
			get{ return zdoc; }
		}	

		public OrganizationUnit OuParent
		{
			
			get
			{
				// Resolved from ouParentId on every read, through the same dictionary lookup that
				// OU uses.
				if (ouParentId!=null  )
				{
					return DataFramework.OUDictionaryFramework.GetOUById(ouParentId.Value);
				}
				else
				{
					return null;
				}
			}
		}


		public string Dkk
		{
			set 
			{
				SetChanged(dkk, value);
				dkk = value;
			}
			get{ return dkk; }
		}

		/// <summary>
		/// Like every counter property, the setter reports the old and new values to SetChanged and
		/// then stores the value, and the getter returns the field unchanged.
		/// </summary>
		public long? LeszTBcde
		{
			set 
			{
				SetChanged(leszTBcde, value);
				leszTBcde = value;
			}
			get{ return leszTBcde; }
		}

		public long? LeszJrgVBcde
		{
			set 
			{
				SetChanged(leszJrgVBcde, value);
				leszJrgVBcde = value;
			}
			get{ return leszJrgVBcde; }
		}

		/// <summary>
		/// Stored as supplied; nothing in this class computes it from LeszTBcde and LeszJrgVBcde.
		/// </summary>
		public long? LeszSum
		{
			set 
			{
				SetChanged(leszSum, value);
				leszSum = value;
			}
			get{ return leszSum; }
		}

		public long? LedzbTBcde
		{
			set 
			{
				SetChanged(ledzbTBcde, value);
				ledzbTBcde = value;
			}
			get{ return ledzbTBcde; }
		}

		public long? LedzbJrgVBcde
		{
			set 
			{
				SetChanged(ledzbJrgVBcde, value);
				ledzbJrgVBcde = value;
			}
			get{ return ledzbJrgVBcde; }
		}

		/// <summary>
		/// Divisor of the percentage in CountMsoProc. A null or 0 value here makes that method
		/// return null.
		/// </summary>
		public long? LedzbSum
		{
			set 
			{
				SetChanged(ledzbSum, value);
				ledzbSum = value;
			}
			get{ return ledzbSum; }
		}

		public long? JrgSwsR
		{
			set 
			{
				SetChanged(jrgSwsR, value);
				jrgSwsR = value;
			}
			get{ return jrgSwsR; }
		}

		public long? JrgSwsK
		{
			set 
			{
				SetChanged(jrgSwsK, value);
				jrgSwsK = value;
			}
			get{ return jrgSwsK; }
		}

		public long? JrgSwsI
		{
			set 
			{
				SetChanged(jrgSwsI, value);
				jrgSwsI = value;
			}
			get{ return jrgSwsI; }
		}

		public long? JrgSwsSum
		{
			set 
			{
				SetChanged(jrgSwsSum, value);
				jrgSwsSum = value;
			}
			get{ return jrgSwsSum; }
		}

		public long? JrgNszC
		{
			set 
			{
				SetChanged(jrgNszC, value);
				jrgNszC = value;
			}
			get{ return jrgNszC; }
		}

		public long? JrgNszD
		{
			set 
			{
				SetChanged(jrgNszD, value);
				jrgNszD = value;
			}
			get{ return jrgNszD; }
		}

		public long? JrgNszU
		{
			set 
			{
				SetChanged(jrgNszU, value);
				jrgNszU = value;
			}
			get{ return jrgNszU; }
		}

		public long? JrgNszWs
		{
			set 
			{
				SetChanged(jrgNszWs, value);
				jrgNszWs = value;
			}
			get{ return jrgNszWs; }
		}

		public long? JrgNszW
		{
			set 
			{
				SetChanged(jrgNszW, value);
				jrgNszW = value;
			}
			get{ return jrgNszW; }
		}

		public long? JrgNszSwsk
		{
			set 
			{
				SetChanged(jrgNszSwsk, value);
				jrgNszSwsk = value;
			}
			get{ return jrgNszSwsk; }
		}

		public long? JrgNszNr
		{
			set 
			{
				SetChanged(jrgNszNr, value);
				jrgNszNr = value;
			}
			get{ return jrgNszNr; }
		}

		public long? JrgSn
		{
			set 
			{
				SetChanged(jrgSn, value);
				jrgSn = value;
			}
			get{ return jrgSn; }
		}

		public long? KmkpPszDPsp
		{
			set 
			{
				SetChanged(kmkpPszDPsp, value);
				kmkpPszDPsp = value;
			}
			get{ return kmkpPszDPsp; }
		}

		public long? KmkpPszDPrm
		{
			set 
			{
				SetChanged(kmkpPszDPrm, value);
				kmkpPszDPrm = value;
			}
			get{ return kmkpPszDPrm; }
		}

		public long? KmkpPszOna
		{
			set 
			{
				SetChanged(kmkpPszOna, value);
				kmkpPszOna = value;
			}
			get{ return kmkpPszOna; }
		}

		public long? KmkpPszGo
		{
			set 
			{
				SetChanged(kmkpPszGo, value);
				kmkpPszGo = value;
			}
			get{ return kmkpPszGo; }
		}

		public long? KmkpPszIsDsc
		{
			set 
			{
				SetChanged(kmkpPszIsDsc, value);
				kmkpPszIsDsc = value;
			}
			get{ return kmkpPszIsDsc; }
		}

		public long? KmkpPszIsDsJrg
		{
			set 
			{
				SetChanged(kmkpPszIsDsJrg, value);
				kmkpPszIsDsJrg = value;
			}
			get{ return kmkpPszIsDsJrg; }
		}

		public long? KmkpPszIsGosc
		{
			set 
			{
				SetChanged(kmkpPszIsGosc, value);
				kmkpPszIsGosc = value;
			}
			get{ return kmkpPszIsGosc; }
		}

		public long? KmkpPszIsK
		{
			set 
			{
				SetChanged(kmkpPszIsK, value);
				kmkpPszIsK = value;
			}
			get{ return kmkpPszIsK; }
		}

		public long? KmkpPszIsP
		{
			set 
			{
				SetChanged(kmkpPszIsP, value);
				kmkpPszIsP = value;
			}
			get{ return kmkpPszIsP; }
		}

		public long? KmkpPszIsIsr
		{
			set 
			{
				SetChanged(kmkpPszIsIsr, value);
				kmkpPszIsIsr = value;
			}
			get{ return kmkpPszIsIsr; }
		}

		public long? KmkpPszIc
		{
			set 
			{
				SetChanged(kmkpPszIc, value);
				kmkpPszIc = value;
			}
			get{ return kmkpPszIc; }
		}

		public long? KmkpPszSr
		{
			set 
			{
				SetChanged(kmkpPszSr, value);
				kmkpPszSr = value;
			}
			get{ return kmkpPszSr; }
		}

		public long? KmkpPszNszC
		{
			set 
			{
				SetChanged(kmkpPszNszC, value);
				kmkpPszNszC = value;
			}
			get{ return kmkpPszNszC; }
		}

		public long? KmkpPszNszD
		{
			set 
			{
				SetChanged(kmkpPszNszD, value);
				kmkpPszNszD = value;
			}
			get{ return kmkpPszNszD; }
		}

		public long? KmkpPszNszU
		{
			set 
			{
				SetChanged(kmkpPszNszU, value);
				kmkpPszNszU = value;
			}
			get{ return kmkpPszNszU; }
		}

		public long? KmkpPszNszWs
		{
			set 
			{
				SetChanged(kmkpPszNszWs, value);
				kmkpPszNszWs = value;
			}
			get{ return kmkpPszNszWs; }
		}

		public long? KmkpPszNszW
		{
			set 
			{
				SetChanged(kmkpPszNszW, value);
				kmkpPszNszW = value;
			}
			get{ return kmkpPszNszW; }
		}

		public long? KmkpPszNszNr
		{
			set 
			{
				SetChanged(kmkpPszNszNr, value);
				kmkpPszNszNr = value;
			}
			get{ return kmkpPszNszNr; }
		}

		public long? KmkpPszSn
		{
			set 
			{
				SetChanged(kmkpPszSn, value);
				kmkpPszSn = value;
			}
			get{ return kmkpPszSn; }
		}

		public long? KwPszDPsp
		{
			set 
			{
				SetChanged(kwPszDPsp, value);
				kwPszDPsp = value;
			}
			get{ return kwPszDPsp; }
		}

		public long? KwPszLk
		{
			set 
			{
				SetChanged(kwPszLk, value);
				kwPszLk = value;
			}
			get{ return kwPszLk; }
		}

		public long? KwPszOna
		{
			set 
			{
				SetChanged(kwPszOna, value);
				kwPszOna = value;
			}
			get{ return kwPszOna; }
		}

		public long? KwPszGo
		{
			set 
			{
				SetChanged(kwPszGo, value);
				kwPszGo = value;
			}
			get{ return kwPszGo; }
		}

		public long? KwPszIsDsc
		{
			set 
			{
				SetChanged(kwPszIsDsc, value);
				kwPszIsDsc = value;
			}
			get{ return kwPszIsDsc; }
		}

		public long? KwPszIsGosc
		{
			set 
			{
				SetChanged(kwPszIsGosc, value);
				kwPszIsGosc = value;
			}
			get{ return kwPszIsGosc; }
		}

		public long? KwPszIsK
		{
			set 
			{
				SetChanged(kwPszIsK, value);
				kwPszIsK = value;
			}
			get{ return kwPszIsK; }
		}

		public long? KwPszIsP
		{
			set 
			{
				SetChanged(kwPszIsP, value);
				kwPszIsP = value;
			}
			get{ return kwPszIsP; }
		}

		public long? KwPszIsIsR
		{
			set 
			{
				SetChanged(kwPszIsIsR, value);
				kwPszIsIsR = value;
			}
			get{ return kwPszIsIsR; }
		}

		public long? KwPszIc
		{
			set 
			{
				SetChanged(kwPszIc, value);
				kwPszIc = value;
			}
			get{ return kwPszIc; }
		}

		public long? KwPszSr
		{
			set 
			{
				SetChanged(kwPszSr, value);
				kwPszSr = value;
			}
			get{ return kwPszSr; }
		}

		public long? KwPszNszC
		{
			set 
			{
				SetChanged(kwPszNszC, value);
				kwPszNszC = value;
			}
			get{ return kwPszNszC; }
		}

		public long? KwPszNszD
		{
			set 
			{
				SetChanged(kwPszNszD, value);
				kwPszNszD = value;
			}
			get{ return kwPszNszD; }
		}

		public long? KwPszNszU
		{
			set 
			{
				SetChanged(kwPszNszU, value);
				kwPszNszU = value;
			}
			get{ return kwPszNszU; }
		}

		public long? KwPszNszWs
		{
			set 
			{
				SetChanged(kwPszNszWs, value);
				kwPszNszWs = value;
			}
			get{ return kwPszNszWs; }
		}

		public long? KwPszNszW
		{
			set 
			{
				SetChanged(kwPszNszW, value);
				kwPszNszW = value;
			}
			get{ return kwPszNszW; }
		}

		public long? KwPszNszNr
		{
			set 
			{
				SetChanged(kwPszNszNr, value);
				kwPszNszNr = value;
			}
			get{ return kwPszNszNr; }
		}

		public long? KwPszSn
		{
			set 
			{
				SetChanged(kwPszSn, value);
				kwPszSn = value;
			}
			get{ return kwPszSn; }
		}

		public long? KwWosSt
		{
			set 
			{
				SetChanged(kwWosSt, value);
				kwWosSt = value;
			}
			get{ return kwWosSt; }
		}

		public long? KwWosC
		{
			set 
			{
				SetChanged(kwWosC, value);
				kwWosC = value;
			}
			get{ return kwWosC; }
		}

		public long? KwWosSl
		{
			set 
			{
				SetChanged(kwWosSl, value);
				kwWosSl = value;
			}
			get{ return kwWosSl; }
		}

		public long? KwWosR
		{
			set 
			{
				SetChanged(kwWosR, value);
				kwWosR = value;
			}
			get{ return kwWosR; }
		}

		public long? KgPszDo
		{
			set 
			{
				SetChanged(kgPszDo, value);
				kgPszDo = value;
			}
			get{ return kgPszDo; }
		}

		public long? KgPszIsDsc
		{
			set 
			{
				SetChanged(kgPszIsDsc, value);
				kgPszIsDsc = value;
			}
			get{ return kgPszIsDsc; }
		}

		public long? KgPszIsGosc
		{
			set 
			{
				SetChanged(kgPszIsGosc, value);
				kgPszIsGosc = value;
			}
			get{ return kgPszIsGosc; }
		}

		public long? KgPszIsK
		{
			set 
			{
				SetChanged(kgPszIsK, value);
				kgPszIsK = value;
			}
			get{ return kgPszIsK; }
		}

		public long? KgPszIsP
		{
			set 
			{
				SetChanged(kgPszIsP, value);
				kgPszIsP = value;
			}
			get{ return kgPszIsP; }
		}

		public long? KgPszIsIsR
		{
			set 
			{
				SetChanged(kgPszIsIsR, value);
				kgPszIsIsR = value;
			}
			get{ return kgPszIsIsR; }
		}

		public long? KgPszIc
		{
			set 
			{
				SetChanged(kgPszIc, value);
				kgPszIc = value;
			}
			get{ return kgPszIc; }
		}

		public long? KgPszSr
		{
			set 
			{
				SetChanged(kgPszSr, value);
				kgPszSr = value;
			}
			get{ return kgPszSr; }
		}

		public long? KgPszNszC
		{
			set 
			{
				SetChanged(kgPszNszC, value);
				kgPszNszC = value;
			}
			get{ return kgPszNszC; }
		}

		public long? KgPszNszD
		{
			set 
			{
				SetChanged(kgPszNszD, value);
				kgPszNszD = value;
			}
			get{ return kgPszNszD; }
		}

		public long? KgPszNszU
		{
			set 
			{
				SetChanged(kgPszNszU, value);
				kgPszNszU = value;
			}
			get{ return kgPszNszU; }
		}

		public long? KgPszNszWs
		{
			set 
			{
				SetChanged(kgPszNszWs, value);
				kgPszNszWs = value;
			}
			get{ return kgPszNszWs; }
		}

		public long? KgPszNszW
		{
			set 
			{
				SetChanged(kgPszNszW, value);
				kgPszNszW = value;
			}
			get{ return kgPszNszW; }
		}

		public long? KgPszNszNr
		{
			set 
			{
				SetChanged(kgPszNszNr, value);
				kgPszNszNr = value;
			}
			get{ return kgPszNszNr; }
		}

		public long? KgPszSn
		{
			set 
			{
				SetChanged(kgPszSn, value);
				kgPszSn = value;
			}
			get{ return kgPszSn; }
		}

		public long? SzKS
		{
			set 
			{
				SetChanged(szKS, value);
				szKS = value;
			}
			get{ return szKS; }
		}

		public long? SzKC
		{
			set 
			{
				SetChanged(szKC, value);
				szKC = value;
			}
			get{ return szKC; }
		}

		public long? SzKR
		{
			set 
			{
				SetChanged(szKR, value);
				szKR = value;
			}
			get{ return szKR; }
		}

	    public long? SS
	    {
	        set
	        {
	            SetChanged(sS, value);
	            sS = value;
	        }
	        get { return sS; }
	    }

		public long? SoD
		{
			set 
			{
				SetChanged(soD, value);
				soD = value;
			}
			get{ return soD; }
		}

		public long? SoR
		{
			set 
			{
				SetChanged(soR, value);
				soR = value;
			}
			get{ return soR; }
		}

		/// <summary>
		/// Numerator in CountMsoProc and the value the subtraction in CountMsoNn starts from.
		/// </summary>
		public long? SoSum
		{
			set 
			{
				SetChanged(soSum, value);
				soSum = value;
			}
			get{ return soSum; }
		}

		public long? MsoPsp
		{
			set 
			{
				SetChanged(msoPsp, value);
				msoPsp = value;
			}
			get{ return msoPsp; }
		}

		/// <summary>
		/// Plain storage. CountMsoNn does not write here, so a caller must assign its result if the
		/// value should be persisted.
		/// </summary>
		public long? MsoNn
		{
			set 
			{
				SetChanged(msoNn, value);
				msoNn = value;
			}
			get{ return msoNn; }
		}

		/// <summary>
		/// Plain storage. CountMsoProc does not write here, so a caller must assign its result if
		/// the value should be persisted.
		/// </summary>
		public long? MsoProc
		{
			set 
			{
				SetChanged(msoProc, value);
				msoProc = value;
			}
			get{ return msoProc; }
		}		

		public bool IsReportHeaderSet()
		{
			// Tests only the cached field and never triggers the lazy Read done by the
			// ReportHeader getter. InternalClone depends on this so that cloning does not call
			// Read.
			return reportHeader != null;
		}
	    #region Count Method

        //Metoda zlicza porównanie SoSum/LedzbSum

        public long? CountMsoProc()
        {

            // Only units of type JRG or SiOS get a percentage; any other unit type gives null.
            // When OU is null, because ouNr is empty or the lookup finds nothing, the check passes
            // and the percentage is still computed. Each access to OU repeats the GetOUById call.
            if (OU != null && (OU.TypeId != (long)OrganizationUnitTypes.JRG && OU.TypeId != (long)OrganizationUnitTypes.SiOS)) 
            {
                return null;
            }

            // Guards the division below: without a base value there is no percentage.
            if (LedzbSum == null || LedzbSum == 0)
            {
                return null;
            }

            // A missing or zero SoSum gives 0 rather than null, so a unit with a base value but no
            // SoSum reports 0 percent.
            if (SoSum == null || SoSum == 0)
            {
                return 0;
            }
            // Multiplying by 1.00 forces double division before scaling to percent. For example,
            // SoSum 45 and LedzbSum 60 give 45 / 60.0 * 100 = 75. Math.Round rounds half to even
            // by default, so SoSum 1 and LedzbSum 8 give 12.5, which becomes 12. The result
            // exceeds 100 when SoSum is larger than LedzbSum.
            return (long)Math.Round(((SoSum.Value) / ((LedzbSum.Value)*1.00) *100.00));
        }

        //Metoda zlicza SoSum-MsoPsp

        public long? CountMsoNn()
        {
            if (OU != null)
            {
                // For JRG and SiOS units the result is the percentage from CountMsoProc, not a
                // difference, so the same call returns two kinds of value depending on the unit
                // type.
                if (OU.TypeId == (long)OrganizationUnitTypes.JRG || OU.TypeId == (long)OrganizationUnitTypes.SiOS)
                {
                    return CountMsoProc();
                }
            }
            // Null counts as 0 on both sides. For example, SoSum 120 and MsoPsp 30 give 90, SoSum
            // null and MsoPsp 30 give -30, and both null give 0. Negative results are not clamped.
            long wos = SoSum.HasValue ? SoSum.Value : 0;
            long psp = MsoPsp.HasValue ? MsoPsp.Value : 0;
            return (wos - psp);
            
        }

        #endregion



        #region StandardPersistentEntity members

	    /// <summary>
		/// Zwraca nazwę tabeli z bazy danych, używanej do przechowywania bieżącego obiektu.
		/// </summary>
		public override string GetDBTableName()
		{
			// Returned by this override as the storage table name; changing it points the entity
			// at a different table.
			return "SWD_SUM_RAP_OBS_KG_DANE";
		}

		#endregion		
		
		#region IObjectCloning members
		
		protected override object InternalClone(bool readOnly)
		{
			// The clone is built with the parameterless constructor, and CloneEntity then copies
			// the base-class state using the same readOnly flag.
			ReportCrewKGData clone = new ReportCrewKGData();
			CloneEntity(clone, readOnly);
			// The id is copied even when no header is loaded, so the clone can still load its own
			// header lazily through ReportHeader.
			clone.reportHeaderId = this.reportHeaderId;
			
			#region clone child object

			// The header is deep-copied only if it was already loaded. The readOnly flag selects
			// CloneReadOnly or Clone, so the header's mode matches the clone's.
			if (IsReportHeaderSet())
			{
				if (readOnly)
				{
					clone.reportHeader = (ReportCrewKGHeader)this.reportHeader.CloneReadOnly();
				}
				else
				{
					clone.reportHeader = (ReportCrewKGHeader)this.reportHeader.Clone();
				}
			}
			#endregion




            // Fields are assigned directly instead of through the setters, so SetChanged is not
            // called for them on the clone. A field added to this class must also be copied here,
            // or the clone keeps that field's initial value.
            clone.ouName = ouName;
            clone.ouNr = ouNr;
            clone.ouId = ouId;
            clone.ouParentId = ouParentId;
            clone.zdoo = zdoo;
            clone.zdoc = zdoc;
            clone.dkk = dkk;
            clone.leszTBcde = leszTBcde;
            clone.leszJrgVBcde = leszJrgVBcde;
            clone.leszSum = leszSum;
            clone.ledzbTBcde = ledzbTBcde;
            clone.ledzbJrgVBcde = ledzbJrgVBcde;
            clone.ledzbSum = ledzbSum;
            clone.jrgSwsR = jrgSwsR;
            clone.jrgSwsK = jrgSwsK;
            clone.jrgSwsI = jrgSwsI;
            clone.jrgSwsSum = jrgSwsSum;
            clone.jrgNszC = jrgNszC;
            clone.jrgNszD = jrgNszD;
            clone.jrgNszU = jrgNszU;
            clone.jrgNszWs = jrgNszWs;
            clone.jrgNszW = jrgNszW;
            clone.jrgNszSwsk = jrgNszSwsk;
            clone.jrgNszNr = jrgNszNr;
            clone.jrgSn = jrgSn;
            clone.kmkpPszDPsp = kmkpPszDPsp;
            clone.kmkpPszDPrm = kmkpPszDPrm;
            clone.kmkpPszOna = kmkpPszOna;
            clone.kmkpPszGo = kmkpPszGo;
            clone.kmkpPszIsDsc = kmkpPszIsDsc;
            clone.kmkpPszIsDsJrg = kmkpPszIsDsJrg;
            clone.kmkpPszIsGosc = kmkpPszIsGosc;
            clone.kmkpPszIsK = kmkpPszIsK;
            clone.kmkpPszIsP = kmkpPszIsP;
            clone.kmkpPszIsIsr = kmkpPszIsIsr;
            clone.kmkpPszIc = kmkpPszIc;
            clone.kmkpPszSr = kmkpPszSr;
            clone.kmkpPszNszC = kmkpPszNszC;
            clone.kmkpPszNszD = kmkpPszNszD;
            clone.kmkpPszNszU = kmkpPszNszU;
            clone.kmkpPszNszWs = kmkpPszNszWs;
            clone.kmkpPszNszW = kmkpPszNszW;
            clone.kmkpPszNszNr = kmkpPszNszNr;
            clone.kmkpPszSn = kmkpPszSn;
            clone.kwPszDPsp = kwPszDPsp;
            clone.kwPszLk = kwPszLk;
            clone.kwPszOna = kwPszOna;
            clone.kwPszGo = kwPszGo;
            clone.kwPszIsDsc = kwPszIsDsc;
            clone.kwPszIsGosc = kwPszIsGosc;
            clone.kwPszIsK = kwPszIsK;
            clone.kwPszIsP = kwPszIsP;
            clone.kwPszIsIsR = kwPszIsIsR;
            clone.kwPszIc = kwPszIc;
            clone.kwPszSr = kwPszSr;
            clone.kwPszNszC = kwPszNszC;
            clone.kwPszNszD = kwPszNszD;
            clone.kwPszNszU = kwPszNszU;
            clone.kwPszNszWs = kwPszNszWs;
            clone.kwPszNszW = kwPszNszW;
            clone.kwPszNszNr = kwPszNszNr;
            clone.kwPszSn = kwPszSn;
            clone.kwWosSt = kwWosSt;
            clone.kwWosC = kwWosC;
            clone.kwWosSl = kwWosSl;
            clone.kwWosR = kwWosR;
            clone.kgPszDo = kgPszDo;
            clone.kgPszIsDsc = kgPszIsDsc;
            clone.kgPszIsGosc = kgPszIsGosc;
            clone.kgPszIsK = kgPszIsK;
            clone.kgPszIsP = kgPszIsP;
            clone.kgPszIsIsR = kgPszIsIsR;
            clone.kgPszIc = kgPszIc;
            clone.kgPszSr = kgPszSr;
            clone.kgPszNszC = kgPszNszC;
            clone.kgPszNszD = kgPszNszD;
            clone.kgPszNszU = kgPszNszU;
            clone.kgPszNszWs = kgPszNszWs;
            clone.kgPszNszW = kgPszNszW;
            clone.kgPszNszNr = kgPszNszNr;
            clone.kgPszSn = kgPszSn;
            clone.szKS = szKS;
            clone.szKC = szKC;
            clone.szKR = szKR;
            clone.sS = sS;
            clone.soD = soD;
            clone.soR = soR;
            clone.soSum = soSum;
            clone.msoPsp = msoPsp;
            // The stored msoNn and msoProc are copied as they are and are not recomputed by the
            // count methods.
            clone.msoNn = msoNn;
            clone.msoProc = msoProc;

			return clone;
		}
		#endregion

	}
}
