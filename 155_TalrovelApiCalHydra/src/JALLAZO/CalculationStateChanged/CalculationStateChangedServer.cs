using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;

namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    public class CalculationStateChangedServer : IDisposable
    {
        public const string CalculationStateChangedPipeName = "CalHydra_CalculationStateChanged";

        private StreamWriter _writer = null;
        private BackgroundWorker _startWorker = null;
        private BackgroundWorker _raiserWorker = null;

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
                    var pipeServer = new NamedPipeServerStream(CalculationStateChangedPipeName);
                    pipeServer.WaitForConnection();
                    lock (this)
                    {
                        _writer = new StreamWriter(pipeServer);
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
                if (_writer != null)
                {
                    if (_raiserWorker != null)
                    {
                        _raiserWorker.CancelAsync();
                        _raiserWorker = null;
                    }

                    var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                    worker.DoWork += (sender, e) =>
                    {
                        string serializedArgs = _serializer.Serialize(args);
                        if (!worker.CancellationPending)
                        {
                            lock (this)
                            {
                                _writer.WriteLine(serializedArgs);
                                _writer.Flush();
                                _raiserWorker = null;
                            }
                        }
                    };

                    _raiserWorker = worker;
                    worker.RunWorkerAsync();
                }
            }
        }

        public void Dispose()
        {
            _writer?.Dispose();
            _writer = null;

            _raiserWorker?.CancelAsync();
            _raiserWorker = null;

            _startWorker?.CancelAsync();
            _startWorker = null;
        }
    }
}
