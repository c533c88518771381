/*
 * Declares an event handler with an untyped argument and a parameterless delegate.
 */
namespace Obvetor.Geo.Common.Threading
{
  public delegate void SimpleContextEventHandler(object sender, object args);
  public delegate void VoidDelegate();
}
