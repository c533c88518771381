/*
 * Describes one parameter condition of an MWD entry: the parameter by id, numeric or date min/max
 * ranges, and equality values of dictionary, boolean, string or comma-separated-id kind.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;


namespace Obvetor.ObraTix.Model.Abstract.Incidents
{
    public interface IMWDEntryParams
    {
        long Id { get; set; }
        long ValParamId { get; set; }
        /// <summary>
        /// Read-only, like ValueDictValIdEq; only their ids are settable here.
        /// </summary>
        BSISCatSSParameterDictionaryValue ValParam { get; }
        /// <summary>
        /// Either bound of each min/max pair may be null.
        /// </summary>
        double? ValueNumericMin { get; set; }
        double? ValueNumericMax { get; set; }
        DateTime? ValueDatetimeMin { get; set; }
        DateTime? ValueDatetimeMax { get; set; }
        long? ValueDictValIdEqId { get; set; }
        bool ValueBoolEq { get; set; }
        string ValueStringEq { get; set; }
        string ValueCommaIds { get; set; }
        AbstractSimpleDictionaryValue ValueDictValIdEq { get; }
        int ValueOperator { get; set; }
    }
}
