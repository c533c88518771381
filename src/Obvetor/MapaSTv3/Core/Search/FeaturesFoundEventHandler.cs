/*
 * Signature for events that pass the sender and a FeaturesFoundEventArgs.
 */
namespace Obvetor.MapaSTv3.Core.Search
{
    public delegate void FeaturesFoundEventHandler(object sender, FeaturesFoundEventArgs args);
}
