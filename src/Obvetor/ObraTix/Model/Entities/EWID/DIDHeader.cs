/*
 * A plain data holder for one version of a report, with no base class and no change tracking. It
 * carries the Report4day, ReportVer and BsisName values that DID also has, plus an Id and a
 * Created time.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
public class DIDHeader
{
	private long id;
	private DateTime report4day;
	private int reportVer;
	private string bsisName;
	private DateTime created;
	private bool isLastVersion;

	public long Id
	{
		get { return id; }
		set { id = value; }
	}

	public DateTime Report4day
	{
		get { return report4day; }
		set { report4day = value;  }
	}

	public int ReportVer
	{
		get { return reportVer; }
        set { reportVer = value;  }
	}

	public string BsisName
	{
		get { return bsisName; }
		set { bsisName = value; }
	}

	public DateTime Created
	{
		get { return created; }
		set { created = value; }
	}

	/// <summary>
	/// This is only a stored flag: nothing in this class compares versions to set it.
	/// </summary>
	public bool IsLastVersion
	{
		get { return isLastVersion; }
		set { isLastVersion = value; }
	}
}
}
