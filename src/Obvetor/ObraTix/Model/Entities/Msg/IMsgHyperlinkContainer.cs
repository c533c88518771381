/*
 * Contract for objects that supply message hyperlinks as string key–value pairs.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    public interface IMsgHyperlinkContainer
    {
        Dictionary<string, string> GetMsgHyperlinks();
    }
}
