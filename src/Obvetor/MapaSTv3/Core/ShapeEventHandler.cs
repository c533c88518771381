/*
 * Declares the delegate type for events that pass shape data in ShapeEventArgs.
 */
namespace Obvetor.MapaSTv3.Core
{
    public delegate void ShapeEventHandler(object sender, ShapeEventArgs args);
}
