/*
 * Exposes a ValueChanged event so listeners can react when a filter's value changes.
 */
using System;

namespace Obvetor.ObraTix.Filters
{
    public interface IFilterChangeNotifier
    {
        event EventHandler ValueChanged;
    }
}
