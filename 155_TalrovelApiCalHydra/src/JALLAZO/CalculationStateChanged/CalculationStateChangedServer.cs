/*
 * Publishes calculation state changes from CalHydra to one listening CalculationStateChangedClient
 * over a named pipe. StartServerTask creates the pipe on a background worker and waits for the
 * client. Only after the client connects does _writer exist, so events raised before then are
 * dropped. Raised events are queued and written by a short-lived worker, one serialized line each,
 * so callers do not wait on the pipe. Shared fields are guarded by locking this instance, which
 * Dispose also does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;

namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    public class CalculationStateChangedServer : IDisposable
    {
        /// <summary>
        /// The client opens the pipe by this same name, so both sides must agree on it.
        /// </summary>
        public const string CalculationStateChangedPipeName = "CalHydra_CalculationStateChanged";

        private StreamWriter _writer = null;
        private BackgroundWorker _startWorker = null;
        private BackgroundWorker _raiserWorker = null;
        private NamedPipeServerStream _pipeServer = null;
        /// <summary>
        /// Holds events not yet written; it outlives a cancelled raiser worker, so cancelling one
        /// loses no queued event.
        /// </summary>
        private readonly Queue<CalculationStateChangedEventArgs> _pending = new Queue<CalculationStateChangedEventArgs>();

        private static CalculationStateChangedServer _instance = null;
        public static CalculationStateChangedServer Instance { get { return _instance ?? (_instance = new CalculationStateChangedServer()); } }

        private readonly CalculationStateChangedSerializer _serializer = new CalculationStateChangedSerializer();

        private CalculationStateChangedServer()
        {
            // nothing to do
        }

        public void StartServerTask()
        {
            lock (this)
            {
                var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                worker.DoWork += (sender, e) =>
                {
                    // Allows a single server instance, so only one client can connect.
                    var pipeServer = new NamedPipeServerStream(CalculationStateChangedPipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    lock (this)
                    {
                        // Dispose may have run while the pipe was being created; checking under
                        // the lock keeps a cancelled start from storing a pipe that nothing would
                        // dispose.
                        if (worker.CancellationPending) { pipeServer.Dispose(); return; }
                        _pipeServer = pipeServer;
                    }
                    pipeServer.WaitForConnection();
                    lock (this)
                    {
                        // Checked again after the blocking wait, because Dispose can cancel this
                        // worker while it waits.
                        if (worker.CancellationPending) { pipeServer.Dispose(); return; }
                        _writer = new StreamWriter(pipeServer);
                        // Clearing _startWorker marks the start as finished, leaving Dispose
                        // nothing to cancel.
                        _startWorker = null;
                    }
                };

                _startWorker = worker;
                worker.RunWorkerAsync();
            }
        }

        public void RaiseCalculationStateChangedAsync(CalculationStateChangedEventArgs args)
        {
            lock (this)
            {
                // Without a connected writer the event is discarded, not queued.
                if (_writer != null)
                {
                    _pending.Enqueue(args);
                    // Cancelling the previous raiser keeps its events in _pending for the new
                    // worker, which writes them in order; e.g. raising A then B quickly can leave
                    // both for the second worker, which writes A before B.
                    if (_raiserWorker != null)
                    {
                        _raiserWorker.CancelAsync();
                        _raiserWorker = null;
                    }

                    var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                    worker.DoWork += (sender, e) =>
                    {
                        // A cancelled worker exits without touching the queue.
                        if (!worker.CancellationPending)
                        {
                            lock (this)
                            {
                                // Drains the whole queue under the lock, so events from several
                                // raises go out together with one Flush.
                                while (_writer != null && _pending.Count > 0)
                                    _writer.WriteLine(_serializer.Serialize(_pending.Dequeue()));
                                _writer?.Flush();
                                _raiserWorker = null;
                            }
                        }
                    };

                    _raiserWorker = worker;
                    worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Disposes the writer and empties the queue, then cancels both workers so their checks
        /// under the lock see it, and finally closes the pipe.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                _writer?.Dispose();
                _writer = null;
                _pending.Clear();

                _raiserWorker?.CancelAsync();
                _raiserWorker = null;

                _startWorker?.CancelAsync();
                _startWorker = null;

                _pipeServer?.Dispose();
                _pipeServer = null;
            }
        }
    }
}
