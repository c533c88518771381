/*
 * Declares the data-access contract shared by all BSIS elements. It exposes the SQL text as parts
 * and lookups of an element's state, position, reserves, withdrawals, parameters and children. It
 * also offers the save and update steps that follow a deletion. Unlike the typed DAO interfaces it
 * is not generic, so every lookup takes a BSISElement or its id rather than a specific subtype.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.Users;
namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  public interface IBSISBaseDAO : IBaseDAO, ICloneable
  {
    /// <summary>
    /// The full statement is also offered as separate SELECT, FROM and JOIN parts, so a query can
    /// be assembled from the pieces.
    /// </summary>
    string BsisSQL { get; }
    string BsisSqlSELECT { get; }
    string BsisSqlFROM { get; }
    string BsisSqlJOIN { get; }
    ArrayList GetBsisTransferInfo(long bsisId);
    /// <summary>
    /// Both results come back through out parameters; the time is nullable, so a null modified
    /// value is a possible outcome.
    /// </summary>
    void GetBusinessModificationValue(out DateTime? modified, out User modifier, BSISElement element);
    /// <summary>
    /// The kind is nullable, so an element can be requested by id alone.
    /// </summary>
    BSISElement CreateAndReadBSISElement(long bsisId, BSISElementKind? bsisKind);
    bool ReadByDetailId(BSISElement o);
    BSISState GetBsisStateForBSIS(BSISElement bsis);
    GeoPosition GetGeoPosition(BSISElement bsis);
    bool GetDispatchRequestStatus(BSISElement bsis);
    BSISRWDisplay GetBsisRWDisplayForBSIS(BSISElement bsis);
    BSISReserveStatus GetReserveStatusForBSIS(BSISElement bsis);
    /// <summary>
    /// The activeOnly flag selects between all withdrawals and only the active ones.
    /// </summary>
    List<BSISWithdraw> GetWithdrawListForBSIS(BSISElement bsis, bool activeOnly);
    List<BSISElementParameter> GetParameterListForBSIS(BSISElement bsis);
    List<BSISReserveAssignment> GetReserveAssignmentListForBSIS(BSISElement bsis);
    List<Reserve> GetReserveListForBSIS(BSISElement bsis);
    /// <summary>
    /// The type parameter is constrained to BSISElement, so the caller picks which subclass the
    /// returned list holds; bsisKind is nullable as in CreateAndReadBSISElement.
    /// </summary>
    List<BSISElementType> GetChildrenList<BSISElementType>(BSISElement bsis, BSISElementKind? bsisKind) where BSISElementType : BSISElement;
    /// <summary>
    /// The save variant takes no transaction, while the update variant runs inside one the caller
    /// supplies.
    /// </summary>
    bool SaveNetAfterDeletion(BSISElement o);
    bool UpdateNetAfterDeletion(BSISElement o, IDbTransaction transaction);
  }
}
