/*
 * Carries the counters for one reporting period between DateFrom and DateTo as a plain in-memory
 * object. Unlike the persistent entities beside it, it has no base class, no table name, no clone
 * and no change tracking, so this class never saves or marks a value it is given. Each of the 66
 * int counters is a separate field with a pass-through property, and 29 of them have a
 * Rok-suffixed counterpart. Nothing here computes, sums or validates any count: every number is
 * whatever the caller assigned.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
/// <summary>
/// EwidStatParameter.ClassFieldName is documented as naming a field of this class, so the field
/// names here are part of that stored mapping, and renaming one can leave a stored parameter
/// pointing at no field.
/// </summary>
public class DailyInformation
{
	/// <summary>
	/// No check links the two dates: DateTo may be earlier than DateFrom, and a date that is never
	/// set stays at DateTime.MinValue.
	/// </summary>
	private DateTime dateFrom;
	private DateTime dateTo;
	/// <summary>
	/// Every counter defaults to 0, so an object that was never filled reads the same as a period
	/// with no events, and callers that need to tell these apart must track that themselves.
	/// </summary>
	private int interwencje;
	private int pozary;
	/// <summary>
	/// Sub-counts such as PozaryMale through PozaryBduze are stored apart from Pozary, and the
	/// class does not require them to add up to the total, so a mismatch passes through unchanged.
	/// </summary>
	private int pozaryMale;
	private int pozarySrednie;
	private int pozaryDuze;
	private int pozaryBduze;
	private int mz;
	private int mzMale;
	private int mzLokalne;
	private int mzSrednie;
	private int mzDuze;
	private int mzGigantyczne;
	private int af;
	private int afZlosliwe;
	private int afDobraWiara;
	private int afInstalacja;
	/// <summary>
	/// Zastepy, Strazacy and their per-kind splits exist only for the period: none of these eight
	/// fields has a Rok-suffixed version.
	/// </summary>
	private int zastepy;
	private int strazacy;
	private int zastepyPozary;
	private int zastepyMz;
	private int zastepyAf;
	private int strazacyPozary;
	private int strazacyMz;
	private int strazacyAf;
	private int poszkodowani;
	/// <summary>
	/// The Ogolem, Ratownicy and Inni counters come in matching triples for Pozary and for Mz, and
	/// each is set on its own, with no total computed from the other two.
	/// </summary>
	private int smiertOgolemPozary;
	private int smiertRatownicyPozary;
	private int smiertInniPozary;
	private int smiertOgolemMz;
	private int smiertRatownicyMz;
	private int smiertInniMz;
	private int ranniOgolemPozary;
	private int ranniRatownicyPozary;
	private int ranniInniPozary;
	private int ranniOgolemMz;
	private int ranniRatownicyMz;
	private int ranniInniMz;
	/// <summary>
	/// From here on, each field mirrors an earlier period field with Rok appended, in the same
	/// order. A new period counter that also needs a Rok value therefore needs a second field and
	/// property in this block.
	/// </summary>
	private int interwencjeRok;
	private int pozaryRok;
	private int pozaryMaleRok;
	private int pozarySrednieRok;
	private int pozaryDuzeRok;
	private int pozaryBduzeRok;
	private int mzRok;
	private int mzMaleRok;
	private int mzLokalneRok;
	private int mzSrednieRok;
	private int mzDuzeRok;
	private int mzGigantyczneRok;
	private int afRok;
	private int afZlosliweRok;
	private int afDobraWiaraRok;
	private int afInstalacjaRok;
	private int poszkodowaniRok;
	private int smiertOgolemPozaryRok;
	private int smiertRatownicyPozaryRok;
	private int smiertInniPozaryRok;
	private int smiertOgolemMzRok;
	private int smiertRatownicyMzRok;
	private int smiertInniMzRok;
	private int ranniOgolemPozaryRok;
	private int ranniRatownicyPozaryRok;
	private int ranniInniPozaryRok;
	private int ranniOgolemMzRok;
	private int ranniRatownicyMzRok;
	private int ranniInniMzRok;

	/// <summary>
	/// Every property below passes the value straight through with no validation, so negative
	/// counts and any date are stored as given.
	/// </summary>
	public DateTime DateFrom
	{
		get { return dateFrom; }
		set { dateFrom = value; }
	}

	public DateTime DateTo
	{
		get { return dateTo; }
		set { dateTo = value; }
	}

	/// <summary>
	/// Interwencje is stored separately from Pozary, Mz and Af; this class never derives it from
	/// them, so it can disagree with their sum.
	/// </summary>
	public int Interwencje
	{
		get { return interwencje; }
		set { interwencje = value; }
	}

	public int Pozary
	{
		get { return pozary; }
		set { pozary = value; }
	}

	public int PozaryMale
	{
		get { return pozaryMale; }
		set { pozaryMale = value; }
	}

	public int PozarySrednie
	{
		get { return pozarySrednie; }
		set { pozarySrednie = value; }
	}

	public int PozaryDuze
	{
		get { return pozaryDuze; }
		set { pozaryDuze = value; }
	}

	public int PozaryBduze
	{
		get { return pozaryBduze; }
		set { pozaryBduze = value; }
	}

	public int Mz
	{
		get { return mz; }
		set { mz = value; }
	}

	public int MzMale
	{
		get { return mzMale; }
		set { mzMale = value; }
	}

	public int MzLokalne
	{
		get { return mzLokalne; }
		set { mzLokalne = value; }
	}

	public int MzSrednie
	{
		get { return mzSrednie; }
		set { mzSrednie = value; }
	}

	public int MzDuze
	{
		get { return mzDuze; }
		set { mzDuze = value; }
	}

	public int MzGigantyczne
	{
		get { return mzGigantyczne; }
		set { mzGigantyczne = value; }
	}

	public int Af
	{
		get { return af; }
		set { af = value; }
	}

	public int AfZlosliwe
	{
		get { return afZlosliwe; }
		set { afZlosliwe = value; }
	}

	public int AfDobraWiara
	{
		get { return afDobraWiara; }
		set { afDobraWiara = value; }
	}

	public int AfInstalacja
	{
		get { return afInstalacja; }
		set { afInstalacja = value; }
	}

	/// <summary>
	/// ZastepyPozary, ZastepyMz and ZastepyAf are not tied to Zastepy by any code here, and the
	/// same holds for the Strazacy splits.
	/// </summary>
	public int Zastepy
	{
		get { return zastepy; }
		set { zastepy = value; }
	}

	public int Strazacy
	{
		get { return strazacy; }
		set { strazacy = value; }
	}

	public int ZastepyPozary
	{
		get { return zastepyPozary; }
		set { zastepyPozary = value; }
	}

	public int ZastepyMz
	{
		get { return zastepyMz; }
		set { zastepyMz = value; }
	}

	public int ZastepyAf
	{
		get { return zastepyAf; }
		set { zastepyAf = value; }
	}

	public int StrazacyPozary
	{
		get { return strazacyPozary; }
		set { strazacyPozary = value; }
	}

	public int StrazacyMz
	{
		get { return strazacyMz; }
		set { strazacyMz = value; }
	}

	public int StrazacyAf
	{
		get { return strazacyAf; }
		set { strazacyAf = value; }
	}

	public int Poszkodowani
	{
		get { return poszkodowani; }
		set { poszkodowani = value; }
	}

	public int SmiertOgolemPozary
	{
		get { return smiertOgolemPozary; }
		set { smiertOgolemPozary = value; }
	}

	public int SmiertRatownicyPozary
	{
		get { return smiertRatownicyPozary; }
		set { smiertRatownicyPozary = value; }
	}

	public int SmiertInniPozary
	{
		get { return smiertInniPozary; }
		set { smiertInniPozary = value; }
	}

	public int SmiertOgolemMz
	{
		get { return smiertOgolemMz; }
		set { smiertOgolemMz = value; }
	}

	public int SmiertRatownicyMz
	{
		get { return smiertRatownicyMz; }
		set { smiertRatownicyMz = value; }
	}

	public int SmiertInniMz
	{
		get { return smiertInniMz; }
		set { smiertInniMz = value; }
	}

	public int RanniOgolemPozary
	{
		get { return ranniOgolemPozary; }
		set { ranniOgolemPozary = value; }
	}

	public int RanniRatownicyPozary
	{
		get { return ranniRatownicyPozary; }
		set { ranniRatownicyPozary = value; }
	}

	public int RanniInniPozary
	{
		get { return ranniInniPozary; }
		set { ranniInniPozary = value; }
	}

	public int RanniOgolemMz
	{
		get { return ranniOgolemMz; }
		set { ranniOgolemMz = value; }
	}

	public int RanniRatownicyMz
	{
		get { return ranniRatownicyMz; }
		set { ranniRatownicyMz = value; }
	}

	public int RanniInniMz
	{
		get { return ranniInniMz; }
		set { ranniInniMz = value; }
	}

	/// <summary>
	/// Rok values are set independently of their period counterparts, so nothing stops
	/// InterwencjeRok from being smaller than Interwencje.
	/// </summary>
	public int InterwencjeRok
	{
		get { return interwencjeRok; }
		set { interwencjeRok = value; }
	}

	public int PozaryRok
	{
		get { return pozaryRok; }
		set { pozaryRok = value; }
	}

	public int PozaryMaleRok
	{
		get { return pozaryMaleRok; }
		set { pozaryMaleRok = value; }
	}

	public int PozarySrednieRok
	{
		get { return pozarySrednieRok; }
		set { pozarySrednieRok = value; }
	}

	public int PozaryDuzeRok
	{
		get { return pozaryDuzeRok; }
		set { pozaryDuzeRok = value; }
	}

	public int PozaryBduzeRok
	{
		get { return pozaryBduzeRok; }
		set { pozaryBduzeRok = value; }
	}

	public int MzRok
	{
		get { return mzRok; }
		set { mzRok = value; }
	}

	public int MzMaleRok
	{
		get { return mzMaleRok; }
		set { mzMaleRok = value; }
	}

	public int MzLokalneRok
	{
		get { return mzLokalneRok; }
		set { mzLokalneRok = value; }
	}

	public int MzSrednieRok
	{
		get { return mzSrednieRok; }
		set { mzSrednieRok = value; }
	}

	public int MzDuzeRok
	{
		get { return mzDuzeRok; }
		set { mzDuzeRok = value; }
	}

	public int MzGigantyczneRok
	{
		get { return mzGigantyczneRok; }
		set { mzGigantyczneRok = value; }
	}

	public int AfRok
	{
		get { return afRok; }
		set { afRok = value; }
	}

	public int AfZlosliweRok
	{
		get { return afZlosliweRok; }
		set { afZlosliweRok = value; }
	}

	public int AfDobraWiaraRok
	{
		get { return afDobraWiaraRok; }
		set { afDobraWiaraRok = value; }
	}

	public int AfInstalacjaRok
	{
		get { return afInstalacjaRok; }
		set { afInstalacjaRok = value; }
	}

	public int PoszkodowaniRok
	{
		get { return poszkodowaniRok; }
		set { poszkodowaniRok = value; }
	}

	public int SmiertOgolemPozaryRok
	{
		get { return smiertOgolemPozaryRok; }
		set { smiertOgolemPozaryRok = value; }
	}

	public int SmiertRatownicyPozaryRok
	{
		get { return smiertRatownicyPozaryRok; }
		set { smiertRatownicyPozaryRok = value; }
	}

	public int SmiertInniPozaryRok
	{
		get { return smiertInniPozaryRok; }
		set { smiertInniPozaryRok = value; }
	}

	public int SmiertOgolemMzRok
	{
		get { return smiertOgolemMzRok; }
		set { smiertOgolemMzRok = value; }
	}

	public int SmiertRatownicyMzRok
	{
		get { return smiertRatownicyMzRok; }
		set { smiertRatownicyMzRok = value; }
	}

	public int SmiertInniMzRok
	{
		get { return smiertInniMzRok; }
		set { smiertInniMzRok = value; }
	}

	public int RanniOgolemPozaryRok
	{
		get { return ranniOgolemPozaryRok; }
		set { ranniOgolemPozaryRok = value; }
	}

	public int RanniRatownicyPozaryRok
	{
		get { return ranniRatownicyPozaryRok; }
		set { ranniRatownicyPozaryRok = value; }
	}

	public int RanniInniPozaryRok
	{
		get { return ranniInniPozaryRok; }
		set { ranniInniPozaryRok = value; }
	}

	/// <summary>
	/// RanniOgolemMzRok is not recomputed from RanniRatownicyMzRok and RanniInniMzRok: each of the
	/// three is assigned on its own.
	/// </summary>
	public int RanniOgolemMzRok
	{
		get { return ranniOgolemMzRok; }
		set { ranniOgolemMzRok = value; }
	}

	public int RanniRatownicyMzRok
	{
		get { return ranniRatownicyMzRok; }
		set { ranniRatownicyMzRok = value; }
	}

	public int RanniInniMzRok
	{
		get { return ranniInniMzRok; }
		set { ranniInniMzRok = value; }
	}
 }
}
