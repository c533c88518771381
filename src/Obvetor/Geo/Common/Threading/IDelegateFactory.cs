/*
 * Creates a delegate from type, method and target; IDelegateProxy carries those parts plus a
 * factory.
 */
using System;
using System.Reflection;

namespace Obvetor.Geo.Common.Threading
{
  public interface IDelegateFactory
  {
    Delegate CreateDelegate(Type dlgtType, MethodInfo method, object target);
  }

  public interface IDelegateProxy
  {
    MethodInfo Method { get; }
    object Target { get; }
    IDelegateFactory Factory { get; }
  }
}
