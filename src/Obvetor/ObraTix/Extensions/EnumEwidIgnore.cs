/*
 * GetListByEnumTypeForEwidStat skips any enum field that carries this marker attribute.
 */
using System;

namespace Obvetor.ObraTix.Extensions
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumEwidIgnore : Attribute
    {
        public EnumEwidIgnore() 
        { 
        }
    }
}
