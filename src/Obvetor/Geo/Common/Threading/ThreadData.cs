/*
 * Carries a background job's inputs and its outcome in one object. Each generic level adds one
 * more typed parameter on top of the last, and the Result variants add a typed return value. The
 * worker sets ErrorException when the work fails, and HasError reads it back.
 */
using System;

namespace Obvetor.Geo.Common.Threading
{
  /// <summary>
  /// The argument handed to a background worker and back: its parameters, and the error that the
  /// work ended with (none when it succeeded).
  /// </summary>
  public class ThreadData
  {
    public Exception ErrorException { get; set; }

    public bool HasError
    {
      // True only when an exception has been stored; a run that never sets one leaves it null.
      get { return ErrorException != null; }
    }
  }

  public class ThreadData<T1> : ThreadData
  {
    public ThreadData() { }
    public ThreadData(T1 param1) { Param1 = param1; }

    public T1 Param1 { get; set; }
  }

  public class ThreadData<T1, T2> : ThreadData<T1>
  {
    public ThreadData() { }
    public ThreadData(T1 param1) : base(param1) { }
    /// <summary>
    /// Each constructor hands its earlier parameters to the base, so Param1 is always set by
    /// ThreadData&lt;T1&gt;.
    /// </summary>
    public ThreadData(T1 param1, T2 param2) : base(param1) { Param2 = param2; }

    public T2 Param2 { get; set; }
  }

  public class ThreadData<T1, T2, T3> : ThreadData<T1, T2>
  {
    public ThreadData() { }
    public ThreadData(T1 param1) : base(param1) { }
    public ThreadData(T1 param1, T2 param2) : base(param1, param2) { }
    public ThreadData(T1 param1, T2 param2, T3 param3) : base(param1, param2) { Param3 = param3; }

    public T3 Param3 { get; set; }
  }

  public class ThreadData<T1, T2, T3, T4> : ThreadData<T1, T2, T3>
  {
    public ThreadData() { }
    /// <summary>
    /// This level has no one- to three-argument constructors, so partial construction goes through
    /// the parameterless one and the setters.
    /// </summary>
    public ThreadData(T1 param1, T2 param2, T3 param3, T4 param4) : base(param1, param2, param3) { Param4 = param4; }

    public T4 Param4 { get; set; }
  }

  /// <summary>Thread data that also carries the work's result back.</summary>
  public class ResultThreadData<T1, TResult> : ThreadData<T1>
  {
    public ResultThreadData() { }
    public ResultThreadData(T1 param1) : base(param1) { }

    /// <summary>
    /// Result holds default(TResult) until the work assigns it.
    /// </summary>
    public TResult Result { get; set; }
  }

  public class ResultThreadData<T1, T2, TResult> : ThreadData<T1, T2>
  {
    public ResultThreadData() { }
    public ResultThreadData(T1 param1, T2 param2) : base(param1, param2) { }

    public TResult Result { get; set; }
  }

  public class ResultThreadData<T1, T2, T3, TResult> : ThreadData<T1, T2, T3>
  {
    public ResultThreadData() { }
    public ResultThreadData(T1 param1, T2 param2, T3 param3) : base(param1, param2, param3) { }

    public TResult Result { get; set; }
  }
}
