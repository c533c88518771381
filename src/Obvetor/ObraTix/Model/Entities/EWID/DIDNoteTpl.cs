/*
 * A persistent note template stored in table SWD_SUM_DID_NOTE_TPL, holding a destination, a
 * template name and one named paragraph of text. Every setter passes the old and new value to
 * SetChanged before assigning, so the base entity can see what changed.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
public class DIDNoteTpl : StandardPersistentEntity
{
	private DIDNoteTplDst noteDst;
	private string tplName;
	private string paragrafName;
	private string paragrafText;

	public DIDNoteTplDst NoteDst
	{
		get { return noteDst; }
		set
		{
			SetChanged(noteDst, value);
			noteDst = value;
		}
	}

	public string TplName
	{
		get { return tplName; }
		set
		{
			SetChanged(tplName, value);
			tplName = value;
		}
	}

	public string ParagrafName
	{
		get { return paragrafName; }
		set
		{
			SetChanged(paragrafName, value);
			paragrafName = value;
		}
	}

	public string ParagrafText
	{
		get { return paragrafText; }
		set
		{
			SetChanged(paragrafText, value);
			paragrafText = value;
		}
	}

	#region IPersistentEntity Members

	public override string GetDBTableName()
	{
		return "SWD_SUM_DID_NOTE_TPL";
	}

	/// <summary>
	/// This copies the fields directly instead of going through the setters, so the copy's change
	/// state comes only from CloneEntity and not from these assignments.
	/// </summary>
	protected override object InternalClone(bool readOnly)
	{
		DIDNoteTpl newOne = new DIDNoteTpl();
		CloneEntity(newOne, readOnly);

		newOne.tplName = tplName;
		newOne.noteDst = noteDst;
		newOne.paragrafName = paragrafName;
		newOne.paragrafText = paragrafText;
		return newOne;
	}

	#endregion
}
}
