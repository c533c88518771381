/*
 * Defines an exception type derived from ApplicationException that adds no state of its own; each
 * constructor calls the matching base constructor.
 */
using System;


namespace Obvetor.ObraTix.DictionaryFrameworks.Exceptions
{
  /// <summary>
  /// Строка не найдена
  /// </summary>
  public class DictionaryNotFoundException : ApplicationException
  {
    public DictionaryNotFoundException()
    {
    }
    public DictionaryNotFoundException(string message)
      : base(message)
    {
    }
    /// <summary>
    /// Keeps the causing exception as InnerException, so callers can still reach the original
    /// failure.
    /// </summary>
    public DictionaryNotFoundException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
