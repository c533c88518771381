/*
 * A persistent report template in table SWD_SUM_DID_TPL that pairs a template name with a report
 * data string. Each setter reports the change to SetChanged before storing the value.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
public class DIDTpl : StandardPersistentEntity
{
	private string tplName;
	private string reportData;

	public string TplName
	{
		get { return tplName; }
		set
		{
			SetChanged(tplName, value);
			tplName = value;
		}
	}

	public string ReportData
	{
		get { return reportData; }
		set
		{
			SetChanged(reportData, value);
			reportData = value;
		}
	}

	#region IPersistentEntity Members

	public override string GetDBTableName()
	{
		return "SWD_SUM_DID_TPL";
	}

	/// <summary>
	/// The fields are written directly, so the setters' SetChanged calls never run on the copy.
	/// </summary>
	protected override object InternalClone(bool readOnly)
	{
		DIDTpl newOne = new DIDTpl();
		CloneEntity(newOne, readOnly);
		newOne.tplName = tplName;
		newOne.reportData = reportData;
		return newOne;
	}

	#endregion
}
}
