/*
 * Lets an object expose Modifying and Modified events with plain EventArgs.
 */
using System;

namespace Obvetor.Geo.Common
{
  public interface IModifiable
  {
    event EventHandler Modifying;
    event EventHandler Modified;
  }
}
