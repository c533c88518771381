using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;

namespace Obvetor.Geo.Common.Threading
{
  /// <summary>
  /// Wraps a delegate so that it runs in the synchronization context of the thread that wrapped
  /// it (the UI thread of a form, for instance). The wrapper has the delegate's own type and its
  /// Target is an IDelegateProxy, which tells the wrapped method and target. A delegate that
  /// returns nothing is posted to the context; one that returns a value is sent and waited for.
  /// Without a context (or on the context's own thread) the delegate is called directly.
  /// </summary>
  public static class ContextDelegate
  {
    public static Delegate Create(Delegate dlgt)
    {
      if (dlgt == null)
        return null;
      ContextDelegateProxy proxy = new ContextDelegateProxy(dlgt, SynchronizationContext.Current);
      return proxy.CreateWrapper();
    }
  }

  /// <summary>
  /// Target of the wrapper that ContextDelegate.Create builds.
  /// </summary>
  public class ContextDelegateProxy : IDelegateProxy, IDelegateFactory
  {
    private static readonly MethodInfo InvokeMethod = typeof(ContextDelegateProxy).GetMethod("Invoke");

    private readonly Delegate dlgt;
    private readonly SynchronizationContext context;
    private readonly Thread contextThread;

    public ContextDelegateProxy(Delegate dlgt, SynchronizationContext context)
    {
      this.dlgt = dlgt;
      this.context = context;
      this.contextThread = Thread.CurrentThread;
    }

    public MethodInfo Method { get { return dlgt.Method; } }
    public object Target { get { return dlgt.Target; } }
    public IDelegateFactory Factory { get { return this; } }

    public Delegate CreateDelegate(Type dlgtType, MethodInfo method, object target)
    {
      return Delegate.CreateDelegate(dlgtType, target, method);
    }

    /// <summary>
    /// Runs the wrapped delegate with the wrapper's arguments.
    /// </summary>
    public object Invoke(object[] args)
    {
      if (context == null || Thread.CurrentThread == contextThread)
        return Call(args);
      if (dlgt.Method.ReturnType == typeof(void))
      {
        context.Post(state => Call(args), null);
        return null;
      }
      object result = null;
      Exception error = null;
      context.Send(state =>
      {
        try { result = Call(args); }
        catch (Exception ex) { error = ex; }
      }, null);
      if (error != null)
        throw error;
      return result;
    }

    private object Call(object[] args)
    {
      try
      {
        return dlgt.DynamicInvoke(args);
      }
      catch (TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// A delegate of the wrapped delegate's type bound to this proxy: it packs its arguments
    /// into an array and calls Invoke.
    /// </summary>
    internal Delegate CreateWrapper()
    {
      Type dlgtType = dlgt.GetType();
      MethodInfo signature = dlgtType.GetMethod("Invoke");
      ParameterInfo[] parameters = signature.GetParameters();
      Type[] argTypes = new Type[parameters.Length + 1];
      argTypes[0] = typeof(ContextDelegateProxy);
      for (int i = 0; i < parameters.Length; i++)
        argTypes[i + 1] = parameters[i].ParameterType;

      DynamicMethod method = new DynamicMethod("ContextDelegate_" + dlgtType.Name, signature.ReturnType, argTypes, typeof(ContextDelegateProxy), true);
      ILGenerator il = method.GetILGenerator();
      il.Emit(OpCodes.Ldarg_0);
      il.Emit(OpCodes.Ldc_I4, parameters.Length);
      il.Emit(OpCodes.Newarr, typeof(object));
      for (int i = 0; i < parameters.Length; i++)
      {
        il.Emit(OpCodes.Dup);
        il.Emit(OpCodes.Ldc_I4, i);
        il.Emit(OpCodes.Ldarg, i + 1);
        if (parameters[i].ParameterType.IsValueType)
          il.Emit(OpCodes.Box, parameters[i].ParameterType);
        il.Emit(OpCodes.Stelem_Ref);
      }
      il.Emit(OpCodes.Call, InvokeMethod);
      if (signature.ReturnType == typeof(void))
        il.Emit(OpCodes.Pop);
      else if (signature.ReturnType.IsValueType)
        il.Emit(OpCodes.Unbox_Any, signature.ReturnType);
      else
        il.Emit(OpCodes.Castclass, signature.ReturnType);
      il.Emit(OpCodes.Ret);
      return method.CreateDelegate(dlgtType, this);
    }
  }
}
