/*
 * Sends a trade's current message collection, as XML text, to one client over a named pipe.
 * StartServerTask creates the pipe on a background worker and waits for a connection, after which
 * _writer is set; raises before then are ignored. Each raise serializes and writes one line on its
 * own worker. A newer raise for the same trade cancels an older worker still waiting, so a
 * superseded collection not yet written is skipped. Shared fields are guarded by locking this
 * instance, also in Dispose.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;

namespace Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged
{
    public class MessageCollectionChangedServer : IDisposable
    {
        /// <summary>
        /// The receiving side must connect to a pipe of this name.
        /// </summary>
        public const string MessageCollectionChangedPipeName = "CalHydra_MessageCollectionChanged";

        private StreamWriter _writer = null;
        private BackgroundWorker _startWorker = null;
        private BackgroundWorker _raiserWorker = null;
        private NamedPipeServerStream _pipeServer = null;
        /// <summary>
        /// Trade handled by the worker in _raiserWorker; the next raise compares against it to
        /// decide whether it supersedes that worker.
        /// </summary>
        private CalHydraTrade? _raiserTrade = null;

        private static MessageCollectionChangedServer _instance = null;
        public static MessageCollectionChangedServer Instance { get { return _instance ?? (_instance = new MessageCollectionChangedServer()); } }

        private readonly MessageCollectionChangedSerializer _serializer = new MessageCollectionChangedSerializer();
        
        private MessageCollectionChangedServer()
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
                    var pipeServer = new NamedPipeServerStream(MessageCollectionChangedPipeName);
                    lock (this)
                    {
                        // Dispose may have run during pipe creation; checking under the lock keeps
                        // a cancelled start from storing the pipe.
                        if (worker.CancellationPending)
                        {
                            pipeServer.Dispose();
                            return;
                        }
                        _pipeServer = pipeServer;
                    }
                    pipeServer.WaitForConnection();
                    lock (this)
                    {
                        // Checked again after the blocking wait, since Dispose can cancel the
                        // worker during it.
                        if (worker.CancellationPending)
                        {
                            pipeServer.Dispose();
                            return;
                        }
                        _writer = new StreamWriter(pipeServer);
                        _startWorker = null;
                    }
                };

                _startWorker = worker;
                worker.RunWorkerAsync();
            }
        }

        public void RaiseMessageCollectionChangedAsync(CalHydraTrade trade, string messagesAsXml)
        {
            lock (this)
            {
                if (_writer != null)
                {
                    // Only a pending worker for the same trade is cancelled; one for another trade
                    // keeps running even though the field is overwritten. E.g. Heating then
                    // PotableWater: both are written. Heating then Heating: the first may be
                    // skipped.
                    if (_raiserWorker != null && Equals(_raiserTrade, trade))
                    {
                        _raiserWorker.CancelAsync();
                        _raiserWorker = null;
                    }

                    var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                    worker.DoWork += (sender, e) =>
                   {
                       // Serializing outside the lock keeps other callers from waiting on it.
                       string serializedArgs = _serializer.Serialize(trade, messagesAsXml);
                       lock (this)
                       {
                           // Checked under the lock, so a worker cancelled by a newer raise before
                           // this point writes nothing.
                           if (!worker.CancellationPending && _writer != null)
                           {
                               _writer.WriteLine(serializedArgs);
                               _writer.Flush();
                           }
                           // Only the current worker clears the field; an older worker finishing
                           // late leaves a newer one in place.
                           if (_raiserWorker == worker)
                               _raiserWorker = null;
                       }
                   };

                    _raiserWorker = worker;
                    // Recorded together with the worker so the next raise can compare trades.
                    _raiserTrade = trade;
                    worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Same order as in the state server: writer first, then the workers, then the pipe.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                _writer?.Dispose();
                _writer = null;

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
