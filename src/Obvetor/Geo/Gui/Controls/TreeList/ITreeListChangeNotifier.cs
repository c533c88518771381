/*
 * Contract for objects exposing a plain EventHandler CheckChanged event.
 */
using System;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public interface ITreeListChangeNotifier
    {
        event EventHandler CheckChanged;
    }
}
