using System;

namespace Talrovel.Common.UiServices
{
  /// <summary>
  /// Thrown by a work whose progress display was cancelled by the user.
  /// </summary>
  public class OperationCanceledByUserException : OperationCanceledException
  {
    public OperationCanceledByUserException()
    {
    }

    public OperationCanceledByUserException(string message) : base(message)
    {
    }
  }
}
