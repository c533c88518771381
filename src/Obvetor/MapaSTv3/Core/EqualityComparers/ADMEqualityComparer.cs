/*
 * Compares ADM dictionary entries by their string form: two instances are equal, and hash alike,
 * when ToString yields the same text.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.EqualityComparers
{
    public class ADMEqualityComparer : IEqualityComparer<ADM>
    {
        public bool Equals(ADM x, ADM y)
        {
            return x.ToString().Equals(y.ToString());
        }

        public int GetHashCode(ADM obj)
        {
            return obj.ToString().GetHashCode();
        }
    }
}
