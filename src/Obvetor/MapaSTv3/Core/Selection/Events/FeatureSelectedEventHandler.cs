/*
 * Signature for events that pass the sender and a FeatureSelectedEventArgs.
 */
namespace Obvetor.MapaSTv3.Core.Selection.Events
{
    public delegate void FeatureSelectedEventHandler(object sender, FeatureSelectedEventArgs args);
}
