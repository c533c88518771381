using System;

namespace Obvetor.Geo.Common.AspectHandler
{
    /// <summary>
    /// Marks a method that must run on the GUI thread. It is a marker only: nothing here moves
    /// the call to that thread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class RequiresGuiThreadAttribute : Attribute
    {
    }
}
