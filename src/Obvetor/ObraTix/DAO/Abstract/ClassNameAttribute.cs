using System;

namespace Obvetor.ObraTix.DAO.Abstract
{
    /// <summary>
    /// Names the database object (table or view) that a DAO implementation works on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ClassNameAttribute : Attribute
    {
        public ClassNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
