/*
 * A sealed exception type that carries only a message.
 */
using System;

namespace App.Grids
{
  sealed class OperationException:Exception
  {
    /// <summary>
    /// Internal, so only this assembly can construct it.
    /// </summary>
    internal OperationException(string e):base(e)
    {}
  }
}
