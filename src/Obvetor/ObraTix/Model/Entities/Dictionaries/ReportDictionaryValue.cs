using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Value of a report dictionary (e.g. the summary kind of an EWID report).
    /// </summary>
    public class ReportDictionaryValue : AbstractSimpleDictionaryValue
    {
        protected override object InternalClone(bool readOnly)
        {
            ReportDictionaryValue clone = new ReportDictionaryValue();
            CloneDictionaryValue(clone, readOnly);
            return clone;
        }
    }
}
