/*
 * Gathers change-request status entries for a report and reduces them to one acceptance state.
 * AddChangeRequestStatus appends entries. GetMeldunekAcceptState scans them for a given report
 * version and returns null when no rule matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	public class MeldunekCheckResult
	{
		private const Int64 ChangeRequestRejectedStatusId = 7064100001L;
		private const Int64 ChangeRequestAcceptedStatusId = 6894100001L;

		private Int64 meldunekRecVerNo;
		public Int64 MeldunekRecVerNo
		{
			get { return this.meldunekRecVerNo; }
			set { this.meldunekRecVerNo = value; }
		}

		private Boolean checkResult;
		public Boolean CheckResult
		{
			get { return this.checkResult; }
			set { this.checkResult = value; }
		}

		/// <summary>
		/// One recorded status paired with the version it was checked against; duplicates are kept
		/// as added.
		/// </summary>
		private class ChangeRequestStatus
		{
			private Int64 statusId;
			public Int64 StatusId
			{
				get { return this.statusId; }
				set { this.statusId = value; }
			}

			private Int64 checkRecVerNo;
			public Int64 CheckRecVerNo
			{
				get { return this.checkRecVerNo; }
				set { this.checkRecVerNo = value; }
			}
		}

		private List<ChangeRequestStatus> changeRequestStatusList = new List<ChangeRequestStatus>();

		public void AddChangeRequestStatus(Int64 statusId, Int64 checkRecVerNo)
		{
			ChangeRequestStatus item = new ChangeRequestStatus();
			item.StatusId = statusId;
			item.CheckRecVerNo = checkRecVerNo;
			this.changeRequestStatusList.Add(item);
		}

		public MeldunekBase.MeldunekAcceptState? GetMeldunekAcceptState(Int64 meldunekRecVerNo)
		{
			MeldunekBase.MeldunekAcceptState? result = null;

			// Rejection for the requested version is tested first, so a version with both rejected
			// and accepted entries yields ChangeRequestRejected.
			if (changeRequestStatusList.FirstOrDefault(o => o.CheckRecVerNo == meldunekRecVerNo && o.StatusId == ChangeRequestRejectedStatusId) != null) return MeldunekBase.MeldunekAcceptState.ChangeRequestRejected;
			if (changeRequestStatusList.FirstOrDefault(o => o.CheckRecVerNo == meldunekRecVerNo && o.StatusId == ChangeRequestAcceptedStatusId) != null) return MeldunekBase.MeldunekAcceptState.ChangeRequestAccepted;
			// Unlike the two checks above, this one scans entries of every version. An entry with
			// another status counts as unhandled when no rejected or accepted entry shares its
			// CheckRecVerNo. Example: with entries (other status, version 2) and (accepted,
			// version 3), argument 3 returns ChangeRequestAccepted, and argument 4 returns
			// ChangeRequestNotHandled.
			if (changeRequestStatusList.FirstOrDefault(o => o.StatusId != ChangeRequestRejectedStatusId && o.StatusId != ChangeRequestAcceptedStatusId && changeRequestStatusList.FirstOrDefault(p => (p.StatusId == ChangeRequestRejectedStatusId || p.StatusId == ChangeRequestAcceptedStatusId) && p.CheckRecVerNo == o.CheckRecVerNo) == null) != null) return MeldunekBase.MeldunekAcceptState.ChangeRequestNotHandled;

			return result;
		}
	}
}
