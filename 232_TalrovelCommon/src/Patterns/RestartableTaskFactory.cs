using System;
using System.Threading;
using System.Threading.Tasks;

namespace Talrovel.Common.Patterns;

/// <summary>
/// This class implements a kind of backgroundprocess, that can be restarted and queues the requested tasks. Every action is cancelable.
/// </summary>
public class RestartableTaskFactory
{
  /// <summary>
  /// The token at the current actionqueue
  /// </summary>
  private CancellationTokenSource _CancellationTokenSource;

  /// <summary>
  /// The current task-queue
  /// </summary>
  Task _ActiveTask;

  /// <summary>
  /// Defaultconstructor, starts a taskchain with an initial empty task.
  /// </summary>
  public RestartableTaskFactory()
  {
    this._CancellationTokenSource = new CancellationTokenSource();
    // Starts the chain with a completed task so StartTask can always continue from _ActiveTask.
    this._ActiveTask = Task.Factory.StartNew(() => { }, this._CancellationTokenSource.Token);
    this._ActiveTask.Wait();
  }

  /// <summary>
  /// Starts a new taskqueue. Can be called in a consuming maner
  /// </summary>
  public Task StartTask(Action<CancellationTokenSource> cancelableAction)
  {
    lock (this)
    {
      // Each new request cancels the token of the previous action, which must check its token
      // itself to stop early.
      this._CancellationTokenSource.Cancel();
      var cancellationTokenSource = new CancellationTokenSource();
      this._CancellationTokenSource = cancellationTokenSource;
      // The continuation runs after the previous task ends whether it succeeded, failed or was
      // canceled, so actions never overlap. If this token is canceled before the continuation
      // starts, the action is skipped and the task ends canceled.
      this._ActiveTask = this._ActiveTask.ContinueWith(previousTask => cancelableAction(cancellationTokenSource), cancellationTokenSource.Token, TaskContinuationOptions.LazyCancellation, TaskScheduler.Default);

      return this._ActiveTask;
    }
  }

  /// <summary>
  /// Wait and block until the queue is finished.
  /// </summary>
  public void WaitForCompletion()
  {
    this._ActiveTask.Wait();
  }

  /// <summary>
  /// Kill everything.
  /// </summary>    
  public void Cancel()
  {
    this._CancellationTokenSource.Cancel();

    try
    {
      this._ActiveTask.Wait();
    }
    catch (AggregateException ae)
    {
      // Swallows only cancellations; any other exception from an action is thrown again.
      ae.Handle(e => e is TaskCanceledException);
    }
  }

}
