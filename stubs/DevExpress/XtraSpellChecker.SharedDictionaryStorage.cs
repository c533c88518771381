// Stand-in for DevExpress.XtraSpellChecker's shared dictionary storage (dictionaries shared by the
// spell checkers of the DevExpress WinForms suite), which no registry serves.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraSpellChecker
{
    public class SharedDictionaryStorage : Component
    {
        public SharedDictionaryStorage() { }
        public SharedDictionaryStorage(IContainer container) { if (container != null) container.Add(this); }

        public List<object> Dictionaries { get; } = new List<object>();
    }
}
