/*
 * Holds one report row of table SWD_REP_MELDUNEK on top of MeldunekBase: a large set of flag,
 * counter, date and text fields, each exposed through a property whose setter hands the old and
 * new value to SetChanged before storing. Related data is fetched on demand and cached in fields.
 * The parent sketch report and the incident come through their own Read(), and the description
 * record and four child lists come through the IMeldunekDAO cast of DAO. Dictionary entries and
 * organisation units are looked up through DataFramework on every access. Read-only properties
 * build display text from AdmElement, the seconds counter and the description record, and Zastepy
 * sums eight counters. InternalClone copies the base fields, then this class's own fields, then
 * deep-copies only those related objects already loaded, pointing each copied child at the new
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices;
using System.Web;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.EWID;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
    /// <summary>
    /// Each stored value here appears in three places that must stay in step: a private field, a
    /// property whose setter calls SetChanged with the current value before overwriting it, and a
    /// copy line in InternalClone. A field added without the copy line is silently reset to its
    /// default in every clone. A setter that assigns before calling SetChanged hands it the same
    /// value twice.
    /// </summary>
    public class Meldunek : MeldunekBase
    {
        #region Dodatkowe atrybuty MeldunekBase
        /// <summary>
        /// Plain bool, so a new report starts with false and there is no separate "not set" state;
        /// the same holds for every non-nullable bool below.
        /// </summary>
        private bool migracja;            
        /// <summary>
        /// Only stored and copied here; no code in this class reads it to change behaviour.
        /// </summary>
        private bool sketch;
        private long? sketchOuId; //podmiot dla ktorego zaciagnieto szkic sytuacyjny. Nie zmienia sie po ewentualnym archiwizowaniu czy przypisaniu do akcji.
        private long? parentSketchId;           //ID meldunku z ktorego zaciagnieto szkic sytuacyjny
        /// <summary>
        /// Cache for the ParentSketch getter. It is valid only while its Id equals parentSketchId;
        /// the getter reloads or drops it when the two disagree.
        /// </summary>
        private Meldunek parentSketch;          //meldunek z ktorego zaciagnieto szkic sytuacyjny
        /// <summary>
        /// Cache for the Incident getter, keyed on IncidentId from MeldunekBase rather than on a
        /// field of this class.
        /// </summary>
        private Incident incident;
        private Int16? nrMeldRok;               //nowy numer meldunku w roku "Rejestr akcji"
        /// <summary>
        /// The bool block that starts here (bezJop, the pozLas and mzRodz groups) holds independent
        /// flags; no code here enforces that only one flag of a group is set.
        /// </summary>
        private bool bezJop;
        private bool pozLas1;
        private bool pozLas2;
        private bool pozLas3;
        private bool pozLas4;
        private bool mzRodz1;
        private bool mzRodz2;
        private bool mzRodz3;
        private bool mzRodz4;
        private bool mzRodz5;
        private bool mzRodz6;
        private bool mzRodz7;
        private bool mzRodz8;
        private bool mzRodz9;
        private bool mzRodz10;
        private bool mzRodz11;
        private bool mzRodz12;
        private bool mzRodz13;
        private bool mzRodz14;
        /// <summary>
        /// Strings default to null, not empty, so callers that format these must handle null
        /// themselves.
        /// </summary>
        private string roadNumber;
        /// <summary>
        /// Nullable so that "no value" can be kept apart from a real 0.0.
        /// </summary>
        private float? roadChainage;
        private string cprEventId;
        private string wlasciciel;
        /// <summary>
        /// Enum field; a new report holds whichever member has the underlying value 0.
        /// </summary>
        private MeldunekPersonalDataCollectKind personalDataCollectOk;
        private string personalDataAgreement;
        private string personalDataSource;
        private DateTime? personalDataDate;
        /// <summary>
        /// The DateTime? fields here default to null. No setter checks their order against each
        /// other, so any ordering rule must be enforced by callers.
        /// </summary>
        private DateTime? dataZau;
        private DateTime? dataLok;
        private DateTime? dataUsu;
        /// <summary>
        /// Non-nullable float, unlike roadChainage, so an unfilled value is indistinguishable from
        /// 0.
        /// </summary>
        private float kilom1;
        private DateTime? dataDoj;
        private DateTime? dataPow;
        /// <summary>
        /// Stored independently of the date fields; it is not recomputed when they change.
        /// SumCzasString formats it through SecondsCountToString.
        /// </summary>
        private long sumCzas;
        private bool rodzZauw1;
        private bool rodzZauw2;
        private bool rodzZauw3;
        private bool rodzZauw4;
        private bool rodzZauw5;
        private bool rodzZauw6;
        private bool rodzZgl1;
        private bool rodzZgl2;
        private bool rodzZgl3;
        private bool rodzZgl4;
        private bool rodzZgl5;
        /// <summary>
        /// The UInt16 counters from here on range from 0 to 65535 and default to 0. A negative
        /// value cannot be stored, and arithmetic on them is done in int.
        /// </summary>
        private UInt16 jrgS;
        /// <summary>
        /// The "...Ludz" counters pair with the "...S" counters by name, but no code here relates
        /// their values.
        /// </summary>
        private UInt16 jrgLudz;
        private UInt16 ospkS;
        private UInt16 ospkLudz;
        private UInt16 ospS;
        private UInt16 ospLudz;
        private UInt16 gspS;
        private UInt16 gspLudz;
        private UInt16 zspS;
        private UInt16 zspLudz;
        private UInt16 zsrS;
        private UInt16 zsrLudz;
        private UInt16 inneS;
        private UInt16 inneLudz;
        /// <summary>
        /// The "...Sp"/"...Ludz" pairs in this block do not feed Zastepy; only the eight "...S"
        /// counters summed in its getter do.
        /// </summary>
        private UInt16 prSp;
        private UInt16 prLudz;
        private UInt16 peSp;
        private UInt16 peLudz;
        private UInt16 pgSp;
        private UInt16 pgLudz;
        private UInt16 slSp;
        private UInt16 slLudz;
        private UInt16 wojSp;
        private UInt16 wojLudz;
        private UInt16 ppSp;
        private UInt16 ppLudz;
        private UInt16 smSp;
        private UInt16 smLudz;
        private UInt16 osSp;
        private UInt16 osLudz;
        private UInt16 inSp;
        private UInt16 inLudz;
        private UInt16 sgL;
        private UInt16 sgS;
        private UInt16 sgC;
        private UInt16 sgP;
        private UInt16 sgIn;
        private UInt16 ssSd;
        private UInt16 ssSh;
        private UInt16 ssSw;
        /// <summary>
        /// The only nullable counter in this block, so 0 and "unset" stay distinct for it alone.
        /// </summary>
        private UInt16? ssSrd;
        private UInt16 ssSrt;
        private UInt16 ssSpgaz;
        private UInt16 ssSrw;
        private UInt16 ssSrchem;
        private UInt16 ssOn;
        private UInt16 ssSdl;
        private UInt16 ssSop;
        private UInt16 ssSrmed;
        private UInt16 ssIn;
        private UInt16 ssPlyw;
        private UInt16 ssLot;
        private UInt16 ssZrzut;
        /// <summary>
        /// Counters in the "l..." block are stored and cloned only; nothing in this class derives
        /// from them.
        /// </summary>
        private UInt16 lCysW;
        private UInt16 lCysP;
        private UInt16 lAutob;
        private UInt16 lKaretki;
        private UInt16 lSCiez;
        private UInt16 lSOsob;
        private UInt16 lSpKop;
        private UInt16 lDzwig;
        private UInt16 lPlyw;
        private UInt16 lInne;
        private UInt16 il1;
        private UInt16 il2;
        private UInt16 il3;
        /// <summary>
        /// The rodzDzLo (1..32) and rodzDzHi (1..12) flags are kept as separate bools with no
        /// packing into a bitmask in this class.
        /// </summary>
        private bool rodzDzLo1;
        private bool rodzDzLo2;
        private bool rodzDzLo3;
        private bool rodzDzLo4;
        private bool rodzDzLo5;
        private bool rodzDzLo6;
        private bool rodzDzLo7;
        private bool rodzDzLo8;
        private bool rodzDzLo9;
        private bool rodzDzLo10;
        private bool rodzDzLo11;
        private bool rodzDzLo12;
        private bool rodzDzLo13;
        private bool rodzDzLo14;
        private bool rodzDzLo15;
        private bool rodzDzLo16;
        private bool rodzDzLo17;
        private bool rodzDzLo18;
        private bool rodzDzLo19;
        private bool rodzDzLo20;
        private bool rodzDzLo21;
        private bool rodzDzLo22;
        private bool rodzDzLo23;
        private bool rodzDzLo24;
        private bool rodzDzLo25;
        private bool rodzDzLo26;
        private bool rodzDzLo27;
        private bool rodzDzLo28;
        private bool rodzDzLo29;
        private bool rodzDzLo30;
        private bool rodzDzLo31;
        private bool rodzDzLo32;
        private bool rodzDzHi1;
        private bool rodzDzHi2;
        private bool rodzDzHi3;
        private bool rodzDzHi4;
        private bool rodzDzHi5;
        private bool rodzDzHi6;
        private bool rodzDzHi7;
        private bool rodzDzHi8;
        private bool rodzDzHi9;
        private bool rodzDzHi10;
        private bool rodzDzHi11;
        private bool rodzDzHi12;
        private bool uzytSp1;
        private bool uzytSp2;
        private bool uzytSp3;
        private bool uzytSp4;
        private bool uzytSp5;
        private bool uzytSp6;
        private bool uzytSp7;
        private bool uzytSp8;
        private bool uzytSp9;
        private bool uzytSp10;
        private bool uzytSp11;
        private bool uzytSp12;
        private bool uzytSp13;
        private bool uzytSp14;
        private bool uzytSp15;
        private bool uzytSp16;
        private bool uzytSp17;
        private bool uzytSp18;
        private bool uzytSp19;
        private bool uzytSp20;
        private bool uzytSp21;
        private bool uzytSp22;
        private bool uzytSp23;
        private bool uzytSp24;
        private bool uzytSp25;
        private bool uzytSp26;
        private bool uzytSp27;
        /// <summary>
        /// uzytSp28 and uzytSp32 are the only nullable flags of the uzytSp group, so for them null,
        /// false and true are three distinct states.
        /// </summary>
        private bool? uzytSp28;
        private bool uzytSp29;
        private bool uzytSp30;
        private bool uzytSp31;
        private bool? uzytSp32;
        private bool miejDz1;
        private bool miejDz2;
        private bool miejDz3;
        private bool miejDz4;
        private bool miejDz5;
        private bool miejDz6;
        private bool miejDz7;
        private bool miejDz8;
        private bool miejDz9;
        private bool miejDz10;
        private bool miejDz11;
        /// <summary>
        /// Counters of the ilP group; integers only, while the water amount below is a float.
        /// </summary>
        private UInt16 ilPWod;
        private UInt16 ilPProsz;
        private UInt16 ilPPian;
        private UInt16 ilPPianc;
        private UInt16 ilPPians;
        private UInt16 ilPPianl;
        /// <summary>
        /// Float, unlike the other consumption values that follow, so fractional amounts are kept
        /// only here and in the zuzWody* floats further down.
        /// </summary>
        private float zuzWody;
        private UInt16 zuzPiany;
        private UInt16 zuzNeut;
        private UInt16 zuzSorb;
        private bool hydrant1;
        private bool hydrant2;
        private bool hydrant3;
        private bool hydrant4;
        private bool wybuch1;
        private bool wybuch2;
        private bool wybuch3;
        /// <summary>
        /// pomocAll is stored on its own; no code here checks it against the sum of pomocPsp,
        /// pomocSzp and pomocEwa.
        /// </summary>
        private UInt16 pomocAll;
        private UInt16 pomocPsp;
        private UInt16 pomocSzp;
        private UInt16 pomocEwa;
        private UInt16 wypRatS;
        private UInt16 wypRatR;
        private UInt16 wypPspS;
        private UInt16 wypPspR;
        private UInt16 wypInniS;
        private UInt16 wypInniR;
        private UInt16 wypDzS;
        private UInt16 wypDzR;
        /// <summary>
        /// Float sizes next to UInt16 dimensions; nothing here computes one from the others.
        /// </summary>
        private float wlkPow;
        private float wlkKub;
        private UInt16 wlkObDl;
        private UInt16 wlkObSz;
        private UInt16 wlkObWy;
        private float stratyBud;
        private float uratowano;
        /// <summary>
        /// The "...Id" fields hold dictionary keys only; the matching getters resolve them through
        /// GenericDictionaryFramework on each read.
        /// </summary>
        private long? kodPrzyczynyId;
        private long? iblCategoryId;
        private string opisPrzyczyny;
        private bool inst1;
        private bool inst2;
        private bool inst3;
        private bool inst4;
        private bool inst5;
        private bool inst6;
        private bool inst7;
        private bool inst8;
        private bool inst9;
        private bool inst10;
        private bool inst11;
        private bool inst12;
        private bool inst13;
        private bool inst14;
        private bool inst15;
        private bool opisOb1;
        private bool opisOb2;
        private bool opisOb3;
        private bool opisOb4;
        private bool opisOb5;
        private bool opisOb6;
        private bool opisOb7;
        private bool dost1;
        private bool dost2;
        private bool dost3;
        private bool dost4;
        private bool dost5;
        private bool dost6;
        /// <summary>
        /// Nullable bool, so null records "not answered" separately from false.
        /// </summary>
        private bool? zabytek;
        private string miejsceSporzadzenia;
        /// <summary>
        /// Nullable enum; null means no print version has been set.
        /// </summary>
        private MeldunekPrintType? druk;
        private long? idMeldOld;
        /// <summary>
        /// wopS is declared apart from jrgS..inneS but is still one of the eight terms of Zastepy.
        /// </summary>
        private UInt16 wopS;
        private UInt16 wopLudz;
        private UInt16 woprSp;
        private UInt16 woprLudz;
        private UInt16 goprSp;
        private UInt16 goprLudz;
        private UInt16 gsChemEkoS;
        private UInt16 gsChemEkoLudz;
        private UInt16 gsWysS;
        private UInt16 gsWysLudz;
        private UInt16 gsPoszS;
        private UInt16 gsPoszLudz;
        private UInt16 gsWodNurS;
        private UInt16 gsWodNurLudz;
        private UInt16 gsInneS;
        private UInt16 gsInneLudz;
        private UInt16 goKwS;
        private UInt16 goKwLudz;
        private UInt16 goKpS;
        private UInt16 goKpLudz;
        private UInt16 lMotory;
        private UInt16 lRadiowozy;
        private UInt16 zuzProszku;
        /// <summary>
        /// The four zuzWody* floats are stored apart from zuzWody; no code here keeps a total
        /// across them.
        /// </summary>
        private float zuzWodyHz;
        private float zuzWodyZs;
        private float zuzWodyZn;
        private float zuzWodyRzeki;
        private bool adr;
        /// <summary>
        /// Enum field with no nullable form, so a new report starts at the member with value 0.
        /// </summary>
        private MeldunekZLKind zlCategory;
        private long? dzial1CategoryId;
        private long? dzial2CategoryId;
        private long? kodWl1CategoryId;
        private long? kodWl2CategoryId;
        private string controlVersion;
        private string powodUsuniecia;
        /// <summary>
        /// Lazily filled by the MeldunekOpis getter; null means "not loaded yet", which is also
        /// what IsMeldunekOpisSet tests.
        /// </summary>
        private MeldunekOpis meldunekOpis;
        /// <summary>
        /// For each of these lists null means "not loaded", while an empty list means loaded with
        /// no rows. The getters and InternalClone rely on that difference.
        /// </summary>
        private List<MeldunekCheck> checkList;
        private List<MeldunekKierDz> kierDzList;
        private List<MeldunekONZ> onzList;
        private List<MeldunekRanni> ranniList;
        #endregion

        #region Czesciowo tylko odczytywane
        //Wojewodztwo i liczone na ich podstawie stringi tylko do odczytu bo wartość odczytywana pochodzi z AdmElement/LocationPath (do Ok)
        public string Wojewodztwo
        {
            get
            {
                // Returns empty text rather than null both when AdmElement is missing and when it
                // has no region. GetRegion is called twice, once for the test and once for the
                // value.
                if (this.AdmElement != null && this.AdmElement.GetRegion() != null)
                {
                    return this.AdmElement.GetRegion().ToString();
                }
                return string.Empty;
            }
        }

        public string Powiat
        {
            get
            {
                // Same pattern as the region lookup, one level down through GetDistrict; empty
                // text when either AdmElement or its district is missing.
                if (this.AdmElement != null && this.AdmElement.GetDistrict() != null)
                {
                    return this.AdmElement.GetDistrict().ToString();
                }
                return string.Empty;
            }
        }

        public string Gmina
        {
            get
            {
                // Same pattern through GetMunicipality, so a location known only to district level
                // yields empty text here while Powiat still has a value.
                if (this.AdmElement != null && this.AdmElement.GetMunicipality() != null)
                {
                    return this.AdmElement.GetMunicipality().ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Chooses the most detailed administrative level available and prints it with its path.
        /// For example, with no municipality but a district, the district's GetLocationPath and
        /// ToStringWithPrefix are joined with " / ".
        /// </summary>
        public string GminaPath
        {
            get
            {
                if (this.AdmElement != null)
                {
                    // Fallback chain: municipality, then district, then region. The first non-null
                    // one is used.
                    ADM adm = this.AdmElement.GetMunicipality();
                    if (adm == null)
                    {
                        adm = this.AdmElement.GetDistrict();
                    }
                    if (adm == null)
                    {
                        adm = this.AdmElement.GetRegion();
                    }
                    if (adm == null)
                    {
                        // Reached only when none of the three levels exists; the bare AdmElement
                        // text is returned without the " / " path form.
                        return this.AdmElement.ToString();
                    }

                    return string.Format("{0} / {1}", adm.GetLocationPath(), adm.ToStringWithPrefix());
                }

                // Without AdmElement the result is empty text, never null.
                return string.Empty;
            }
        }
        #endregion

        #region Właściwości
        /// <summary>
        /// Boolean properties in this region follow one shape: the getter returns the field and the
        /// setter reports the old and new value to SetChanged before assigning.
        /// </summary>
        public bool Migracja
        {
            get
            {
                return this.migracja;
            }
            set
            {
                // SetChanged receives the value still held in the field, so it has to run before
                // the assignment on the next line; swapping the two lines would pass the new value
                // twice.
                SetChanged(migracja, value);
                this.migracja = value;
            }
        }

        public bool Sketch
        {
            get
            {
                return this.sketch;
            }
            set
            {
                SetChanged(this.sketch, value);
                this.sketch = value;
            }
        }

        /// <summary>
        /// Only the id is stored. SketchOU resolves it on every read, so changing this id takes
        /// effect immediately without clearing any cache.
        /// </summary>
        public long? SketchOuId
        {
            get
            {
                return this.sketchOuId;
            }
            set
            {
                SetChanged(this.sketchOuId, value);
                this.sketchOuId = value;
            }
        }       

        /// <summary>
        /// No cache: each read asks OUDictionaryFramework again. Null when no id is stored, and
        /// otherwise whatever GetOUById returns for that id.
        /// </summary>
        public OrganizationUnit SketchOU
        {
            get
            {
                if (this.sketchOuId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.sketchOuId.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Changing this id does not touch the parentSketch cache directly; the ParentSketch getter
        /// notices the Id mismatch on its next read and reloads.
        /// </summary>
        public long? ParentSketchId
        {
            get
            {
                return this.parentSketchId;
            }
            set
            {
                SetChanged(this.parentSketchId, value);
                this.parentSketchId = value;
            }
        }

        /// <summary>
        /// Lazy, self-correcting lookup of the report whose sketch was taken. The cached object is
        /// reused only while its Id matches parentSketchId.
        /// </summary>
        public Meldunek ParentSketch
        {
            get
            {
                // Clearing the id also drops the cached object, so a stale parent cannot outlive
                // its id.
                if (this.parentSketchId == null)
                {
                    this.parentSketch = null;
                }
                else if (this.parentSketch == null || (this.parentSketch != null && !this.parentSketch.Id.Equals(this.parentSketchId.Value)))
                {
                    // Builds an empty report with only the Id set and lets Read() fill it. The
                    // cast is safe because this branch runs only when parentSketchId has a value.
                    this.parentSketch = new Meldunek();
                    this.parentSketch.Id = (long)this.parentSketchId;
                    // When Read() reports failure the cache stays null, so every later read tries
                    // loading again instead of remembering the miss.
                    if (!this.parentSketch.Read())
                    {
                        this.parentSketch = null;
                    }
                }

                return this.parentSketch;
            }
            set
            {
                // The setter only caches; it never changes parentSketchId. A non-null value must
                // already carry the stored id: with parentSketchId 42, an object with Id 42 is
                // accepted and one with Id 7 throws. When parentSketchId is null, any non-null
                // value throws.
                if (value != null)
                {
                    if (value.Id != this.parentSketchId)
                    {
                        throw new ArgumentException("Ustawiany obiekt ParentSketch ma inny Id niż zapisany!", "ParentSketch");
                    }
                }

                // Unlike the scalar setters this does not call SetChanged, since only the cache
                // changes and the persisted id stays as it was.
                this.parentSketch = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as ParentSketch, but keyed on IncidentId from MeldunekBase, so
        /// changing that base property makes this getter reload on its next read.
        /// </summary>
        public Incident Incident
        {
            get
            {
                // With no IncidentId the cached incident is discarded and null is returned.
                if (this.IncidentId == null)
                {
                    this.incident = null;
                }
                else
                {
                    // Reuses the cached incident only when its Id equals IncidentId; otherwise a
                    // fresh Incident is read by id.
                    if (this.incident == null || (this.incident != null && !this.incident.Id.Equals(this.IncidentId.Value)))
                    {
                        this.incident = new Incident();
                        this.incident.Id = (long)this.IncidentId;
                        // A failed Read leaves the cache null, so the next access retries the
                        // load.
                        if (!this.incident.Read())
                        {
                            this.incident = null;
                        }
                    }
                }

                return this.incident;
            }
            set
            {
                if (value != null)
                {
                    // Accepts only an incident whose Id equals IncidentId; with IncidentId 15, an
                    // Incident with Id 16 throws ArgumentException. Null is always accepted and
                    // just empties the cache.
                    if (value.Id != this.IncidentId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
                    }
                }

                this.incident = value;
            }
        }

        /// <summary>
        /// Nullable Int16, so values range from -32768 to 32767 and null means "no number
        /// assigned".
        /// </summary>
        public Int16? NrMeldRok
        {
            get
            {
                return this.nrMeldRok;
            }
            set
            {
                SetChanged(this.nrMeldRok, value);
                this.nrMeldRok = value;
            }
        }

        /// <summary>
        /// Stored and change-tracked only; nothing in this class reads it to alter other values.
        /// </summary>
        public bool BezJop
        {
            get
            {
                return this.bezJop;
            }
            set
            {
                SetChanged(this.bezJop, value);
                this.bezJop = value;
            }
        }

        /// <summary>
        /// PozLas1..PozLas4 are four independent flags; setting one never clears the others.
        /// </summary>
        public bool PozLas1
        {
            get
            {
                return this.pozLas1;
            }
            set
            {
                SetChanged(this.pozLas1, value);
                this.pozLas1 = value;
            }
        }

        public bool PozLas2
        {
            get
            {
                return this.pozLas2;
            }
            set
            {
                SetChanged(this.pozLas2, value);
                this.pozLas2 = value;
            }
        }

        public bool PozLas3
        {
            get
            {
                return this.pozLas3;
            }
            set
            {
                SetChanged(this.pozLas3, value);
                this.pozLas3 = value;
            }
        }

        public bool PozLas4
        {
            get
            {
                return this.pozLas4;
            }
            set
            {
                SetChanged(this.pozLas4, value);
                this.pozLas4 = value;
            }
        }

        /// <summary>
        /// MzRodz1..MzRodz14 follow the same independent-flag pattern; any combination, including
        /// none or all, can be stored.
        /// </summary>
        public bool MzRodz1
        {
            get
            {
                return this.mzRodz1;
            }
            set
            {
                SetChanged(this.mzRodz1, value);
                this.mzRodz1 = value;
            }
        }

        public bool MzRodz2
        {
            get
            {
                return this.mzRodz2;
            }
            set
            {
                SetChanged(this.mzRodz2, value);
                this.mzRodz2 = value;
            }
        }

        public bool MzRodz3
        {
            get
            {
                return this.mzRodz3;
            }
            set
            {
                SetChanged(this.mzRodz3, value);
                this.mzRodz3 = value;
            }
        }

        public bool MzRodz4
        {
            get
            {
                return this.mzRodz4;
            }
            set
            {
                SetChanged(this.mzRodz4, value);
                this.mzRodz4 = value;
            }
        }

        public bool MzRodz5
        {
            get
            {
                return this.mzRodz5;
            }
            set
            {
                SetChanged(this.mzRodz5, value);
                this.mzRodz5 = value;
            }
        }

        public bool MzRodz6
        {
            get
            {
                return this.mzRodz6;
            }
            set
            {
                SetChanged(this.mzRodz6, value);
                this.mzRodz6 = value;
            }
        }

        public bool MzRodz7
        {
            get
            {
                return this.mzRodz7;
            }
            set
            {
                SetChanged(this.mzRodz7, value);
                this.mzRodz7 = value;
            }
        }

        public bool MzRodz8
        {
            get
            {
                return this.mzRodz8;
            }
            set
            {
                SetChanged(this.mzRodz8, value);
                this.mzRodz8 = value;
            }
        }

        public bool MzRodz9
        {
            get
            {
                return this.mzRodz9;
            }
            set
            {
                SetChanged(this.mzRodz9, value);
                this.mzRodz9 = value;
            }
        }

        public bool MzRodz10
        {
            get
            {
                return this.mzRodz10;
            }
            set
            {
                SetChanged(this.mzRodz10, value);
                this.mzRodz10 = value;
            }
        }

        public bool MzRodz11
        {
            get
            {
                return this.mzRodz11;
            }
            set
            {
                SetChanged(this.mzRodz11, value);
                this.mzRodz11 = value;
            }
        }

        public bool MzRodz12
        {
            get
            {
                return this.mzRodz12;
            }
            set
            {
                SetChanged(this.mzRodz12, value);
                this.mzRodz12 = value;
            }
        }

        public bool MzRodz13
        {
            get
            {
                return this.mzRodz13;
            }
            set
            {
                SetChanged(this.mzRodz13, value);
                this.mzRodz13 = value;
            }
        }

        public bool MzRodz14
        {
            get
            {
                return this.mzRodz14;
            }
            set
            {
                SetChanged(this.mzRodz14, value);
                this.mzRodz14 = value;
            }
        }

        /// <summary>
        /// Free text, stored as given; null is kept as null.
        /// </summary>
        public string RoadNumber
        {
            get
            {
                return this.roadNumber;
            }
            set
            {
                SetChanged(this.roadNumber, value);
                this.roadNumber = value;
            }
        }

        /// <summary>
        /// Passing null records "no value", which differs from 0.
        /// </summary>
        public float? RoadChainage
        {
            get
            {
                return this.roadChainage;
            }
            set
            {
                SetChanged(this.roadChainage, value);
                this.roadChainage = value;
            }
        }

        /// <summary>
        /// Stored as text with no format check in this class.
        /// </summary>
        public string CprEventId
        {
            get
            {
                return this.cprEventId;
            }
            set
            {
                SetChanged(this.cprEventId, value);
                this.cprEventId = value;
            }
        }

        public string Wlasciciel
        {
            get
            {
                return this.wlasciciel;
            }
            set
            {
                SetChanged(this.wlasciciel, value);
                this.wlasciciel = value;
            }
        }

        /// <summary>
        /// Any enum value, including one not named in the enum, passes through unchecked.
        /// </summary>
        public MeldunekPersonalDataCollectKind PersonalDataCollectOk
        {
            get
            {
                return this.personalDataCollectOk;
            }
            set
            {
                SetChanged(this.personalDataCollectOk, value);
                this.personalDataCollectOk = value;
            }
        }

        public string PersonalDataAgreement
        {
            get
            {
                return this.personalDataAgreement;
            }
            set
            {
                SetChanged(this.personalDataAgreement, value);
                this.personalDataAgreement = value;
            }
        }

        public string PersonalDataSource
        {
            get
            {
                return this.personalDataSource;
            }
            set
            {
                SetChanged(this.personalDataSource, value);
                this.personalDataSource = value;
            }
        }

        /// <summary>
        /// Nullable; no check ties this date to the other PersonalData values.
        /// </summary>
        public DateTime? PersonalDataDate
        {
            get
            {
                return this.personalDataDate;
            }
            set
            {
                SetChanged(this.personalDataDate, value);
                this.personalDataDate = value;
            }
        }

        /// <summary>
        /// The DataZau..DataPow dates are set independently; no setter checks one against another
        /// or updates SumCzas.
        /// </summary>
        public DateTime? DataZau
        {
            get
            {
                return this.dataZau;
            }
            set
            {
                SetChanged(this.dataZau, value);
                this.dataZau = value;
            }
        }

        public DateTime? DataLok
        {
            get
            {
                return this.dataLok;
            }
            set
            {
                SetChanged(this.dataLok, value);
                this.dataLok = value;
            }
        }

        public DateTime? DataUsu
        {
            get
            {
                return this.dataUsu;
            }
            set
            {
                SetChanged(this.dataUsu, value);
                this.dataUsu = value;
            }
        }

        /// <summary>
        /// A value of 0 cannot be told apart from "not entered", unlike the nullable dates around
        /// it.
        /// </summary>
        public float Kilom1
        {
            get
            {
                return this.kilom1;
            }
            set
            {
                SetChanged(this.kilom1, value);
                this.kilom1 = value;
            }
        }

        public DateTime? DataDoj
        {
            get
            {
                return this.dataDoj;
            }
            set
            {
                SetChanged(this.dataDoj, value);
                this.dataDoj = value;
            }
        }

        public DateTime? DataPow
        {
            get
            {
                return this.dataPow;
            }
            set
            {
                SetChanged(this.dataPow, value);
                this.dataPow = value;
            }
        }

        /// <summary>
        /// Setting SumCzas changes SumCzasString at once, because that string is rebuilt from this
        /// field on every read.
        /// </summary>
        public long SumCzas
        {
            get
            {
                return this.sumCzas;
            }
            set
            {
                SetChanged(this.sumCzas, value);
                this.sumCzas = value;
            }
        }

        /// <summary>
        /// Computed on each read with no cache, so it always matches the current sumCzas.
        /// </summary>
        public string SumCzasString
        {
            get
            {
                return StandardOperations.SecondsCountToString(this.sumCzas);
            }
        }

        /// <summary>
        /// RodzZauw1..RodzZauw6 are separate flags with no mutual exclusion enforced here.
        /// </summary>
        public bool RodzZauw1
        {
            get
            {
                return this.rodzZauw1;
            }
            set
            {
                SetChanged(this.rodzZauw1, value);
                this.rodzZauw1 = value;
            }
        }

        public bool RodzZauw2
        {
            get
            {
                return this.rodzZauw2;
            }
            set
            {
                SetChanged(this.rodzZauw2, value);
                this.rodzZauw2 = value;
            }
        }

        public bool RodzZauw3
        {
            get
            {
                return this.rodzZauw3;
            }
            set
            {
                SetChanged(this.rodzZauw3, value);
                this.rodzZauw3 = value;
            }
        }

        public bool RodzZauw4
        {
            get
            {
                return this.rodzZauw4;
            }
            set
            {
                SetChanged(this.rodzZauw4, value);
                this.rodzZauw4 = value;
            }
        }

        public bool RodzZauw5
        {
            get
            {
                return this.rodzZauw5;
            }
            set
            {
                SetChanged(this.rodzZauw5, value);
                this.rodzZauw5 = value;
            }
        }

        public bool RodzZauw6
        {
            get
            {
                return this.rodzZauw6;
            }
            set
            {
                SetChanged(this.rodzZauw6, value);
                this.rodzZauw6 = value;
            }
        }

        /// <summary>
        /// RodzZgl1..RodzZgl5 follow the same independent-flag pattern.
        /// </summary>
        public bool RodzZgl1
        {
            get
            {
                return this.rodzZgl1;
            }
            set
            {
                SetChanged(this.rodzZgl1, value);
                this.rodzZgl1 = value;
            }
        }

        public bool RodzZgl2
        {
            get
            {
                return this.rodzZgl2;
            }
            set
            {
                SetChanged(this.rodzZgl2, value);
                this.rodzZgl2 = value;
            }
        }

        public bool RodzZgl3
        {
            get
            {
                return this.rodzZgl3;
            }
            set
            {
                SetChanged(this.rodzZgl3, value);
                this.rodzZgl3 = value;
            }
        }

        public bool RodzZgl4
        {
            get
            {
                return this.rodzZgl4;
            }
            set
            {
                SetChanged(this.rodzZgl4, value);
                this.rodzZgl4 = value;
            }
        }

        public bool RodzZgl5
        {
            get
            {
                return this.rodzZgl5;
            }
            set
            {
                SetChanged(this.rodzZgl5, value);
                this.rodzZgl5 = value;
            }
        }

        /// <summary>
        /// One of the eight counters summed by Zastepy, so changing it changes the Zastepy result;
        /// only JrgS itself is passed to SetChanged.
        /// </summary>
        public UInt16 JrgS
        {
            get
            {
                return this.jrgS;
            }
            set
            {
                SetChanged(this.jrgS, value);
                this.jrgS = value;
            }
        }

        /// <summary>
        /// Not part of Zastepy, although it sits next to JrgS.
        /// </summary>
        public UInt16 JrgLudz
        {
            get
            {
                return this.jrgLudz;
            }
            set
            {
                SetChanged(this.jrgLudz, value);
                this.jrgLudz = value;
            }
        }

        /// <summary>
        /// Included in Zastepy, like OspS, GspS, ZspS, ZsrS and InneS below.
        /// </summary>
        public UInt16 OspkS
        {
            get
            {
                return this.ospkS;
            }
            set
            {
                SetChanged(this.ospkS, value);
                this.ospkS = value;
            }
        }

        public UInt16 OspkLudz
        {
            get
            {
                return this.ospkLudz;
            }
            set
            {
                SetChanged(this.ospkLudz, value);
                this.ospkLudz = value;
            }
        }

        public UInt16 OspS
        {
            get
            {
                return this.ospS;
            }
            set
            {
                SetChanged(this.ospS, value);
                this.ospS = value;
            }
        }

        public UInt16 OspLudz
        {
            get
            {
                return this.ospLudz;
            }
            set
            {
                SetChanged(this.ospLudz, value);
                this.ospLudz = value;
            }
        }

        public UInt16 GspS
        {
            get
            {
                return this.gspS;
            }
            set
            {
                SetChanged(this.gspS, value);
                this.gspS = value;
            }
        }

        public UInt16 GspLudz
        {
            get
            {
                return this.gspLudz;
            }
            set
            {
                SetChanged(this.gspLudz, value);
                this.gspLudz = value;
            }
        }

        public UInt16 ZspS
        {
            get
            {
                return this.zspS;
            }
            set
            {
                SetChanged(this.zspS, value);
                this.zspS = value;
            }
        }

        public UInt16 ZspLudz
        {
            get
            {
                return this.zspLudz;
            }
            set
            {
                SetChanged(this.zspLudz, value);
                this.zspLudz = value;
            }
        }

        public UInt16 ZsrS
        {
            get
            {
                return this.zsrS;
            }
            set
            {
                SetChanged(this.zsrS, value);
                this.zsrS = value;
            }
        }

        public UInt16 ZsrLudz
        {
            get
            {
                return this.zsrLudz;
            }
            set
            {
                SetChanged(this.zsrLudz, value);
                this.zsrLudz = value;
            }
        }

        /// <summary>
        /// Last of the "...S" counters in this block that feed Zastepy; WopS, declared much later,
        /// is the eighth.
        /// </summary>
        public UInt16 InneS
        {
            get
            {
                return this.inneS;
            }
            set
            {
                SetChanged(this.inneS, value);
                this.inneS = value;
            }
        }

        public UInt16 InneLudz
        {
            get
            {
                return this.inneLudz;
            }
            set
            {
                SetChanged(this.inneLudz, value);
                this.inneLudz = value;
            }
        }

        /// <summary>
        /// The "...Sp"/"...Ludz" counters from here to InLudz are stored and cloned only and take
        /// no part in Zastepy.
        /// </summary>
        public UInt16 PrSp
        {
            get
            {
                return this.prSp;
            }
            set
            {
                SetChanged(this.prSp, value);
                this.prSp = value;
            }
        }

        public UInt16 PrLudz
        {
            get
            {
                return this.prLudz;
            }
            set
            {
                SetChanged(this.prLudz, value);
                this.prLudz = value;
            }
        }

        public UInt16 PeSp
        {
            get
            {
                return this.peSp;
            }
            set
            {
                SetChanged(this.peSp, value);
                this.peSp = value;
            }
        }

        public UInt16 PeLudz
        {
            get
            {
                return this.peLudz;
            }
            set
            {
                SetChanged(this.peLudz, value);
                this.peLudz = value;
            }
        }

        public UInt16 PgSp
        {
            get
            {
                return this.pgSp;
            }
            set
            {
                SetChanged(this.pgSp, value);
                this.pgSp = value;
            }
        }

        public UInt16 PgLudz
        {
            get
            {
                return this.pgLudz;
            }
            set
            {
                SetChanged(this.pgLudz, value);
                this.pgLudz = value;
            }
        }

        public UInt16 SlSp
        {
            get
            {
                return this.slSp;
            }
            set
            {
                SetChanged(this.slSp, value);
                this.slSp = value;
            }
        }

        public UInt16 SlLudz
        {
            get
            {
                return this.slLudz;
            }
            set
            {
                SetChanged(this.slLudz, value);
                this.slLudz = value;
            }
        }

        public UInt16 WojSp
        {
            get
            {
                return this.wojSp;
            }
            set
            {
                SetChanged(this.wojSp, value);
                this.wojSp = value;
            }
        }

        public UInt16 WojLudz
        {
            get
            {
                return this.wojLudz;
            }
            set
            {
                SetChanged(this.wojLudz, value);
                this.wojLudz = value;
            }
        }

        public UInt16 PpSp
        {
            get
            {
                return this.ppSp;
            }
            set
            {
                SetChanged(this.ppSp, value);
                this.ppSp = value;
            }
        }

        public UInt16 PpLudz
        {
            get
            {
                return this.ppLudz;
            }
            set
            {
                SetChanged(this.ppLudz, value);
                this.ppLudz = value;
            }
        }

        public UInt16 SmSp
        {
            get
            {
                return this.smSp;
            }
            set
            {
                SetChanged(this.smSp, value);
                this.smSp = value;
            }
        }

        public UInt16 SmLudz
        {
            get
            {
                return this.smLudz;
            }
            set
            {
                SetChanged(this.smLudz, value);
                this.smLudz = value;
            }
        }

        public UInt16 OsSp
        {
            get
            {
                return this.osSp;
            }
            set
            {
                SetChanged(this.osSp, value);
                this.osSp = value;
            }
        }

        public UInt16 OsLudz
        {
            get
            {
                return this.osLudz;
            }
            set
            {
                SetChanged(this.osLudz, value);
                this.osLudz = value;
            }
        }

        public UInt16 InSp
        {
            get
            {
                return this.inSp;
            }
            set
            {
                SetChanged(this.inSp, value);
                this.inSp = value;
            }
        }

        public UInt16 InLudz
        {
            get
            {
                return this.inLudz;
            }
            set
            {
                SetChanged(this.inLudz, value);
                this.inLudz = value;
            }
        }

        /// <summary>
        /// The Sg* counters are stored as given; no total is derived from them in this class.
        /// </summary>
        public UInt16 SgL
        {
            get
            {
                return this.sgL;
            }
            set
            {
                SetChanged(this.sgL, value);
                this.sgL = value;
            }
        }

        public UInt16 SgS
        {
            get
            {
                return this.sgS;
            }
            set
            {
                SetChanged(this.sgS, value);
                this.sgS = value;
            }
        }

        public UInt16 SgC
        {
            get
            {
                return this.sgC;
            }
            set
            {
                SetChanged(this.sgC, value);
                this.sgC = value;
            }
        }

        public UInt16 SgP
        {
            get
            {
                return this.sgP;
            }
            set
            {
                SetChanged(this.sgP, value);
                this.sgP = value;
            }
        }

        public UInt16 SgIn
        {
            get
            {
                return this.sgIn;
            }
            set
            {
                SetChanged(this.sgIn, value);
                this.sgIn = value;
            }
        }

        /// <summary>
        /// Start of the Ss* counters; all of them are non-nullable except SsSrd.
        /// </summary>
        public UInt16 SsSd
        {
            get
            {
                return this.ssSd;
            }
            set
            {
                SetChanged(this.ssSd, value);
                this.ssSd = value;
            }
        }

        public UInt16 SsSh
        {
            get
            {
                return this.ssSh;
            }
            set
            {
                SetChanged(this.ssSh, value);
                this.ssSh = value;
            }
        }

        public UInt16 SsSw
        {
            get
            {
                return this.ssSw;
            }
            set
            {
                SetChanged(this.ssSw, value);
                this.ssSw = value;
            }
        }

        /// <summary>
        /// Nullable unlike its neighbours: null means "not entered" while 0 is a real count.
        /// </summary>
        public UInt16? SsSrd
        {
            get
            {
                return this.ssSrd;
            }
            set
            {
                SetChanged(this.ssSrd, value);
                this.ssSrd = value;
            }
        }

        public UInt16 SsSrt
        {
            get
            {
                return this.ssSrt;
            }
            set
            {
                SetChanged(this.ssSrt, value);
                this.ssSrt = value;
            }
        }

        public UInt16 SsSpgaz
        {
            get
            {
                return this.ssSpgaz;
            }
            set
            {
                SetChanged(this.ssSpgaz, value);
                this.ssSpgaz = value;
            }
        }

        public UInt16 SsSrw
        {
            get
            {
                return this.ssSrw;
            }
            set
            {
                SetChanged(this.ssSrw, value);
                this.ssSrw = value;
            }
        }

        public UInt16 SsSrchem
        {
            get
            {
                return this.ssSrchem;
            }
            set
            {
                SetChanged(this.ssSrchem, value);
                this.ssSrchem = value;
            }
        }

        public UInt16 SsOn
        {
            get
            {
                return this.ssOn;
            }
            set
            {
                SetChanged(this.ssOn, value);
                this.ssOn = value;
            }
        }

        public UInt16 SsSdl
        {
            get
            {
                return this.ssSdl;
            }
            set
            {
                SetChanged(this.ssSdl, value);
                this.ssSdl = value;
            }
        }

        public UInt16 SsSop
        {
            get
            {
                return this.ssSop;
            }
            set
            {
                SetChanged(this.ssSop, value);
                this.ssSop = value;
            }
        }

        public UInt16 SsSrmed
        {
            get
            {
                return this.ssSrmed;
            }
            set
            {
                SetChanged(this.ssSrmed, value);
                this.ssSrmed = value;
            }
        }

        public UInt16 SsIn
        {
            get
            {
                return this.ssIn;
            }
            set
            {
                SetChanged(this.ssIn, value);
                this.ssIn = value;
            }
        }

        public UInt16 SsPlyw
        {
            get
            {
                return this.ssPlyw;
            }
            set
            {
                SetChanged(this.ssPlyw, value);
                this.ssPlyw = value;
            }
        }

        public UInt16 SsLot
        {
            get
            {
                return this.ssLot;
            }
            set
            {
                SetChanged(this.ssLot, value);
                this.ssLot = value;
            }
        }

        public UInt16 SsZrzut
        {
            get
            {
                return this.ssZrzut;
            }
            set
            {
                SetChanged(this.ssZrzut, value);
                this.ssZrzut = value;
            }
        }

        /// <summary>
        /// The L* counters store counts only; no derived value in this class reads them.
        /// </summary>
        public UInt16 LCysW
        {
            get
            {
                return this.lCysW;
            }
            set
            {
                SetChanged(this.lCysW, value);
                this.lCysW = value;
            }
        }

        public UInt16 LCysP
        {
            get
            {
                return this.lCysP;
            }
            set
            {
                SetChanged(this.lCysP, value);
                this.lCysP = value;
            }
        }

        public UInt16 LAutob
        {
            get
            {
                return this.lAutob;
            }
            set
            {
                SetChanged(this.lAutob, value);
                this.lAutob = value;
            }
        }

        public UInt16 LKaretki
        {
            get
            {
                return this.lKaretki;
            }
            set
            {
                SetChanged(this.lKaretki, value);
                this.lKaretki = value;
            }
        }

        public UInt16 LSCiez
        {
            get
            {
                return this.lSCiez;
            }
            set
            {
                SetChanged(this.lSCiez, value);
                this.lSCiez = value;
            }
        }

        public UInt16 LSOsob
        {
            get
            {
                return this.lSOsob;
            }
            set
            {
                SetChanged(this.lSOsob, value);
                this.lSOsob = value;
            }
        }

        public UInt16 LSpKop
        {
            get
            {
                return this.lSpKop;
            }
            set
            {
                SetChanged(this.lSpKop, value);
                this.lSpKop = value;
            }
        }

        public UInt16 LDzwig
        {
            get
            {
                return this.lDzwig;
            }
            set
            {
                SetChanged(this.lDzwig, value);
                this.lDzwig = value;
            }
        }

        public UInt16 LPlyw
        {
            get
            {
                return this.lPlyw;
            }
            set
            {
                SetChanged(this.lPlyw, value);
                this.lPlyw = value;
            }
        }

        public UInt16 LInne
        {
            get
            {
                return this.lInne;
            }
            set
            {
                SetChanged(this.lInne, value);
                this.lInne = value;
            }
        }

        /// <summary>
        /// Il1..Il3 are plain counters with no relation to each other enforced here.
        /// </summary>
        public UInt16 Il1
        {
            get
            {
                return this.il1;
            }
            set
            {
                SetChanged(this.il1, value);
                this.il1 = value;
            }
        }

        public UInt16 Il2
        {
            get
            {
                return this.il2;
            }
            set
            {
                SetChanged(this.il2, value);
                this.il2 = value;
            }
        }

        public UInt16 Il3
        {
            get
            {
                return this.il3;
            }
            set
            {
                SetChanged(this.il3, value);
                this.il3 = value;
            }
        }

        /// <summary>
        /// RodzDzLo1..RodzDzLo32 and RodzDzHi1..RodzDzHi12 are each stored as separate
        /// change-tracked bools.
        /// </summary>
        public bool RodzDzLo1
        {
            get
            {
                return this.rodzDzLo1;
            }
            set
            {
                SetChanged(this.rodzDzLo1, value);
                this.rodzDzLo1 = value;
            }
        }

        public bool RodzDzLo2
        {
            get
            {
                return this.rodzDzLo2;
            }
            set
            {
                SetChanged(this.rodzDzLo2, value);
                this.rodzDzLo2 = value;
            }
        }

        public bool RodzDzLo3
        {
            get
            {
                return this.rodzDzLo3;
            }
            set
            {
                SetChanged(this.rodzDzLo3, value);
                this.rodzDzLo3 = value;
            }
        }

        public bool RodzDzLo4
        {
            get
            {
                return this.rodzDzLo4;
            }
            set
            {
                SetChanged(this.rodzDzLo4, value);
                this.rodzDzLo4 = value;
            }
        }

        public bool RodzDzLo5
        {
            get
            {
                return this.rodzDzLo5;
            }
            set
            {
                SetChanged(this.rodzDzLo5, value);
                this.rodzDzLo5 = value;
            }
        }

        public bool RodzDzLo6
        {
            get
            {
                return this.rodzDzLo6;
            }
            set
            {
                SetChanged(this.rodzDzLo6, value);
                this.rodzDzLo6 = value;
            }
        }

        public bool RodzDzLo7
        {
            get
            {
                return this.rodzDzLo7;
            }
            set
            {
                SetChanged(this.rodzDzLo7, value);
                this.rodzDzLo7 = value;
            }
        }

        public bool RodzDzLo8
        {
            get
            {
                return this.rodzDzLo8;
            }
            set
            {
                SetChanged(this.rodzDzLo8, value);
                this.rodzDzLo8 = value;
            }
        }

        public bool RodzDzLo9
        {
            get
            {
                return this.rodzDzLo9;
            }
            set
            {
                SetChanged(this.rodzDzLo9, value);
                this.rodzDzLo9 = value;
            }
        }

        public bool RodzDzLo10
        {
            get
            {
                return this.rodzDzLo10;
            }
            set
            {
                SetChanged(this.rodzDzLo10, value);
                this.rodzDzLo10 = value;
            }
        }

        public bool RodzDzLo11
        {
            get
            {
                return this.rodzDzLo11;
            }
            set
            {
                SetChanged(this.rodzDzLo11, value);
                this.rodzDzLo11 = value;
            }
        }

        public bool RodzDzLo12
        {
            get
            {
                return this.rodzDzLo12;
            }
            set
            {
                SetChanged(this.rodzDzLo12, value);
                this.rodzDzLo12 = value;
            }
        }

        public bool RodzDzLo13
        {
            get
            {
                return this.rodzDzLo13;
            }
            set
            {
                SetChanged(this.rodzDzLo13, value);
                this.rodzDzLo13 = value;
            }
        }

        public bool RodzDzLo14
        {
            get
            {
                return this.rodzDzLo14;
            }
            set
            {
                SetChanged(this.rodzDzLo14, value);
                this.rodzDzLo14 = value;
            }
        }

        public bool RodzDzLo15
        {
            get
            {
                return this.rodzDzLo15;
            }
            set
            {
                SetChanged(this.rodzDzLo15, value);
                this.rodzDzLo15 = value;
            }
        }

        public bool RodzDzLo16
        {
            get
            {
                return this.rodzDzLo16;
            }
            set
            {
                SetChanged(this.rodzDzLo16, value);
                this.rodzDzLo16 = value;
            }
        }

        public bool RodzDzLo17
        {
            get
            {
                return this.rodzDzLo17;
            }
            set
            {
                SetChanged(this.rodzDzLo17, value);
                this.rodzDzLo17 = value;
            }
        }

        public bool RodzDzLo18
        {
            get
            {
                return this.rodzDzLo18;
            }
            set
            {
                SetChanged(this.rodzDzLo18, value);
                this.rodzDzLo18 = value;
            }
        }

        public bool RodzDzLo19
        {
            get
            {
                return this.rodzDzLo19;
            }
            set
            {
                SetChanged(this.rodzDzLo19, value);
                this.rodzDzLo19 = value;
            }
        }

        public bool RodzDzLo20
        {
            get
            {
                return this.rodzDzLo20;
            }
            set
            {
                SetChanged(this.rodzDzLo20, value);
                this.rodzDzLo20 = value;
            }
        }

        public bool RodzDzLo21
        {
            get
            {
                return this.rodzDzLo21;
            }
            set
            {
                SetChanged(this.rodzDzLo21, value);
                this.rodzDzLo21 = value;
            }
        }

        public bool RodzDzLo22
        {
            get
            {
                return this.rodzDzLo22;
            }
            set
            {
                SetChanged(this.rodzDzLo22, value);
                this.rodzDzLo22 = value;
            }
        }

        public bool RodzDzLo23
        {
            get
            {
                return this.rodzDzLo23;
            }
            set
            {
                SetChanged(this.rodzDzLo23, value);
                this.rodzDzLo23 = value;
            }
        }

        public bool RodzDzLo24
        {
            get
            {
                return this.rodzDzLo24;
            }
            set
            {
                SetChanged(this.rodzDzLo24, value);
                this.rodzDzLo24 = value;
            }
        }

        public bool RodzDzLo25
        {
            get
            {
                return this.rodzDzLo25;
            }
            set
            {
                SetChanged(this.rodzDzLo25, value);
                this.rodzDzLo25 = value;
            }
        }

        public bool RodzDzLo26
        {
            get
            {
                return this.rodzDzLo26;
            }
            set
            {
                SetChanged(this.rodzDzLo26, value);
                this.rodzDzLo26 = value;
            }
        }

        public bool RodzDzLo27
        {
            get
            {
                return this.rodzDzLo27;
            }
            set
            {
                SetChanged(this.rodzDzLo27, value);
                this.rodzDzLo27 = value;
            }
        }

        public bool RodzDzLo28
        {
            get
            {
                return this.rodzDzLo28;
            }
            set
            {
                SetChanged(this.rodzDzLo28, value);
                this.rodzDzLo28 = value;
            }
        }

        public bool RodzDzLo29
        {
            get
            {
                return this.rodzDzLo29;
            }
            set
            {
                SetChanged(this.rodzDzLo29, value);
                this.rodzDzLo29 = value;
            }
        }

        public bool RodzDzLo30
        {
            get
            {
                return this.rodzDzLo30;
            }
            set
            {
                SetChanged(this.rodzDzLo30, value);
                this.rodzDzLo30 = value;
            }
        }

        public bool RodzDzLo31
        {
            get
            {
                return this.rodzDzLo31;
            }
            set
            {
                SetChanged(this.rodzDzLo31, value);
                this.rodzDzLo31 = value;
            }
        }

        public bool RodzDzLo32
        {
            get
            {
                return this.rodzDzLo32;
            }
            set
            {
                SetChanged(this.rodzDzLo32, value);
                this.rodzDzLo32 = value;
            }
        }

        /// <summary>
        /// The "Hi" flags continue the same pattern with twelve more independent bools.
        /// </summary>
        public bool RodzDzHi1
        {
            get
            {
                return this.rodzDzHi1;
            }
            set
            {
                SetChanged(this.rodzDzHi1, value);
                this.rodzDzHi1 = value;
            }
        }

        public bool RodzDzHi2
        {
            get
            {
                return this.rodzDzHi2;
            }
            set
            {
                SetChanged(this.rodzDzHi2, value);
                this.rodzDzHi2 = value;
            }
        }

        public bool RodzDzHi3
        {
            get
            {
                return this.rodzDzHi3;
            }
            set
            {
                SetChanged(this.rodzDzHi3, value);
                this.rodzDzHi3 = value;
            }
        }

        public bool RodzDzHi4
        {
            get
            {
                return this.rodzDzHi4;
            }
            set
            {
                SetChanged(this.rodzDzHi4, value);
                this.rodzDzHi4 = value;
            }
        }

        public bool RodzDzHi5
        {
            get
            {
                return this.rodzDzHi5;
            }
            set
            {
                SetChanged(this.rodzDzHi5, value);
                this.rodzDzHi5 = value;
            }
        }

        public bool RodzDzHi6
        {
            get
            {
                return this.rodzDzHi6;
            }
            set
            {
                SetChanged(this.rodzDzHi6, value);
                this.rodzDzHi6 = value;
            }
        }

        public bool RodzDzHi7
        {
            get
            {
                return this.rodzDzHi7;
            }
            set
            {
                SetChanged(this.rodzDzHi7, value);
                this.rodzDzHi7 = value;
            }
        }

        public bool RodzDzHi8
        {
            get
            {
                return this.rodzDzHi8;
            }
            set
            {
                SetChanged(this.rodzDzHi8, value);
                this.rodzDzHi8 = value;
            }
        }

        public bool RodzDzHi9
        {
            get
            {
                return this.rodzDzHi9;
            }
            set
            {
                SetChanged(this.rodzDzHi9, value);
                this.rodzDzHi9 = value;
            }
        }

        public bool RodzDzHi10
        {
            get
            {
                return this.rodzDzHi10;
            }
            set
            {
                SetChanged(this.rodzDzHi10, value);
                this.rodzDzHi10 = value;
            }
        }

        public bool RodzDzHi11
        {
            get
            {
                return this.rodzDzHi11;
            }
            set
            {
                SetChanged(this.rodzDzHi11, value);
                this.rodzDzHi11 = value;
            }
        }

        public bool RodzDzHi12
        {
            get
            {
                return this.rodzDzHi12;
            }
            set
            {
                SetChanged(this.rodzDzHi12, value);
                this.rodzDzHi12 = value;
            }
        }

        /// <summary>
        /// UzytSp1..UzytSp32 are independent flags; two of them, 28 and 32, are nullable.
        /// </summary>
        public bool UzytSp1
        {
            get
            {
                return this.uzytSp1;
            }
            set
            {
                SetChanged(this.uzytSp1, value);
                this.uzytSp1 = value;
            }
        }

        public bool UzytSp2
        {
            get
            {
                return this.uzytSp2;
            }
            set
            {
                SetChanged(this.uzytSp2, value);
                this.uzytSp2 = value;
            }
        }

        public bool UzytSp3
        {
            get
            {
                return this.uzytSp3;
            }
            set
            {
                SetChanged(this.uzytSp3, value);
                this.uzytSp3 = value;
            }
        }

        public bool UzytSp4
        {
            get
            {
                return this.uzytSp4;
            }
            set
            {
                SetChanged(this.uzytSp4, value);
                this.uzytSp4 = value;
            }
        }

        public bool UzytSp5
        {
            get
            {
                return this.uzytSp5;
            }
            set
            {
                SetChanged(this.uzytSp5, value);
                this.uzytSp5 = value;
            }
        }

        public bool UzytSp6
        {
            get
            {
                return this.uzytSp6;
            }
            set
            {
                SetChanged(this.uzytSp6, value);
                this.uzytSp6 = value;
            }
        }

        public bool UzytSp7
        {
            get
            {
                return this.uzytSp7;
            }
            set
            {
                SetChanged(this.uzytSp7, value);
                this.uzytSp7 = value;
            }
        }

        public bool UzytSp8
        {
            get
            {
                return this.uzytSp8;
            }
            set
            {
                SetChanged(this.uzytSp8, value);
                this.uzytSp8 = value;
            }
        }

        public bool UzytSp9
        {
            get
            {
                return this.uzytSp9;
            }
            set
            {
                SetChanged(this.uzytSp9, value);
                this.uzytSp9 = value;
            }
        }

        public bool UzytSp10
        {
            get
            {
                return this.uzytSp10;
            }
            set
            {
                SetChanged(this.uzytSp10, value);
                this.uzytSp10 = value;
            }
        }

        public bool UzytSp11
        {
            get
            {
                return this.uzytSp11;
            }
            set
            {
                SetChanged(this.uzytSp11, value);
                this.uzytSp11 = value;
            }
        }

        public bool UzytSp12
        {
            get
            {
                return this.uzytSp12;
            }
            set
            {
                SetChanged(this.uzytSp12, value);
                this.uzytSp12 = value;
            }
        }

        public bool UzytSp13
        {
            get
            {
                return this.uzytSp13;
            }
            set
            {
                SetChanged(this.uzytSp13, value);
                this.uzytSp13 = value;
            }
        }

        public bool UzytSp14
        {
            get
            {
                return this.uzytSp14;
            }
            set
            {
                SetChanged(this.uzytSp14, value);
                this.uzytSp14 = value;
            }
        }

        public bool UzytSp15
        {
            get
            {
                return this.uzytSp15;
            }
            set
            {
                SetChanged(this.uzytSp15, value);
                this.uzytSp15 = value;
            }
        }

        public bool UzytSp16
        {
            get
            {
                return this.uzytSp16;
            }
            set
            {
                SetChanged(this.uzytSp16, value);
                this.uzytSp16 = value;
            }
        }

        public bool UzytSp17
        {
            get
            {
                return this.uzytSp17;
            }
            set
            {
                SetChanged(this.uzytSp17, value);
                this.uzytSp17 = value;
            }
        }

        public bool UzytSp18
        {
            get
            {
                return this.uzytSp18;
            }
            set
            {
                SetChanged(this.uzytSp18, value);
                this.uzytSp18 = value;
            }
        }

        public bool UzytSp19
        {
            get
            {
                return this.uzytSp19;
            }
            set
            {
                SetChanged(this.uzytSp19, value);
                this.uzytSp19 = value;
            }
        }

        public bool UzytSp20
        {
            get
            {
                return this.uzytSp20;
            }
            set
            {
                SetChanged(this.uzytSp20, value);
                this.uzytSp20 = value;
            }
        }

        public bool UzytSp21
        {
            get
            {
                return this.uzytSp21;
            }
            set
            {
                SetChanged(this.uzytSp21, value);
                this.uzytSp21 = value;
            }
        }

        public bool UzytSp22
        {
            get
            {
                return this.uzytSp22;
            }
            set
            {
                SetChanged(this.uzytSp22, value);
                this.uzytSp22 = value;
            }
        }

        public bool UzytSp23
        {
            get
            {
                return this.uzytSp23;
            }
            set
            {
                SetChanged(this.uzytSp23, value);
                this.uzytSp23 = value;
            }
        }

        public bool UzytSp24
        {
            get
            {
                return this.uzytSp24;
            }
            set
            {
                SetChanged(this.uzytSp24, value);
                this.uzytSp24 = value;
            }
        }

        public bool UzytSp25
        {
            get
            {
                return this.uzytSp25;
            }
            set
            {
                SetChanged(this.uzytSp25, value);
                this.uzytSp25 = value;
            }
        }

        public bool UzytSp26
        {
            get
            {
                return this.uzytSp26;
            }
            set
            {
                SetChanged(this.uzytSp26, value);
                this.uzytSp26 = value;
            }
        }

        public bool UzytSp27
        {
            get
            {
                return this.uzytSp27;
            }
            set
            {
                SetChanged(this.uzytSp27, value);
                this.uzytSp27 = value;
            }
        }

        /// <summary>
        /// Nullable flag: assigning null records "not answered", and SetChanged compares nullable
        /// values here.
        /// </summary>
        public bool? UzytSp28
        {
            get
            {
                return this.uzytSp28;
            }
            set
            {
                SetChanged(this.uzytSp28, value);
                this.uzytSp28 = value;
            }
        }

        public bool UzytSp29
        {
            get
            {
                return this.uzytSp29;
            }
            set
            {
                SetChanged(this.uzytSp29, value);
                this.uzytSp29 = value;
            }
        }

        public bool UzytSp30
        {
            get
            {
                return this.uzytSp30;
            }
            set
            {
                SetChanged(this.uzytSp30, value);
                this.uzytSp30 = value;
            }
        }

        public bool UzytSp31
        {
            get
            {
                return this.uzytSp31;
            }
            set
            {
                SetChanged(this.uzytSp31, value);
                this.uzytSp31 = value;
            }
        }

        /// <summary>
        /// Second nullable member of the UzytSp group, handled the same way as UzytSp28.
        /// </summary>
        public bool? UzytSp32
        {
            get
            {
                return this.uzytSp32;
            }
            set
            {
                SetChanged(this.uzytSp32, value);
                this.uzytSp32 = value;
            }
        }

        /// <summary>
        /// MiejDz1..MiejDz11 are independent flags.
        /// </summary>
        public bool MiejDz1
        {
            get
            {
                return this.miejDz1;
            }
            set
            {
                SetChanged(this.miejDz1, value);
                this.miejDz1 = value;
            }
        }

        public bool MiejDz2
        {
            get
            {
                return this.miejDz2;
            }
            set
            {
                SetChanged(this.miejDz2, value);
                this.miejDz2 = value;
            }
        }

        public bool MiejDz3
        {
            get
            {
                return this.miejDz3;
            }
            set
            {
                SetChanged(this.miejDz3, value);
                this.miejDz3 = value;
            }
        }

        public bool MiejDz4
        {
            get
            {
                return this.miejDz4;
            }
            set
            {
                SetChanged(this.miejDz4, value);
                this.miejDz4 = value;
            }
        }

        public bool MiejDz5
        {
            get
            {
                return this.miejDz5;
            }
            set
            {
                SetChanged(this.miejDz5, value);
                this.miejDz5 = value;
            }
        }

        public bool MiejDz6
        {
            get
            {
                return this.miejDz6;
            }
            set
            {
                SetChanged(this.miejDz6, value);
                this.miejDz6 = value;
            }
        }

        public bool MiejDz7
        {
            get
            {
                return this.miejDz7;
            }
            set
            {
                SetChanged(this.miejDz7, value);
                this.miejDz7 = value;
            }
        }

        public bool MiejDz8
        {
            get
            {
                return this.miejDz8;
            }
            set
            {
                SetChanged(this.miejDz8, value);
                this.miejDz8 = value;
            }
        }

        public bool MiejDz9
        {
            get
            {
                return this.miejDz9;
            }
            set
            {
                SetChanged(this.miejDz9, value);
                this.miejDz9 = value;
            }
        }

        public bool MiejDz10
        {
            get
            {
                return this.miejDz10;
            }
            set
            {
                SetChanged(this.miejDz10, value);
                this.miejDz10 = value;
            }
        }

        public bool MiejDz11
        {
            get
            {
                return this.miejDz11;
            }
            set
            {
                SetChanged(this.miejDz11, value);
                this.miejDz11 = value;
            }
        }

        /// <summary>
        /// The IlP* counters are stored as given; no total across them is kept here.
        /// </summary>
        public UInt16 IlPWod
        {
            get
            {
                return this.ilPWod;
            }
            set
            {
                SetChanged(this.ilPWod, value);
                this.ilPWod = value;
            }
        }

        public UInt16 IlPProsz
        {
            get
            {
                return this.ilPProsz;
            }
            set
            {
                SetChanged(this.ilPProsz, value);
                this.ilPProsz = value;
            }
        }

        public UInt16 IlPPian
        {
            get
            {
                return this.ilPPian;
            }
            set
            {
                SetChanged(this.ilPPian, value);
                this.ilPPian = value;
            }
        }

        public UInt16 IlPPianc
        {
            get
            {
                return this.ilPPianc;
            }
            set
            {
                SetChanged(this.ilPPianc, value);
                this.ilPPianc = value;
            }
        }

        public UInt16 IlPPians
        {
            get
            {
                return this.ilPPians;
            }
            set
            {
                SetChanged(this.ilPPians, value);
                this.ilPPians = value;
            }
        }

        public UInt16 IlPPianl
        {
            get
            {
                return this.ilPPianl;
            }
            set
            {
                SetChanged(this.ilPPianl, value);
                this.ilPPianl = value;
            }
        }

        /// <summary>
        /// Float, so fractional amounts are kept, while ZuzPiany, ZuzNeut and ZuzSorb below are
        /// whole numbers.
        /// </summary>
        public float ZuzWody
        {
            get
            {
                return this.zuzWody;
            }
            set
            {
                SetChanged(this.zuzWody, value);
                this.zuzWody = value;
            }
        }

        public UInt16 ZuzPiany
        {
            get
            {
                return this.zuzPiany;
            }
            set
            {
                SetChanged(this.zuzPiany, value);
                this.zuzPiany = value;
            }
        }

        public UInt16 ZuzNeut
        {
            get
            {
                return this.zuzNeut;
            }
            set
            {
                SetChanged(this.zuzNeut, value);
                this.zuzNeut = value;
            }
        }

        public UInt16 ZuzSorb
        {
            get
            {
                return this.zuzSorb;
            }
            set
            {
                SetChanged(this.zuzSorb, value);
                this.zuzSorb = value;
            }
        }

        /// <summary>
        /// Hydrant1..Hydrant4 are independent flags.
        /// </summary>
        public bool Hydrant1
        {
            get
            {
                return this.hydrant1;
            }
            set
            {
                SetChanged(this.hydrant1, value);
                this.hydrant1 = value;
            }
        }

        public bool Hydrant2
        {
            get
            {
                return this.hydrant2;
            }
            set
            {
                SetChanged(this.hydrant2, value);
                this.hydrant2 = value;
            }
        }

        public bool Hydrant3
        {
            get
            {
                return this.hydrant3;
            }
            set
            {
                SetChanged(this.hydrant3, value);
                this.hydrant3 = value;
            }
        }

        public bool Hydrant4
        {
            get
            {
                return this.hydrant4;
            }
            set
            {
                SetChanged(this.hydrant4, value);
                this.hydrant4 = value;
            }
        }

        /// <summary>
        /// Wybuch1..Wybuch3 are independent flags.
        /// </summary>
        public bool Wybuch1
        {
            get
            {
                return this.wybuch1;
            }
            set
            {
                SetChanged(this.wybuch1, value);
                this.wybuch1 = value;
            }
        }

        public bool Wybuch2
        {
            get
            {
                return this.wybuch2;
            }
            set
            {
                SetChanged(this.wybuch2, value);
                this.wybuch2 = value;
            }
        }

        public bool Wybuch3
        {
            get
            {
                return this.wybuch3;
            }
            set
            {
                SetChanged(this.wybuch3, value);
                this.wybuch3 = value;
            }
        }

        /// <summary>
        /// Stored directly; it is not recomputed from PomocPsp, PomocSzp or PomocEwa, and nothing
        /// checks it against them.
        /// </summary>
        public UInt16 PomocAll
        {
            get
            {
                return this.pomocAll;
            }
            set
            {
                SetChanged(this.pomocAll, value);
                this.pomocAll = value;
            }
        }

        public UInt16 PomocPsp
        {
            get
            {
                return this.pomocPsp;
            }
            set
            {
                SetChanged(this.pomocPsp, value);
                this.pomocPsp = value;
            }
        }

        public UInt16 PomocSzp
        {
            get
            {
                return this.pomocSzp;
            }
            set
            {
                SetChanged(this.pomocSzp, value);
                this.pomocSzp = value;
            }
        }

        public UInt16 PomocEwa
        {
            get
            {
                return this.pomocEwa;
            }
            set
            {
                SetChanged(this.pomocEwa, value);
                this.pomocEwa = value;
            }
        }

        /// <summary>
        /// The Wyp* counters come in S/R pairs; no relation between the two members of a pair is
        /// enforced.
        /// </summary>
        public UInt16 WypRatS
        {
            get
            {
                return this.wypRatS;
            }
            set
            {
                SetChanged(this.wypRatS, value);
                this.wypRatS = value;
            }
        }

        public UInt16 WypRatR
        {
            get
            {
                return this.wypRatR;
            }
            set
            {
                SetChanged(this.wypRatR, value);
                this.wypRatR = value;
            }
        }

        public UInt16 WypPspS
        {
            get
            {
                return this.wypPspS;
            }
            set
            {
                SetChanged(this.wypPspS, value);
                this.wypPspS = value;
            }
        }

        public UInt16 WypPspR
        {
            get
            {
                return this.wypPspR;
            }
            set
            {
                SetChanged(this.wypPspR, value);
                this.wypPspR = value;
            }
        }

        public UInt16 WypInniS
        {
            get
            {
                return this.wypInniS;
            }
            set
            {
                SetChanged(this.wypInniS, value);
                this.wypInniS = value;
            }
        }

        public UInt16 WypInniR
        {
            get
            {
                return this.wypInniR;
            }
            set
            {
                SetChanged(this.wypInniR, value);
                this.wypInniR = value;
            }
        }

        public UInt16 WypDzS
        {
            get
            {
                return this.wypDzS;
            }
            set
            {
                SetChanged(this.wypDzS, value);
                this.wypDzS = value;
            }
        }

        public UInt16 WypDzR
        {
            get
            {
                return this.wypDzR;
            }
            set
            {
                SetChanged(this.wypDzR, value);
                this.wypDzR = value;
            }
        }

        /// <summary>
        /// Float area and volume next to UInt16 dimensions; none is derived from the others here.
        /// </summary>
        public float WlkPow
        {
            get
            {
                return this.wlkPow;
            }
            set
            {
                SetChanged(this.wlkPow, value);
                this.wlkPow = value;
            }
        }

        public float WlkKub
        {
            get
            {
                return this.wlkKub;
            }
            set
            {
                SetChanged(this.wlkKub, value);
                this.wlkKub = value;
            }
        }

        public UInt16 WlkObDl
        {
            get
            {
                return this.wlkObDl;
            }
            set
            {
                SetChanged(this.wlkObDl, value);
                this.wlkObDl = value;
            }
        }

        public UInt16 WlkObSz
        {
            get
            {
                return this.wlkObSz;
            }
            set
            {
                SetChanged(this.wlkObSz, value);
                this.wlkObSz = value;
            }
        }

        public UInt16 WlkObWy
        {
            get
            {
                return this.wlkObWy;
            }
            set
            {
                SetChanged(this.wlkObWy, value);
                this.wlkObWy = value;
            }
        }

        /// <summary>
        /// Floats; StratyBud and Uratowano are stored independently with no check that one bounds
        /// the other.
        /// </summary>
        public float StratyBud
        {
            get
            {
                return this.stratyBud;
            }
            set
            {
                SetChanged(this.stratyBud, value);
                this.stratyBud = value;
            }
        }

        public float Uratowano
        {
            get
            {
                return this.uratowano;
            }
            set
            {
                SetChanged(this.uratowano, value);
                this.uratowano = value;
            }
        }

        /// <summary>
        /// Only the key is stored; KodPrzyczyny and KodPrzyczynyNazwa resolve it on each read, so
        /// the id and its description never drift apart.
        /// </summary>
        public long? KodPrzyczynyId
        {
            get
            {
                return this.kodPrzyczynyId;
            }
            set
            {
                SetChanged(this.kodPrzyczynyId, value);
                this.kodPrzyczynyId = value;
            }
        }

        public long? IblCategoryId
        {
            get
            {
                return this.iblCategoryId;
            }
            set
            {
                SetChanged(this.iblCategoryId, value);
                this.iblCategoryId = value;
            }
        }

        /// <summary>
        /// Looks up the dictionary entry on every read without caching it here. Null when no id is
        /// stored.
        /// </summary>
        public MeldunekDictionaryValue KodPrzyczyny
        {
            get
            {
                if (this.kodPrzyczynyId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.kodPrzyczynyId.Value);
                }
                return null;

            }
        }

        /// <summary>
        /// Returns the entry's NameWithCode when an id is set, and empty text when none is.
        /// </summary>
        public string KodPrzyczynyNazwa
        {
            get
            {
                if (this.kodPrzyczynyId != null)
                {
                    return this.KodPrzyczyny.NameWithCode;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same on-demand dictionary lookup as KodPrzyczyny, keyed on iblCategoryId.
        /// </summary>
        public MeldunekDictionaryValue IblCategory
        {
            get
            {
                if (this.iblCategoryId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.iblCategoryId.Value);
                }
                return null;

            }
        }

        /// <summary>
        /// Empty text when no category id is stored; otherwise the NameWithCode of the looked-up
        /// entry.
        /// </summary>
        public string IblCategoryNazwa
        {
            get
            {
                if (this.iblCategoryId != null)
                {
                    return this.IblCategory.NameWithCode;
                }
                return string.Empty;
            }
        }

        public string OpisPrzyczyny
        {
            get
            {
                return this.opisPrzyczyny;
            }
            set
            {
                SetChanged(this.opisPrzyczyny, value);
                this.opisPrzyczyny = value;
            }
        }

        /// <summary>
        /// Inst1..Inst15 are independent change-tracked flags.
        /// </summary>
        public bool Inst1
        {
            get
            {
                return this.inst1;
            }
            set
            {
                SetChanged(this.inst1, value);
                this.inst1 = value;
            }
        }

        public bool Inst2
        {
            get
            {
                return this.inst2;
            }
            set
            {
                SetChanged(this.inst2, value);
                this.inst2 = value;
            }
        }

        public bool Inst3
        {
            get
            {
                return this.inst3;
            }
            set
            {
                SetChanged(this.inst3, value);
                this.inst3 = value;
            }
        }

        public bool Inst4
        {
            get
            {
                return this.inst4;
            }
            set
            {
                SetChanged(this.inst4, value);
                this.inst4 = value;
            }
        }

        public bool Inst5
        {
            get
            {
                return this.inst5;
            }
            set
            {
                SetChanged(this.inst5, value);
                this.inst5 = value;
            }
        }

        public bool Inst6
        {
            get
            {
                return this.inst6;
            }
            set
            {
                SetChanged(this.inst6, value);
                this.inst6 = value;
            }
        }

        public bool Inst7
        {
            get
            {
                return this.inst7;
            }
            set
            {
                SetChanged(this.inst7, value);
                this.inst7 = value;
            }
        }

        public bool Inst8
        {
            get
            {
                return this.inst8;
            }
            set
            {
                SetChanged(this.inst8, value);
                this.inst8 = value;
            }
        }

        public bool Inst9
        {
            get
            {
                return this.inst9;
            }
            set
            {
                SetChanged(this.inst9, value);
                this.inst9 = value;
            }
        }

        public bool Inst10
        {
            get
            {
                return this.inst10;
            }
            set
            {
                SetChanged(this.inst10, value);
                this.inst10 = value;
            }
        }

        public bool Inst11
        {
            get
            {
                return this.inst11;
            }
            set
            {
                SetChanged(this.inst11, value);
                this.inst11 = value;
            }
        }

        public bool Inst12
        {
            get
            {
                return this.inst12;
            }
            set
            {
                SetChanged(this.inst12, value);
                this.inst12 = value;
            }
        }

        public bool Inst13
        {
            get
            {
                return this.inst13;
            }
            set
            {
                SetChanged(this.inst13, value);
                this.inst13 = value;
            }
        }

        public bool Inst14
        {
            get
            {
                return this.inst14;
            }
            set
            {
                SetChanged(this.inst14, value);
                this.inst14 = value;
            }
        }

        public bool Inst15
        {
            get
            {
                return this.inst15;
            }
            set
            {
                SetChanged(this.inst15, value);
                this.inst15 = value;
            }
        }

        /// <summary>
        /// OpisOb1..OpisOb7 are independent flags.
        /// </summary>
        public bool OpisOb1
        {
            get
            {
                return this.opisOb1;
            }
            set
            {
                SetChanged(this.opisOb1, value);
                this.opisOb1 = value;
            }
        }

        public bool OpisOb2
        {
            get
            {
                return this.opisOb2;
            }
            set
            {
                SetChanged(this.opisOb2, value);
                this.opisOb2 = value;
            }
        }

        public bool OpisOb3
        {
            get
            {
                return this.opisOb3;
            }
            set
            {
                SetChanged(this.opisOb3, value);
                this.opisOb3 = value;
            }
        }

        public bool OpisOb4
        {
            get
            {
                return this.opisOb4;
            }
            set
            {
                SetChanged(this.opisOb4, value);
                this.opisOb4 = value;
            }
        }

        public bool OpisOb5
        {
            get
            {
                return this.opisOb5;
            }
            set
            {
                SetChanged(this.opisOb5, value);
                this.opisOb5 = value;
            }
        }

        public bool OpisOb6
        {
            get
            {
                return this.opisOb6;
            }
            set
            {
                SetChanged(this.opisOb6, value);
                this.opisOb6 = value;
            }
        }

        public bool OpisOb7
        {
            get
            {
                return this.opisOb7;
            }
            set
            {
                SetChanged(this.opisOb7, value);
                this.opisOb7 = value;
            }
        }

        /// <summary>
        /// Dost1..Dost6 are independent flags.
        /// </summary>
        public bool Dost1
        {
            get
            {
                return this.dost1;
            }
            set
            {
                SetChanged(this.dost1, value);
                this.dost1 = value;
            }
        }

        public bool Dost2
        {
            get
            {
                return this.dost2;
            }
            set
            {
                SetChanged(this.dost2, value);
                this.dost2 = value;
            }
        }

        public bool Dost3
        {
            get
            {
                return this.dost3;
            }
            set
            {
                SetChanged(this.dost3, value);
                this.dost3 = value;
            }
        }

        public bool Dost4
        {
            get
            {
                return this.dost4;
            }
            set
            {
                SetChanged(this.dost4, value);
                this.dost4 = value;
            }
        }

        public bool Dost5
        {
            get
            {
                return this.dost5;
            }
            set
            {
                SetChanged(this.dost5, value);
                this.dost5 = value;
            }
        }

        public bool Dost6
        {
            get
            {
                return this.dost6;
            }
            set
            {
                SetChanged(this.dost6, value);
                this.dost6 = value;
            }
        }

        /// <summary>
        /// Nullable bool with three states: null, false and true.
        /// </summary>
        public bool? Zabytek
        {
            get
            {
                return this.zabytek;
            }
            set
            {
                SetChanged(this.zabytek, value);
                this.zabytek = value;
            }
        }

        public string MiejsceSporzadzenia
        {
            get
            {
                return this.miejsceSporzadzenia;
            }
            set
            {
                SetChanged(this.miejsceSporzadzenia, value);
                this.miejsceSporzadzenia = value;
            }
        }

        /// <summary>
        /// To pole reprezentuje wersje druku meldunku, która aby została podczas pobierania meldunków oznaczona jako powinna wydrukować (w programie ReportGen) 
        /// trzeba było jej na serwerze nadać właściwą wartość.
        /// </summary>
        public MeldunekPrintType? Druk
        {
            get
            {
                return this.druk;
            }
            set
            {
                SetChanged(this.druk, value);
                this.druk = value;
            }
        }

        /// <summary>
        /// Nullable id, stored and copied only; nothing here loads a report by it.
        /// </summary>
        public long? IdMeldOld
        {
            get
            {
                return this.idMeldOld;
            }
            set
            {
                SetChanged(this.idMeldOld, value);
                this.idMeldOld = value;
            }
        }

        /// <summary>
        /// The eighth term of Zastepy, although it is declared apart from JrgS..InneS.
        /// </summary>
        public UInt16 WopS
        {
            get
            {
                return this.wopS;
            }
            set
            {
                SetChanged(this.wopS, value);
                this.wopS = value;
            }
        }

        public UInt16 WopLudz
        {
            get
            {
                return this.wopLudz;
            }
            set
            {
                SetChanged(this.wopLudz, value);
                this.wopLudz = value;
            }
        }

        /// <summary>
        /// WoprSp and GoprSp with their Ludz counterparts are not part of Zastepy.
        /// </summary>
        public UInt16 WoprSp
        {
            get
            {
                return this.woprSp;
            }
            set
            {
                SetChanged(this.woprSp, value);
                this.woprSp = value;
            }
        }

        public UInt16 WoprLudz
        {
            get
            {
                return this.woprLudz;
            }
            set
            {
                SetChanged(this.woprLudz, value);
                this.woprLudz = value;
            }
        }

        public UInt16 GoprSp
        {
            get
            {
                return this.goprSp;
            }
            set
            {
                SetChanged(this.goprSp, value);
                this.goprSp = value;
            }
        }

        public UInt16 GoprLudz
        {
            get
            {
                return this.goprLudz;
            }
            set
            {
                SetChanged(this.goprLudz, value);
                this.goprLudz = value;
            }
        }

        /// <summary>
        /// The Gs* counters come in S/Ludz pairs and are stored only.
        /// </summary>
        public UInt16 GsChemEkoS
        {
            get
            {
                return this.gsChemEkoS;
            }
            set
            {
                SetChanged(this.gsChemEkoS, value);
                this.gsChemEkoS = value;
            }
        }

        public UInt16 GsChemEkoLudz
        {
            get
            {
                return this.gsChemEkoLudz;
            }
            set
            {
                SetChanged(this.gsChemEkoLudz, value);
                this.gsChemEkoLudz = value;
            }
        }

        public UInt16 GsWysS
        {
            get
            {
                return this.gsWysS;
            }
            set
            {
                SetChanged(this.gsWysS, value);
                this.gsWysS = value;
            }
        }

        public UInt16 GsWysLudz
        {
            get
            {
                return this.gsWysLudz;
            }
            set
            {
                SetChanged(this.gsWysLudz, value);
                this.gsWysLudz = value;
            }
        }

        public UInt16 GsPoszS
        {
            get
            {
                return this.gsPoszS;
            }
            set
            {
                SetChanged(this.gsPoszS, value);
                this.gsPoszS = value;
            }
        }

        public UInt16 GsPoszLudz
        {
            get
            {
                return this.gsPoszLudz;
            }
            set
            {
                SetChanged(this.gsPoszLudz, value);
                this.gsPoszLudz = value;
            }
        }

        public UInt16 GsWodNurS
        {
            get
            {
                return this.gsWodNurS;
            }
            set
            {
                SetChanged(this.gsWodNurS, value);
                this.gsWodNurS = value;
            }
        }

        public UInt16 GsWodNurLudz
        {
            get
            {
                return this.gsWodNurLudz;
            }
            set
            {
                SetChanged(this.gsWodNurLudz, value);
                this.gsWodNurLudz = value;
            }
        }

        public UInt16 GsInneS
        {
            get
            {
                return this.gsInneS;
            }
            set
            {
                SetChanged(this.gsInneS, value);
                this.gsInneS = value;
            }
        }

        public UInt16 GsInneLudz
        {
            get
            {
                return this.gsInneLudz;
            }
            set
            {
                SetChanged(this.gsInneLudz, value);
                this.gsInneLudz = value;
            }
        }

        /// <summary>
        /// The Go* counters follow the same S/Ludz pairing and feed no derived value here.
        /// </summary>
        public UInt16 GoKwS
        {
            get
            {
                return this.goKwS;
            }
            set
            {
                SetChanged(this.goKwS, value);
                this.goKwS = value;
            }
        }

        public UInt16 GoKwLudz
        {
            get
            {
                return this.goKwLudz;
            }
            set
            {
                SetChanged(this.goKwLudz, value);
                this.goKwLudz = value;
            }
        }

        public UInt16 GoKpS
        {
            get
            {
                return this.goKpS;
            }
            set
            {
                SetChanged(this.goKpS, value);
                this.goKpS = value;
            }
        }

        public UInt16 GoKpLudz
        {
            get
            {
                return this.goKpLudz;
            }
            set
            {
                SetChanged(this.goKpLudz, value);
                this.goKpLudz = value;
            }
        }

        /// <summary>
        /// Plain counters; nothing in this class reads them.
        /// </summary>
        public UInt16 LMotory
        {
            get
            {
                return this.lMotory;
            }
            set
            {
                SetChanged(this.lMotory, value);
                this.lMotory = value;
            }
        }

        public UInt16 LRadiowozy
        {
            get
            {
                return this.lRadiowozy;
            }
            set
            {
                SetChanged(this.lRadiowozy, value);
                this.lRadiowozy = value;
            }
        }

        /// <summary>
        /// Whole-number amount, unlike the float water amounts that follow.
        /// </summary>
        public UInt16 ZuzProszku
        {
            get
            {
                return this.zuzProszku;
            }
            set
            {
                SetChanged(this.zuzProszku, value);
                this.zuzProszku = value;
            }
        }

        /// <summary>
        /// The ZuzWodyHz, Zs, Zn and Rzeki floats are kept apart from ZuzWody; no code here adds
        /// them up.
        /// </summary>
        public float ZuzWodyHz
        {
            get
            {
                return this.zuzWodyHz;
            }
            set
            {
                SetChanged(this.zuzWodyHz, value);
                this.zuzWodyHz = value;
            }
        }

        public float ZuzWodyZs
        {
            get
            {
                return this.zuzWodyZs;
            }
            set
            {
                SetChanged(this.zuzWodyZs, value);
                this.zuzWodyZs = value;
            }
        }

        public float ZuzWodyZn
        {
            get
            {
                return this.zuzWodyZn;
            }
            set
            {
                SetChanged(this.zuzWodyZn, value);
                this.zuzWodyZn = value;
            }
        }

        public float ZuzWodyRzeki
        {
            get
            {
                return this.zuzWodyRzeki;
            }
            set
            {
                SetChanged(this.zuzWodyRzeki, value);
                this.zuzWodyRzeki = value;
            }
        }

        /// <summary>
        /// Stored and cloned only.
        /// </summary>
        public bool Adr
        {
            get
            {
                return this.adr;
            }
            set
            {
                SetChanged(this.adr, value);
                this.adr = value;
            }
        }

        /// <summary>
        /// Any enum value, including an unnamed one, passes through unchecked.
        /// </summary>
        public MeldunekZLKind ZlCategory
        {
            get
            {
                return this.zlCategory;
            }
            set
            {
                SetChanged(this.zlCategory, value);
                this.zlCategory = value;
            }
        }

        /// <summary>
        /// Key only; Dzial1Category resolves it through the dictionary on each read.
        /// </summary>
        public long? Dzial1CategoryId
        {
            get
            {
                return this.dzial1CategoryId;
            }
            set
            {
                SetChanged(this.dzial1CategoryId, value);
                this.dzial1CategoryId = value;
            }
        }

        /// <summary>
        /// Null when no id is set; otherwise the GenericDictionaryFramework entry for that id,
        /// fetched again on every access.
        /// </summary>
        public MeldunekDictionaryValue Dzial1Category
        {
            get
            {
                if (this.dzial1CategoryId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.dzial1CategoryId.Value);
                }
                return null;
            }
        }

        public long? Dzial2CategoryId
        {
            get
            {
                return this.dzial2CategoryId;
            }
            set
            {
                SetChanged(this.dzial2CategoryId, value);
                this.dzial2CategoryId = value;
            }
        }

        /// <summary>
        /// Same lookup pattern as Dzial1Category, using dzial2CategoryId.
        /// </summary>
        public MeldunekDictionaryValue Dzial2Category
        {
            get
            {
                if (this.dzial2CategoryId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.dzial2CategoryId.Value);
                }
                return null;
            }
        }

        public long? KodWl1CategoryId
        {
            get
            {
                return this.kodWl1CategoryId;
            }
            set
            {
                SetChanged(this.kodWl1CategoryId, value);
                this.kodWl1CategoryId = value;
            }
        }

        /// <summary>
        /// KodWl1Category and KodWl2Category resolve their ids the same way and are never cached.
        /// </summary>
        public MeldunekDictionaryValue KodWl1Category
        {
            get
            {
                if (this.kodWl1CategoryId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.kodWl1CategoryId.Value);
                }
                return null;
            }
        }

        public long? KodWl2CategoryId
        {
            get
            {
                return this.kodWl2CategoryId;
            }
            set
            {
                SetChanged(this.kodWl2CategoryId, value);
                this.kodWl2CategoryId = value;
            }
        }

        public MeldunekDictionaryValue KodWl2Category
        {
            get
            {
                if (this.kodWl2CategoryId != null)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<MeldunekDictionaryValue>(this.kodWl2CategoryId.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Właściwość dodana ze względu na przygotowanie na nowy schemat raportu 3.0, nie jest wykorzystywane w samej aplikacji SWD
        /// a jedynie w ReportGenie. 
        /// </summary>
        public string ControlVersion
        {
            get
            {
                return this.controlVersion;
            }
            set
            {
                SetChanged(this.controlVersion, value);
                this.controlVersion = value;
            }
        }

        /// <summary>
        /// Text stored and change-tracked like the others; nothing here requires it to be filled
        /// before any operation.
        /// </summary>
        public string PowodUsuniecia
        {
            get
            {
                return this.powodUsuniecia;
            }
            set
            {
                SetChanged(this.powodUsuniecia, value);
                this.powodUsuniecia = value;
            }
        }

        //w raporcie jest meldunek.czyUzyto liczone jako zlaczenie pol z tabeli SWD_REP_MELDUNEK
        //ujmujac prosto jest to: 
        //JrgS + OspkS + OspS + WopS + GspS + ZspS + ZsrS + InneS
        /// <summary>
        /// Liczba zastepów
        /// </summary>
        public override int Zastepy
        {
            // Recomputed from the eight "...S" counters on every read. UInt16 operands are added
            // as int, so even eight values of 65535 (524280) fit. Example: jrgS 2, ospS 3, inneS
            // 1, wopS 1 and the rest 0 give 7.
            get
            {
                return this.jrgS + this.ospkS + this.ospS
                + this.gspS + this.zspS + this.zsrS + this.inneS + this.wopS;
            }
            // Assignments are handed to MeldunekBase, but the getter above ignores the base value
            // and always recomputes from the counters.
            set
            {
                base.Zastepy = value;
            }
        }

        /// <summary>
        /// Reading this goes through the MeldunekOpis getter, so the first read may load the
        /// description record through the DAO. Empty text is returned when none exists.
        /// </summary>
        public string MeldunekOpisString
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lazy-loading path as MeldunekOpisString, returning the Opis1 part.
        /// </summary>
        public string MeldunekOpis1String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis1;
                }
                return string.Empty;
            }
        }

        public string MeldunekOpis2String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis2;
                }
                return string.Empty;
            }
        }

        public string MeldunekOpis3String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis3;
                }
                return string.Empty;
            }
        }

        public string MeldunekOpis4String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis4;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Each MeldunekOpisNString getter reads the MeldunekOpis property twice; after the first
        /// successful load both reads hit the cache.
        /// </summary>
        public string MeldunekOpis5String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    return this.MeldunekOpis.Opis5;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Opis6 with table markup turned into a bordered HTML table at 9pt. The
        /// MeldunekOpis6String variant below differs only in using 6pt.
        /// </summary>
        public string MeldunekOpis6StringLargeFont
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    string opis6 = this.MeldunekOpis.Opis6;
                    // Null or empty Opis6 is returned unchanged.
                    if (!string.IsNullOrEmpty(opis6))
                    {
                        // Ordinal, case-sensitive check for the substring "table". It runs before
                        // decoding, so entity-encoded text such as "&lt;table&gt;" still matches,
                        // because the word itself is plain.
                        if (opis6.Contains("table"))
                        {
                            // Turns HTML entities back into markup, so "&lt;table&gt;" becomes
                            // "<table>" and the next step can find it.
                            opis6 = HttpUtility.HtmlDecode(opis6);
                            // Replaces every exact "<table>" with a bordered table that opens with
                            // a header row. A tag carrying attributes, such as "<table class=x>",
                            // is not matched and gets no header.
                            opis6 = opis6.Replace("<table>", "<table border=\"0\" cellpadding=\"1\" cellspacing=\"0\"><tr><th>Numer pozycji</th><th>Treść uwag i uzupełnień</th></tr>");
                            // The style block sets the table font (9pt in this variant) and a
                            // 15%/85% split between header and data cells.
                            string style = @"
                                   <style>
                                    table{border: 1px solid black;font-size: 9pt;font-family: Arial;width: 100%;} 
                                    th {width: 15%;border: 1px solid black;} 
                                    td {border: 1px solid black;width: 85%;}
                                   </style>
                                  ";
                            // The style goes in front of the whole text, so it applies to every
                            // table in it.
                            opis6 = style + opis6;
                        }
                    }
                    // Text without "table" comes back exactly as stored, still entity-encoded if
                    // it was.
                    return opis6;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same transformation as the large-font variant, with only the font size in the style
        /// differing.
        /// </summary>
        public string MeldunekOpis6String
        {
            get
            {
                if (this.MeldunekOpis != null)
                {
                    string opis6 = this.MeldunekOpis.Opis6;
                    if (!string.IsNullOrEmpty(opis6))
                    {
                        // Same case-sensitive trigger: any occurrence of "table", even outside a
                        // tag, causes decoding and styling.
                        if (opis6.Contains("table"))
                        {
                            opis6 = HttpUtility.HtmlDecode(opis6);
                            // Only exact "<table>" tags receive the header row, as in the
                            // large-font variant.
                            opis6 = opis6.Replace("<table>", "<table border=\"0\" cellpadding=\"1\" cellspacing=\"0\"><tr><th>Numer pozycji</th><th>Treść uwag i uzupełnień</th></tr>");
                            string style = @"
                                   <style>
                                    table{border: 1px solid black;font-size: 6pt;font-family: Arial;width: 100%;} 
                                    th {width: 15%;border: 1px solid black;} 
                                    td {border: 1px solid black;width: 85%;}
                                   </style>
                                  ";
                            // The style block is prepended once, ahead of all content.
                            opis6 = style + opis6;
                        }
                    }
                    return opis6;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Lazily loads the description record through the DAO and caches it in meldunekOpis. A DAO
        /// that is not an IMeldunekDAO makes the cast throw InvalidCastException.
        /// </summary>
        public MeldunekOpis MeldunekOpis
        {
            get
            {
                if (this.meldunekOpis == null)
                {
                    // When the DAO returns null, the field stays null and the next read asks the
                    // DAO again.
                    this.meldunekOpis = ((IMeldunekDAO)DAO).GetMeldunekOpis(this);
                }
                return this.meldunekOpis;
            }
            set
            {
                // A non-null value must belong to this report: its MeldunekId has to equal Id,
                // otherwise ArgumentException is thrown. Null is accepted and forces a reload on
                // the next read.
                if (value != null && value.MeldunekId != this.Id)
                {
                    throw new ArgumentException("Ustawiany obiekt MeldunekOpis ma inny Id niż zapisany!", "MeldunekOpis");
                }

                // The setter only caches and does not call SetChanged.
                this.meldunekOpis = value;
            }
        }

        /// <summary>
        /// Loaded from the DAO on first read and reused afterwards. An empty list counts as loaded,
        /// while null triggers another load.
        /// </summary>
        public List<MeldunekCheck> CheckList
        {
            get
            {
                if (this.checkList == null)
                {
                    this.checkList = ((IMeldunekDAO)DAO).GetCheckList(this);
                }
                return this.checkList;
            }
            set
            {
                // Takes any list, including null, without SetChanged or an ownership check.
                // Assigning null makes the next read fetch the rows again.
                this.checkList = value;
            }
        }

        /// <summary>
        /// Same lazy load-and-cache pattern as CheckList, through GetKierDzList.
        /// </summary>
        public List<MeldunekKierDz> KierDzList
        {
            get
            {
                if (this.kierDzList == null)
                {
                    this.kierDzList = ((IMeldunekDAO)DAO).GetKierDzList(this);
                }
                return this.kierDzList;
            }
            set
            {
                this.kierDzList = value;
            }
        }

        /// <summary>
        /// Same pattern, through GetOnzList; the list is not copied, so callers edit the cached
        /// instance.
        /// </summary>
        public List<MeldunekONZ> OnzList
        {
            get
            {
                if (this.onzList == null)
                {
                    this.onzList = ((IMeldunekDAO)DAO).GetOnzList(this);
                }
                return this.onzList;
            }
            set
            {
                this.onzList = value;
            }
        }

        /// <summary>
        /// Same pattern, through GetRanniList.
        /// </summary>
        public List<MeldunekRanni> RanniList
        {
            get
            {
                if (this.ranniList == null)
                {
                   this.ranniList = ((IMeldunekDAO)DAO).GetRanniList(this);
                }
                return this.ranniList;
            }
            set
            {
                this.ranniList = value;
            }
        }   
        #endregion

        #region Is*Set
        /// <summary>
        /// These checks look only at the cache fields and never trigger a load, which lets
        /// InternalClone copy what is already in memory without touching the DAO.
        /// </summary>
        public bool IsParentSketchSet()
        {
            return this.parentSketch != null;
        }

        /// <summary>
        /// True only when an incident object is cached, even if IncidentId is set. A report whose
        /// incident was never read reports false here.
        /// </summary>
        public bool IsIncidentSet()
        {
            return this.incident != null;
        }

        public bool IsMeldunekOpisSet()
        {
            return this.meldunekOpis != null;
        }

        public bool IsCheckListSet()
        {
            return this.checkList != null;
        }

        public bool IsKierDzListSet()
        {
            return this.kierDzList != null;
        }

        public bool IsOnzListSet()
        {
            return this.onzList != null;
        }

        public bool IsRanniListSet()
        {
            return this.ranniList != null;
        }
        #endregion

        /// <summary>
        /// Fixed table name; the comment on Zastepy refers to fields of this same table.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_REP_MELDUNEK";
        }

        /// <summary>
        /// Builds a copy: base fields through InternalCloneMeldunek, then this class's fields, then
        /// deep copies of loaded related objects. With readOnly set, related objects are copied
        /// through CloneReadOnly instead of Clone.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            Meldunek target = new Meldunek();

            // Base fields are copied first so that the fields assigned below apply to a target
            // that already carries the base state.
            InternalCloneMeldunek(target, readOnly);

            // W meldunku
            target.migracja = this.migracja;
            // Scalars copy by value, so later edits to either report do not affect the other.
            target.sketch = this.sketch;
            target.sketchOuId = this.sketchOuId;
            target.parentSketchId = this.parentSketchId;
            // The parent sketch is cloned only when already cached. Its copy is not pointed back
            // at the target, because the relation is held by id alone.
            if (IsParentSketchSet())
            {
                if (readOnly)
                {
                    target.parentSketch = (Meldunek)this.parentSketch.CloneReadOnly();
                }
                else
                {
                    target.parentSketch = (Meldunek)this.parentSketch.Clone();
                }
            }
            // An incident that was never loaded is not copied, so the clone's Incident getter
            // loads it itself on demand.
            if (this.IsIncidentSet())
            {
                // The original incident's back-reference is cleared while it is cloned. The copy
                // is then pointed at target, and the original is pointed back at this report.
                this.incident.Meldunek = null;
                if (readOnly)
                {
                    // The readOnly flag picks CloneReadOnly or Clone for the incident, matching
                    // the mode of the whole clone.
                    Incident tmpIncident = (Incident)incident.CloneReadOnly();
                    tmpIncident.Meldunek = target;
                    target.incident = tmpIncident;
                }
                else
                {
                    Incident tmpIncident = (Incident)incident.Clone();
                    tmpIncident.Meldunek = target;
                    target.incident = tmpIncident;
                }
                // Restores the original link, so after cloning each incident points at its own
                // report.
                this.incident.Meldunek = this;
            }
            // From here to powodUsuniecia the fields are copied one by one, in declaration order.
            target.nrMeldRok = this.nrMeldRok;
            target.bezJop = this.bezJop;
            target.pozLas1 = this.pozLas1;
            target.pozLas2 = this.pozLas2;
            target.pozLas3 = this.pozLas3;
            target.pozLas4 = this.pozLas4;
            target.mzRodz1 = this.mzRodz1;
            target.mzRodz2 = this.mzRodz2;
            target.mzRodz3 = this.mzRodz3;
            target.mzRodz4 = this.mzRodz4;
            target.mzRodz5 = this.mzRodz5;
            target.mzRodz6 = this.mzRodz6;
            target.mzRodz7 = this.mzRodz7;
            target.mzRodz8 = this.mzRodz8;
            target.mzRodz9 = this.mzRodz9;
            target.mzRodz10 = this.mzRodz10;
            target.mzRodz11 = this.mzRodz11;
            target.mzRodz12 = this.mzRodz12;
            target.mzRodz13 = this.mzRodz13;
            target.mzRodz14 = this.mzRodz14;
            // Strings are immutable, so both reports sharing the same instance is harmless; a
            // later assignment on either side replaces the reference.
            target.roadNumber = this.roadNumber;
            target.roadChainage = this.roadChainage;
            target.cprEventId = this.cprEventId;            
            target.wlasciciel = this.wlasciciel;
            target.personalDataCollectOk = this.personalDataCollectOk;
            target.personalDataAgreement = this.personalDataAgreement;
            target.personalDataSource = this.personalDataSource;
            target.personalDataDate = this.personalDataDate;
            // DateTime? values are structs and are copied by value.
            target.dataZau = this.dataZau;
            target.dataLok = this.dataLok;
            target.dataUsu = this.dataUsu;            
            target.kilom1 = this.kilom1;
            target.dataDoj = this.dataDoj;
            target.dataPow = this.dataPow;
            target.sumCzas = this.sumCzas;
            target.rodzZauw1 = this.rodzZauw1;
            target.rodzZauw2 = this.rodzZauw2;
            target.rodzZauw3 = this.rodzZauw3;
            target.rodzZauw4 = this.rodzZauw4;
            target.rodzZauw5 = this.rodzZauw5;
            target.rodzZauw6 = this.rodzZauw6;
            target.rodzZgl1 = this.rodzZgl1;
            target.rodzZgl2 = this.rodzZgl2;
            target.rodzZgl3 = this.rodzZgl3;
            target.rodzZgl4 = this.rodzZgl4;
            target.rodzZgl5 = this.rodzZgl5;
            // Counters copy by value; the clone's Zastepy therefore equals the source's as long as
            // the eight summed counters are copied.
            target.jrgS = this.jrgS;
            target.jrgLudz = this.jrgLudz;
            target.ospkS = this.ospkS;
            target.ospkLudz = this.ospkLudz;
            target.ospS = this.ospS;
            target.ospLudz = this.ospLudz;
            target.gspS = this.gspS;
            target.gspLudz = this.gspLudz;
            target.zspS = this.zspS;
            target.zspLudz = this.zspLudz;
            target.zsrS = this.zsrS;
            target.zsrLudz = this.zsrLudz;
            target.inneS = this.inneS;
            target.inneLudz = this.inneLudz;
            target.prSp = this.prSp;
            target.prLudz = this.prLudz;
            target.peSp = this.peSp;
            target.peLudz = this.peLudz;
            target.pgSp = this.pgSp;
            target.pgLudz = this.pgLudz;
            target.slSp = this.slSp;
            target.slLudz = this.slLudz;
            target.wojSp = this.wojSp;
            target.wojLudz = this.wojLudz;
            target.ppSp = this.ppSp;
            target.ppLudz = this.ppLudz;
            target.smSp = this.smSp;
            target.smLudz = this.smLudz;
            target.osSp = this.osSp;
            target.osLudz = this.osLudz;
            target.inSp = this.inSp;
            target.inLudz = this.inLudz;
            target.sgL = this.sgL;
            target.sgS = this.sgS;
            target.sgC = this.sgC;
            target.sgP = this.sgP;
            target.sgIn = this.sgIn;
            target.ssSd = this.ssSd;
            target.ssSh = this.ssSh;
            target.ssSw = this.ssSw;
            // Nullable counter copied as is, so a null stays null in the clone instead of turning
            // into 0.
            target.ssSrd = this.ssSrd;
            target.ssSrt = this.ssSrt;
            target.ssSpgaz = this.ssSpgaz;
            target.ssSrw = this.ssSrw;
            target.ssSrchem = this.ssSrchem;
            target.ssOn = this.ssOn;
            target.ssSdl = this.ssSdl;
            target.ssSop = this.ssSop;
            target.ssSrmed = this.ssSrmed;
            target.ssIn = this.ssIn;
            target.ssPlyw = this.ssPlyw;
            target.ssLot = this.ssLot;
            target.ssZrzut = this.ssZrzut;
            target.lCysW = this.lCysW;
            target.lCysP = this.lCysP;
            target.lAutob = this.lAutob;
            target.lKaretki = this.lKaretki;
            target.lSCiez = this.lSCiez;
            target.lSOsob = this.lSOsob;
            target.lSpKop = this.lSpKop;
            target.lDzwig = this.lDzwig;
            target.lPlyw = this.lPlyw;
            target.lInne = this.lInne;
            target.il1 = this.il1;
            target.il2 = this.il2;
            target.il3 = this.il3;
            // The rodzDz flag groups are copied field by field, with no bulk copy.
            target.rodzDzLo1 = this.rodzDzLo1;
            target.rodzDzLo2 = this.rodzDzLo2;
            target.rodzDzLo3 = this.rodzDzLo3;
            target.rodzDzLo4 = this.rodzDzLo4;
            target.rodzDzLo5 = this.rodzDzLo5;
            target.rodzDzLo6 = this.rodzDzLo6;
            target.rodzDzLo7 = this.rodzDzLo7;
            target.rodzDzLo8 = this.rodzDzLo8;
            target.rodzDzLo9 = this.rodzDzLo9;
            target.rodzDzLo10 = this.rodzDzLo10;
            target.rodzDzLo11 = this.rodzDzLo11;
            target.rodzDzLo12 = this.rodzDzLo12;
            target.rodzDzLo13 = this.rodzDzLo13;
            target.rodzDzLo14 = this.rodzDzLo14;
            target.rodzDzLo15 = this.rodzDzLo15;
            target.rodzDzLo16 = this.rodzDzLo16;
            target.rodzDzLo17 = this.rodzDzLo17;
            target.rodzDzLo18 = this.rodzDzLo18;
            target.rodzDzLo19 = this.rodzDzLo19;
            target.rodzDzLo20 = this.rodzDzLo20;
            target.rodzDzLo21 = this.rodzDzLo21;
            target.rodzDzLo22 = this.rodzDzLo22;
            target.rodzDzLo23 = this.rodzDzLo23;
            target.rodzDzLo24 = this.rodzDzLo24;
            target.rodzDzLo25 = this.rodzDzLo25;
            target.rodzDzLo26 = this.rodzDzLo26;
            target.rodzDzLo27 = this.rodzDzLo27;
            target.rodzDzLo28 = this.rodzDzLo28;
            target.rodzDzLo29 = this.rodzDzLo29;
            target.rodzDzLo30 = this.rodzDzLo30;
            target.rodzDzLo31 = this.rodzDzLo31;
            target.rodzDzLo32 = this.rodzDzLo32;
            target.rodzDzHi1 = this.rodzDzHi1;
            target.rodzDzHi2 = this.rodzDzHi2;
            target.rodzDzHi3 = this.rodzDzHi3;
            target.rodzDzHi4 = this.rodzDzHi4;
            target.rodzDzHi5 = this.rodzDzHi5;
            target.rodzDzHi6 = this.rodzDzHi6;
            target.rodzDzHi7 = this.rodzDzHi7;
            target.rodzDzHi8 = this.rodzDzHi8;
            target.rodzDzHi9 = this.rodzDzHi9;
            target.rodzDzHi10 = this.rodzDzHi10;
            target.rodzDzHi11 = this.rodzDzHi11;
            target.rodzDzHi12 = this.rodzDzHi12;
            target.uzytSp1 = this.uzytSp1;
            target.uzytSp2 = this.uzytSp2;
            target.uzytSp3 = this.uzytSp3;
            target.uzytSp4 = this.uzytSp4;
            target.uzytSp5 = this.uzytSp5;
            target.uzytSp6 = this.uzytSp6;
            target.uzytSp7 = this.uzytSp7;
            target.uzytSp8 = this.uzytSp8;
            target.uzytSp9 = this.uzytSp9;
            target.uzytSp10 = this.uzytSp10;
            target.uzytSp11 = this.uzytSp11;
            target.uzytSp12 = this.uzytSp12;
            target.uzytSp13 = this.uzytSp13;
            target.uzytSp14 = this.uzytSp14;
            target.uzytSp15 = this.uzytSp15;
            target.uzytSp16 = this.uzytSp16;
            target.uzytSp17 = this.uzytSp17;
            target.uzytSp18 = this.uzytSp18;
            target.uzytSp19 = this.uzytSp19;
            target.uzytSp20 = this.uzytSp20;
            target.uzytSp21 = this.uzytSp21;
            target.uzytSp22 = this.uzytSp22;
            target.uzytSp23 = this.uzytSp23;
            target.uzytSp24 = this.uzytSp24;
            target.uzytSp25 = this.uzytSp25;
            target.uzytSp26 = this.uzytSp26;
            target.uzytSp27 = this.uzytSp27;
            // The nullable flags keep their null state in the copy.
            target.uzytSp28 = this.uzytSp28;
            target.uzytSp29 = this.uzytSp29;
            target.uzytSp30 = this.uzytSp30;
            target.uzytSp31 = this.uzytSp31;
            target.uzytSp32 = this.uzytSp32;
            target.miejDz1 = this.miejDz1;
            target.miejDz2 = this.miejDz2;
            target.miejDz3 = this.miejDz3;
            target.miejDz4 = this.miejDz4;
            target.miejDz5 = this.miejDz5;
            target.miejDz6 = this.miejDz6;
            target.miejDz7 = this.miejDz7;
            target.miejDz8 = this.miejDz8;
            target.miejDz9 = this.miejDz9;
            target.miejDz10 = this.miejDz10;
            target.miejDz11 = this.miejDz11;
            target.ilPWod = this.ilPWod;
            target.ilPProsz = this.ilPProsz;
            target.ilPPian = this.ilPPian;
            target.ilPPianc = this.ilPPianc;
            target.ilPPians = this.ilPPians;
            target.ilPPianl = this.ilPPianl;
            target.zuzWody = this.zuzWody;
            target.zuzPiany = this.zuzPiany;
            target.zuzNeut = this.zuzNeut;
            target.zuzSorb = this.zuzSorb;
            target.hydrant1 = this.hydrant1;
            target.hydrant2 = this.hydrant2;
            target.hydrant3 = this.hydrant3;
            target.hydrant4 = this.hydrant4;
            target.wybuch1 = this.wybuch1;
            target.wybuch2 = this.wybuch2;
            target.wybuch3 = this.wybuch3;
            target.pomocAll = this.pomocAll;
            target.pomocPsp = this.pomocPsp;
            target.pomocSzp = this.pomocSzp;
            target.pomocEwa = this.pomocEwa;
            target.wypRatS = this.wypRatS;
            target.wypRatR = this.wypRatR;
            target.wypPspS = this.wypPspS;
            target.wypPspR = this.wypPspR;
            target.wypInniS = this.wypInniS;
            target.wypInniR = this.wypInniR;
            target.wypDzS = this.wypDzS;
            target.wypDzR = this.wypDzR;
            target.wlkPow = this.wlkPow;
            target.wlkKub = this.wlkKub;
            target.wlkObDl = this.wlkObDl;
            target.wlkObSz = this.wlkObSz;
            target.wlkObWy = this.wlkObWy;
            target.stratyBud = this.stratyBud;
            target.uratowano = this.uratowano;
            // Only dictionary ids are copied; the clone resolves the entries again on each read,
            // as the source does.
            target.kodPrzyczynyId = this.kodPrzyczynyId;
            target.iblCategoryId = this.iblCategoryId;
            target.opisPrzyczyny = this.opisPrzyczyny;
            target.inst1 = this.inst1;
            target.inst2 = this.inst2;
            target.inst3 = this.inst3;
            target.inst4 = this.inst4;
            target.inst5 = this.inst5;
            target.inst6 = this.inst6;
            target.inst7 = this.inst7;
            target.inst8 = this.inst8;
            target.inst9 = this.inst9;
            target.inst10 = this.inst10;
            target.inst11 = this.inst11;
            target.inst12 = this.inst12;
            target.inst13 = this.inst13;
            target.inst14 = this.inst14;
            target.inst15 = this.inst15;
            target.opisOb1 = this.opisOb1;
            target.opisOb2 = this.opisOb2;
            target.opisOb3 = this.opisOb3;
            target.opisOb4 = this.opisOb4;
            target.opisOb5 = this.opisOb5;
            target.opisOb6 = this.opisOb6;
            target.opisOb7 = this.opisOb7;
            target.dost1 = this.dost1;
            target.dost2 = this.dost2;
            target.dost3 = this.dost3;
            target.dost4 = this.dost4;
            target.dost5 = this.dost5;
            target.dost6 = this.dost6;
            target.zabytek = this.zabytek;
            target.miejsceSporzadzenia = this.miejsceSporzadzenia;
            // Nullable enum copied as is.
            target.druk = this.druk;
            target.idMeldOld = this.idMeldOld;
            // Needed for Zastepy: without this line the clone's sum would drop wopS.
            target.wopS = this.wopS;
            target.wopLudz = this.wopLudz;
            target.woprSp = this.woprSp;
            target.woprLudz = this.woprLudz;
            target.goprSp = this.goprSp;
            target.goprLudz = this.goprLudz;
            target.gsChemEkoS = this.gsChemEkoS;
            target.gsChemEkoLudz = this.gsChemEkoLudz;
            target.gsWysS = this.gsWysS;
            target.gsWysLudz = this.gsWysLudz;
            target.gsPoszS = this.gsPoszS;
            target.gsPoszLudz = this.gsPoszLudz;
            target.gsWodNurS = this.gsWodNurS;
            target.gsWodNurLudz = this.gsWodNurLudz;
            target.gsInneS = this.gsInneS;
            target.gsInneLudz = this.gsInneLudz;
            target.goKwS = this.goKwS;
            target.goKwLudz = this.goKwLudz;
            target.goKpS = this.goKpS;
            target.goKpLudz = this.goKpLudz;
            target.lMotory = this.lMotory;
            target.lRadiowozy = this.lRadiowozy;
            target.zuzProszku = this.zuzProszku;
            target.zuzWodyHz = this.zuzWodyHz;
            target.zuzWodyZs = this.zuzWodyZs;
            target.zuzWodyZn = this.zuzWodyZn;
            target.zuzWodyRzeki = this.zuzWodyRzeki;
            target.adr = this.adr;
            // Enum copied by value.
            target.zlCategory = this.zlCategory;
            target.dzial1CategoryId = this.dzial1CategoryId;
            target.dzial2CategoryId = this.dzial2CategoryId;
            target.kodWl1CategoryId = this.kodWl1CategoryId;
            target.kodWl2CategoryId = this.kodWl2CategoryId;
            target.controlVersion = this.controlVersion;
            // Last scalar copied; related objects follow and are handled only when loaded.
            target.powodUsuniecia = this.powodUsuniecia;

            // Dodatkowe powiązane obiekty
            if (IsMeldunekOpisSet())
            {
                // The source description record is detached while it is cloned, then reattached to
                // this report on the line after the if/else.
                this.meldunekOpis.Meldunek = null;
                
                // The readOnly flag picks CloneReadOnly or Clone, and the copy is pointed at
                // target before being stored.
                if (readOnly)
                {
                    MeldunekOpis meldunekOpis = (MeldunekOpis)this.meldunekOpis.CloneReadOnly();
                    meldunekOpis.Meldunek = target;
                    target.meldunekOpis = meldunekOpis;
                }
                else
                {
                    MeldunekOpis meldunekOpis = (MeldunekOpis)this.meldunekOpis.Clone();
                    meldunekOpis.Meldunek = target;
                    target.meldunekOpis = meldunekOpis;                    
                }

                // Restores the original record's link to this report.
                this.meldunekOpis.Meldunek = this;
            }
            // A list that was never loaded leaves target.checkList null, so the clone loads its
            // own rows on first access.
            if (IsCheckListSet())
            {
                // A fresh list keeps the source order; each element is a clone, never the source
                // object itself.
                target.checkList = new List<MeldunekCheck>();
                foreach (MeldunekCheck item in this.checkList)
                {
                    // Each item is detached, cloned, pointed at target, and then reattached to
                    // this report by the last line of the loop.
                    item.Meldunek = null;
                    if (readOnly)
                    {
                        MeldunekCheck meldunekCheck = (MeldunekCheck)item.CloneReadOnly();
                        meldunekCheck.Meldunek = target;
                        target.checkList.Add(meldunekCheck);
                    }
                    else
                    {
                        MeldunekCheck meldunekCheck = (MeldunekCheck)item.Clone();
                        meldunekCheck.Meldunek = target;
                        target.checkList.Add(meldunekCheck);
                    }
                    // Restores the original item's back-reference before the next item is
                    // processed.
                    item.Meldunek = this;
                }
            }
            // Same detach, clone, relink and restore sequence as for CheckList, applied to KierDz
            // rows.
            if (IsKierDzListSet())
            {
                target.kierDzList = new List<MeldunekKierDz>();
                foreach (MeldunekKierDz item in this.kierDzList)
                {
                    item.Meldunek = null;
                    if (readOnly)
                    {
                        MeldunekKierDz kierDz = (MeldunekKierDz)item.CloneReadOnly();
                        kierDz.Meldunek = target;
                        target.kierDzList.Add(kierDz);
                    }
                    else
                    {
                        MeldunekKierDz kierDz = (MeldunekKierDz)item.Clone();
                        kierDz.Meldunek = target;
                        target.kierDzList.Add(kierDz);
                    }
                    item.Meldunek = this;
                }
            }
            // Same sequence for the ONZ rows.
            if (IsOnzListSet())
            {
                target.onzList = new List<MeldunekONZ>();
                foreach (MeldunekONZ item in this.onzList)
                {
                    item.Meldunek = null;
                    if (readOnly)
                    {
                        MeldunekONZ onz = (MeldunekONZ)item.CloneReadOnly();
                        onz.Meldunek = target;
                        target.onzList.Add(onz);
                    }
                    else
                    {
                        MeldunekONZ onz = (MeldunekONZ)item.Clone();
                        onz.Meldunek = target;
                        target.onzList.Add(onz);
                    }
                    item.Meldunek = this;
                }
            }
            // Same sequence for the Ranni rows; the list keeps the source order.
            if (IsRanniListSet())
            {
                target.ranniList = new List<MeldunekRanni>();
                foreach (MeldunekRanni item in this.ranniList)
                {
                    item.Meldunek = null;
                    if (readOnly)
                    {
                        MeldunekRanni ranni = (MeldunekRanni)item.CloneReadOnly();
                        ranni.Meldunek = target;
                        target.ranniList.Add(ranni);
                    }
                    else
                    {
                        MeldunekRanni ranni = (MeldunekRanni)item.Clone();
                        ranni.Meldunek = target;
                        target.ranniList.Add(ranni);
                    }
                    item.Meldunek = this;
                }
            }

            // The clone is returned with the related objects that were cached in the source filled
            // in and the rest left to load on demand.
            return target;
        }
    }
}
