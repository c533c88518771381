using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
/// <summary>
/// One stored version of a daily report; Report4day and ReportVer together identify which day and
/// which revision it is.
/// </summary>
public class DID : StandardPersistentEntity
{
	private DateTime report4day;
	private int reportVer;
	private long? bsisId;
	private BSISPerson bsis;
	private string bsisName;
	private bool migrated;
	private string reportData;

	public DateTime Report4day
	{
		get { return report4day; }
		set
		{
			// SetChanged is called with the old value before assignment so the base entity can
			// compare old and new to track the change.
			SetChanged(report4day, value);
			report4day = value;
		}
	}

	public int ReportVer
	{
		get { return reportVer; }
		set
		{
			SetChanged(reportVer, value);
			reportVer = value;
		}
	}

	public long? BsisId
	{
		get { return bsisId; }
		set
		{
			SetChanged(bsisId, value);
			bsisId = value;
		}
	}

	/// <summary>
	/// Zwraca obiekt <see cref="BSISPerson"/>. Pobrany z referencji przy
	/// wywołaniu getter'a.
	/// Kiedy nie ma obiektu BsisId ustawia na null.
	/// </summary>
	public BSISPerson Bsis
	{
		get
		{
			// With no BsisId the cached object is cleared, so the getter never returns a person
			// left over from a previous id.
			if (!bsisId.HasValue)
			{
				bsis = null;
			}
			else if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId.Value)))
			{
				bsis = new BSISPerson();
				bsis.Id = bsisId.Value;
				// A failed read leaves the property null, and the next get tries the read again.
				if (!bsis.Read())
				{
					bsis = null;
				}
			}
			return bsis;
		}
		set
		{
			if (value != null)
			{
				// Rejects an object whose Id differs from BsisId, so BsisId must be set first;
				// null is always accepted and only clears the cache.
				if (value.Id != bsisId)
				{
					throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
				}
			}
			// Unlike the other setters this does not call SetChanged, because only BsisId is
			// tracked.
			bsis = value;
		}
	}

	public string BsisName
	{
		get { return bsisName; }
		set
		{
			SetChanged(bsisName, value);
			bsisName = value;
		}
	}

	public bool Migrated
	{
		get { return migrated; }
		set
		{
			SetChanged(migrated, value);
			migrated = value;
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

	/// <summary>
	/// Pobiera nazwę Bsisa w zależności od tego czy obiekt <see cref="Bsis"/>
	/// został załadowany. Jeżeli tak, to używa jego warttości. Jeżeli nie, to używa
	/// zapisanej nazwy.
	/// </summary>
	public string BsisFullName
	{
		get
		{
			// Going through the Bsis getter may read from storage; when the person cannot be
			// loaded this falls back to the stored BsisName.
			if (Bsis != null)
			{
				return Bsis.Name;
			}
			else
			{
				return bsisName;
			}
		}
	}

	/// <summary>
	/// Pobiera informację o tym, czy został załadowany obiekt <see cref="BSISPerson"/>
	/// </summary>
	public bool IsBsisSet()
	{
		// Checks only the cached field, so unlike the Bsis getter it never triggers a read.
		return bsis != null;
	}

	#region IPersistentEntity Members

	public override string GetDBTableName()
	{
		return "SWD_SUM_DID";
	}

	protected override object InternalClone(bool readOnly)
	{
		DID newDID = new DID();
		CloneEntity(newDID, readOnly);
		newDID.report4day = report4day;
		newDID.reportVer = reportVer;
		newDID.bsisId = bsisId;
		// The person is copied only when already cached; otherwise the clone loads it lazily from
		// bsisId.
		if (IsBsisSet())
		{
			if (readOnly)
			{
				newDID.bsis = (BSISPerson)bsis.CloneReadOnly();
			}
			else
			{
				newDID.bsis = (BSISPerson)bsis.Clone();
			}
		}
		newDID.bsisName = bsisName;
		newDID.migrated = migrated;
		newDID.reportData = reportData;
		return newDID;
	}

	#endregion
 }
}
