using System;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Exceptions;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
  /// <summary>
  /// Wydana osobie posiadająca specjalność lekarza (patrz.: Zarządzenie Nr 2 Komendanta Głównego PSP z dnia 27 marca 2006 r. - Załacznik Nr 7 - paragraf 2 - ppkt.: 2.4 )
  /// </summary>
  public class BSISPersonSpeciality : StandardPersistentEntity
  {
    private SpecialityLevelKind specialityLevel; 
    private Int64 specialityId;  
    private String grantedByDocument; 
    private DateTime? grantedDt; 
    private Int64 grantedByOuId;
    private Int64 bsisPersonId; private BSISPerson bsisPerson;
    /// <summary>
    /// Nazwa poziomu decyzji na specjalistę.
    /// </summary>
    public string SpecialityLevelName
    {
      get
      {
        // Any level outside the three listed, including an unset value, is shown as "nieznany".
        switch (this.specialityLevel)
        {
          case SpecialityLevelKind.Country:
            return "krajowy";
          case SpecialityLevelKind.District:
            return "powiatowy";
          case SpecialityLevelKind.Voivodeship:
            return "wojewódzki";
          default:
            return "nieznany";
        }
      }
    }
    /// <summary>
    /// Poziom decyzji na specjalistę
    /// </summary>
    public SpecialityLevelKind SpecialityLevel
    {
      get
      {
        return this.specialityLevel;
      }
      set
      {
        // SetChanged gets the old and new value before the field is overwritten, so the base
        // entity can compare them.
        this.SetChanged(this.specialityLevel, value);
        this.specialityLevel = value;
      }
    }

    /// <summary>
    /// Id specjalizacji
    /// </summary>
    public Int64 SpecialityId
    {
      get
      {
        return this.specialityId;
      }
      set
      {
        this.SetChanged(this.specialityId, value);
        this.specialityId = value;
      }
    }

    /// <summary>
    /// Dokumenta na podstawie którego nadano specjalistę
    /// </summary>
    public String GrantedByDocument
    {
      get
      {
        return this.grantedByDocument;
      }
      set
      {
        this.SetChanged(this.grantedByDocument, value);
        this.grantedByDocument = value;
      }
    }

    /// <summary>
    /// Data nadania specjalisty
    /// </summary>
    public DateTime? GrantedDT
    {
      get
      {
        return this.grantedDt;
      }
      set
      {
        this.SetChanged(this.grantedDt, value);
        this.grantedDt = value;
      }
    }

    /// <summary>
    /// ID jednostki OU która nadała specjalistę
    /// </summary>
    public Int64 GrantedByOuId
    {
      get
      {
        return this.grantedByOuId;
      }
      set
      {
        this.SetChanged(this.grantedByOuId, value);
        this.grantedByOuId = value;
      }
    }

    /// <summary>
    /// Jednostka OU która nadała specjalistę
    /// </summary>
    public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit GrantedByOU
    {
      get
      {
        // Resolved from the dictionary on every read and not cached, so it always follows the
        // current GrantedByOuId.
        return DataFramework.OUDictionaryFramework.GetOUById(this.grantedByOuId);
      }
    }

    /// <summary>
    /// Id osoby
    /// </summary>
    public Int64 BsisPersonId
    {
      get
      {
        return this.bsisPersonId;
      }
      set
      {
        this.SetChanged(this.bsisPersonId, value);
        this.bsisPersonId = value;
      }
    }
    /// <summary>
    /// Osoba
    /// </summary>
    public BSISPerson BsisPerson
    {
      get
      {
        // Reloads when nothing is cached or the cached person belongs to another id, so changing
        // BsisPersonId makes the next read fetch the matching person. When Read fails the cache
        // stays null, and the next get tries the database again.
        if (this.bsisPerson == null || (this.bsisPerson != null && !this.bsisPerson.Id.Equals(this.bsisPersonId)))
        {
          this.bsisPerson = new BSISPerson();
          this.bsisPerson.Id = this.bsisPersonId;
          if (!this.bsisPerson.Read())
            this.bsisPerson = null;
        }
        return this.bsisPerson;
      }
      set
      {
        // Accepts only an object whose Id equals BsisPersonId; set the id first, then the object.
        // Null is allowed and clears the cache.
        if (value != null && value.Id != bsisPersonId)
          throw new ArgumentException("Ustawiany obiekt BsisPerson ma inny Id niż zapisany!", "Person");
        this.bsisPerson = value;
      }
    }

    /// <summary>
    /// Specjalizacja
    /// </summary>
    public AbstractSimpleDictionaryValue Speciality
    {
      get
      {
        return DataFramework.GenericDictionaryFramework.GetValueById(this.specialityId);
      }
    }

    #region Ignorowanie ustawień z encji bazowej

    /// <summary>
    /// Określa czy osoba jest ustawiona
    /// </summary>
    /// <returns>Jeżeli tak to zwraca TRUE w przeciwnym razie FALSE</returns>
    public bool IsPersonSet()
    {
      // Checks only the cached field and never triggers the lazy load in BsisPerson.
      return this.bsisPerson != null;
    }
    #endregion

    ////
    //// Nadpisane metody bazowe
    ////

    /// <summary>
    /// Podaje nazwę tabeli w bazie danych
    /// </summary>
    public override string GetDBTableName()
    {
      return "SWD_BSIS_SPECIALISTS";
    }

    /// <summary>
    /// Tworzy klon obiektu
    /// </summary>
    /// <param name="readOnly">Określa czy nowy obiekt ma być tworzony jako tylko do odczytu</param>
    /// <returns>Nowy obiekt będący klonem obecnej encji</returns>
    protected override object InternalClone(bool readOnly)
    {
      BSISPersonSpeciality clone = new BSISPersonSpeciality();
      this.CloneEntity(clone, readOnly);

      // Fields are copied directly rather than through the setters, so the clone does not record
      // these values as changes.
      clone.specialityLevel = this.specialityLevel;
      clone.specialityId = this.specialityId;
      clone.grantedByDocument = this.grantedByDocument;
      clone.grantedDt = this.grantedDt;
      clone.grantedByOuId = this.grantedByOuId;
      clone.bsisPersonId = this.bsisPersonId;

      // The person is cloned only if it is already loaded; otherwise the clone reloads it lazily
      // from bsisPersonId.
      if (this.IsPersonSet())
      {
        // A read-only clone gets a read-only copy of the person, so nothing reachable from it can
        // be edited.
        if (readOnly)
          clone.bsisPerson = (BSISPerson)this.bsisPerson.CloneReadOnly();
        else
          clone.bsisPerson = (BSISPerson)this.bsisPerson.Clone();
      }

      return clone;
    }
  }
}
