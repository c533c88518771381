using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
  /// <summary>
  /// Stan zasobu (wiersz w SWD_BSIS_STATES).
  /// </summary>
  public class BSISState : StandardPersistentEntity
  {
    /// <summary>
    /// Kolory ikon symbolizujących akcję na karcie mobilnej.
    /// </summary>
    public enum ActionIconColor { RED, BLUE, YELLOW }

    private long bsisId;
    private BSISElement bsis;
    private long operatorOuId;
    private long temporaryUserOuId;
    private long nominalOperatorOuId;
    private long? dispatchId;
    private Dispatch dispatch;
    private int noTotal;
    private int noAvailable;
    private int noAction;
    private int? showOrder;
    private System.DateTime? standby;
    private long? standbyRequestorOuId;
    
    
    private ActionIconColor? iconColor;

    /// <summary>
    /// ID BSIS-u powiązanego ze stanem.
    /// </summary>
    public long BsisId
    {
      get { return bsisId; }
      set
      {
        this.SetChanged(this.bsisId, value);
        bsisId = value;
      }
    }

    /// <summary>
    /// BSIS (element zasobu) powiązany ze stanem.
    /// </summary>
    public BSISElement Bsis
    {
      get
      {
        // Reloads when nothing is cached or the cached element has a different id, so a changed
        // BsisId takes effect on the next read.
        if (this.bsis == null || (this.bsis != null && !this.bsis.Id.Equals(this.bsisId)))
          this.bsis = BSISElement.CreateAndReadBSISElement(this.bsisId);
        return this.bsis;
      }
      set 
      {
        // Only an element whose Id equals BsisId is accepted; null clears the cache.
        if (value != null && value.Id != bsisId)
          throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");

        this.bsis = value;
      }
    }
    

    /// <summary>
    /// ID jednostki zgłaszającej do CRM nowy stan ZASOBU (BSIS).
    /// </summary>
    public long OperatorOuId
    {
      get { return operatorOuId; }
      set
      {
        this.SetChanged(this.operatorOuId, value);
        operatorOuId = value;
      }
    }

    /// <summary>
    /// Jednostka zgłaszająca do CRM nowy stan ZASOBU (BSIS).
    /// </summary>
    public OU.OrganizationUnit OperatorOU
    {
      get
      {
        return DataFramework.OUDictionaryFramework.GetOUById(this.operatorOuId);
      }
    }

    /// <summary>
    /// ID jednostki zajmujące zasób tymczasowo (jezeli ktoś inny zajmuje go tymczasowo)
    /// </summary>
    public long TemporaryUserOuId
    {
      get { return temporaryUserOuId; }
      set
      {
        this.SetChanged(this.temporaryUserOuId, value);
        temporaryUserOuId = value;
      }
    }

    /// <summary>
    /// Jednostka zajmujące zasób tymczasowo (jezeli ktoś inny zajmuje go tymczasowo)
    /// </summary>
    public OU.OrganizationUnit TemporaryUserOU
    {
      get
      {
        return DataFramework.OUDictionaryFramework.GetOUById(this.temporaryUserOuId);
      }
    }


    /// <summary>
    /// ID jednostki zgłaszającej zasób (nominalna)
    /// </summary>
    public long NominalOperatorOuId
    {
      get { return nominalOperatorOuId; }
      set
      {
        this.SetChanged(this.nominalOperatorOuId, value);
        nominalOperatorOuId = value;
      }
    }

    /// <summary>
    /// Jednostka zgłaszającej zasób (nominalna)
    /// </summary>
    public OU.OrganizationUnit NominalOperatorOU
    {
      get
      {
        return DataFramework.OUDictionaryFramework.GetOUById(this.nominalOperatorOuId);
      }
    }

    /// <summary>
    /// ID blokady LOCK (jeżeli zasób jest na rozkazie wyjazdowym)
    /// </summary>
    public long? DispatchId
    {
      get { return dispatchId; }
      set
      {
        this.SetChanged(this.dispatchId, value);
        dispatchId = value;
      }
    }
    
    /// <summary>
    /// Blokada LOCK (jeżeli zasób jest na rozkazie wyjazdowym)
    /// </summary>
    public Dispatch Dispatch
    {
      get
      {
        // With no DispatchId the cached dispatch is dropped and null is returned, so clearing the
        // id also clears the object.
        if (!dispatchId.HasValue)
        {
          this.dispatch = null;
          return null;
        }
        else if (this.dispatch == null || (this.dispatch != null &&
          this.dispatch.Id != dispatchId.Value))
        {
          this.dispatch = new Dispatch();
          this.dispatch.Id = dispatchId.Value;
          // On a failed read the cache is reset to null, so every later get queries the database
          // again.
          if (!this.dispatch.Read())
            this.dispatch = null;
        }
        return this.dispatch;
      }
      set
      {
        // Compares with the nullable id. With DispatchId null, any non-null dispatch is rejected.
        if (value != null && value.Id != dispatchId)
          throw new ArgumentException("Ustawiany obiekt Dispatch ma inny Id niż zapisany!", "Dispatch");

        this.dispatch = value;
      }
    }

    /// <summary>
    /// Liczba ujednostek (w wersji dla jednostek liczba zasobów lub w wersji dla zasobów 0 lub 1).
    /// </summary>
    public int NoTotal
    {
      get { return noTotal; }
      set
      {
        this.SetChanged(this.noTotal, value);
        noTotal = value;
      }
    }

    /// <summary>
    /// Liczba dostępnych ujednostek (w wersji dla jednostek liczba dostępnych zasobów lub w wersji dla zasobów 0 lub 1).
    /// </summary>
    public int NoAvailable
    {
      get { return noAvailable; }
      set
      {
        this.SetChanged(this.noAvailable, value);
        noAvailable = value;
      }
    }

    /// <summary>
    /// Zasoby w akcji (w wersji dla jednostek liczba zasobów w akcji lub w wersji dla zasobów 0 lub 1).
    /// </summary>
    public int NoAction
    {
      get { return noAction; }
      set
      {
        this.SetChanged(this.noAction, value);
        noAction = value;
      }
    }
    
    /// <summary>
    /// Pole określa kolejność obslugi zasobu
    /// </summary>
    public int? ShowOrder
    {
      get { return showOrder; }
      set
      {
        this.SetChanged(this.showOrder, value);
        showOrder = value;
      }
    }

    /// <summary>
    /// Czas dyzurowania zasobu.
    /// </summary>
    public System.DateTime? Standby
    {
      get { return standby; }
      set
      {
        // Milliseconds are dropped before the comparison in SetChanged. Values differing only in
        // milliseconds therefore count as unchanged, and the stored value matches what the column
        // round-trips.
        if (value.HasValue)
          value = value.Value.GetWithoutMilliseconds();

        this.SetChanged(this.standby, value);
        standby = value;
      }
    }

    /// <summary>
    /// Identyfikator jednostki, która zgłosila dyzurowanie.
    /// </summary>
    public long? StandbyRequestorOuId
    {
      get { return standbyRequestorOuId; }
      set
      {
        this.SetChanged(this.standbyRequestorOuId, value);
        standbyRequestorOuId = value;
      }
    }

    public OU.OrganizationUnit StandbyRequestorOU
    {
      get
      {
        // Without a requestor id no lookup is made and null is returned.
        if (standbyRequestorOuId.HasValue)
          return DataFramework.OUDictionaryFramework.GetOUById(standbyRequestorOuId.Value);
        else
          return null;
      }
    }

    /// <summary>
    /// Kolor ikony akcji na karcie mobilnej.
    /// </summary>
    public ActionIconColor? IconColor
    {
      get { return iconColor; }
      // Unlike the other setters this one skips SetChanged, so a colour change alone does not mark
      // the entity as changed.
      set { iconColor = value; }
    }

    #region Ignorowanie ustawień z encji bazowej

    /// <summary>
    /// Określa czy BSIS jest ustawiony
    /// </summary>
    /// <returns>Jeżeli tak to zwraca TRUE w przeciwnym razie FALSE</returns>
    public bool IsBsisSet()
    {
      // Looks only at the cached field and does not trigger the lazy load in Bsis.
      return this.bsis != null;
    }

    /// <summary>
    /// Określa czy dispatch jest ustawione
    /// </summary>
    /// <returns>Jeżeli tak to zwraca TRUE w przeciwnym razie FALSE</returns>
    public bool IsDispatchSet()
    {
      return this.dispatch != null;
    }

    #endregion

    /// <summary>
    /// Podaje nazwę tabeli w bazie danych
    /// </summary>
    public override string GetDBTableName()
    {
      return "SWD_BSIS_STATES";
    }

    /// <summary>
    /// Tworzy klon obiektu
    /// </summary>
    /// <param name="readOnly">Określa czy nowy obiekt ma być tworzony jako tylko do odczytu</param>
    /// <returns>Nowy obiekt będący klonem obecnej encji</returns>
    protected override object InternalClone(bool readOnly)
    {
      BSISState clone = new BSISState();
      this.CloneEntity(clone, readOnly);

      clone.bsisId = this.bsisId;
      if (this.IsBsisSet())
      {
        // Wyłączamy ten obiekt dla tego klonu
        this.bsis.BsisState = null;

        if (readOnly)
        {
          BSISElement bsis = (BSISElement)this.bsis.CloneReadOnly();
          // Links the cloned element to the cloned state, so the two clones refer to each other
          // instead of to the originals.
          bsis.BsisState = clone;
          clone.bsis = bsis;
        }
        else
        {
          BSISElement bsis = (BSISElement)this.bsis.Clone();
          bsis.BsisState = clone;
          clone.bsis = bsis;
        }

        // Włączamy go z powrotem
        this.bsis.BsisState = this;
      }
      // The dispatch is copied only if loaded; otherwise the clone reloads it from dispatchId on
      // first access.
      if (this.IsDispatchSet())
      {
        if (readOnly)
          clone.dispatch = (Dispatch)this.dispatch.CloneReadOnly();
        else
          clone.dispatch = (Dispatch)this.dispatch.Clone();
      }

      // Direct field assignment keeps the clone's change tracking from seeing these values as
      // edits.
      clone.operatorOuId = this.operatorOuId;
      clone.temporaryUserOuId = this.temporaryUserOuId;
      clone.nominalOperatorOuId = this.nominalOperatorOuId;
      clone.dispatchId = this.dispatchId;
      clone.noTotal = this.noTotal;
      clone.noAvailable = this.noAvailable;
      clone.noAction = this.noAction;
      clone.showOrder = this.showOrder;
      clone.standby = this.standby;
      clone.standbyRequestorOuId = this.standbyRequestorOuId;
         
      clone.iconColor = this.iconColor;

      return clone;
    }
  }
}
