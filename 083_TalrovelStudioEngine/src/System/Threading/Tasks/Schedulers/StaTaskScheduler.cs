using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace System.Threading.Tasks.Schedulers
{
  public sealed class StaTaskScheduler : TaskScheduler, IDisposable
  {
    // Stores the queued tasks to be executed by our pool of STA threads.
    private BlockingCollection<Task> _tasks;
    // The collection of threads used 
    private readonly List<Thread> _threads;

    // Initializes a new instance of the StaTaskScheduler class with the specified concurrency level.
    // numberOfThreads - The number of threads that should be created and used by this scheduler.
    public StaTaskScheduler(int numberOfThreads)
    {
      // Validate arguments
      if (numberOfThreads < 1) throw new ArgumentOutOfRangeException("concurrencyLevel");

      // Initialize the tasks collection
      _tasks = new BlockingCollection<Task>();

      // Create the threads to be used by this scheduler
      _threads = Enumerable.Range(0, numberOfThreads).Select(i =>
      {
        var t = new Thread(() =>
        {
          foreach (var task in _tasks.GetConsumingEnumerable())
            TryExecuteTask(task);

        });
        t.SetApartmentState(ApartmentState.STA);
        t.IsBackground = true;
        return t;
      }).ToList();

      // Start all of the threads
      _threads.ForEach(t => t.Start());
    }

    // Queues a Task to be executed by this scheduler.
    // task - The task to be executed.
    protected override void QueueTask(Task task) { _tasks.Add(task); }

    // Provides a list of the scheduled tasks for the debugger to consume.
    // returns An enumerable of all tasks currently scheduled.
    protected override IEnumerable<Task> GetScheduledTasks()
    {
      // Serialize the contents of the blocking collection of tasks for the debugger
      return _tasks.ToArray();
    }

    // Determines whether a Task may be inlined.
    protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
    {
      // Try to inline if the current thread is STA
      return
          Thread.CurrentThread.GetApartmentState() == ApartmentState.STA &&
          TryExecuteTask(task);
    }

    // Gets the maximum concurrency level supported by this scheduler.
    public override int MaximumConcurrencyLevel { get { return _threads.Count; } }

    // Cleans up the scheduler by indicating that no more tasks will be queued.
    // This method blocks until all threads successfully shutdown.
    public void Dispose()
    {
      if (_tasks != null)
      {
        // Indicate that no new tasks will be coming in
        _tasks.CompleteAdding();

        // Wait for all threads to finish processing tasks
        foreach (var thread in _threads) thread.Join();

        // Cleanup
        _tasks.Dispose();
        _tasks = null;
      }
    }
  }
}
