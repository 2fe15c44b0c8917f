/*
 * Connects as the single client to the named pipe that CalculationStateChangedServer opens. A
 * background worker reads one serialized state change per line and raises CalculationStateChanged
 * for each. Get the shared Instance, subscribe, then call StartListenerTask. Handlers run on the
 * worker thread, not on the caller's thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    public class CalculationStateChangedClient : IDisposable
    {
        public event CalculationStateChangedHandler CalculationStateChanged;

        private BackgroundWorker _worker = null;
        private StreamReader _reader;

        private static CalculationStateChangedClient _instance = null;
        /// <summary>
        /// Created on first access and shared afterwards.
        /// </summary>
        public static CalculationStateChangedClient Instance { get { return _instance ?? (_instance = new CalculationStateChangedClient()); } }

        private CalculationStateChangedClient()
        {
            // nothing to do
        }

        public void StartListenerTask()
        {
            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker.DoWork += (sender, e) =>
            {
                var pipeClient = new NamedPipeClientStream(".", CalculationStateChangedServer.CalculationStateChangedPipeName, PipeDirection.InOut);

                // Blocks this worker until the server side accepts the connection;
                // StartListenerTask itself returns immediately.
                pipeClient.Connect();

                _reader = new StreamReader(pipeClient);
                var serializer = new CalculationStateChangedSerializer();

                while (true)
                {
                    string serializedArgs = _reader.ReadLine();
                    // ReadLine returns null once the server closes its end, which ends the loop
                    // and the worker.
                    if (serializedArgs == null) break;
                    // A malformed line or a throwing handler is only traced, so one bad message
                    // does not stop the listening.
                    try
                    {
                        var args = serializer.Deserialize(serializedArgs);
                        this.CalculationStateChanged?.Invoke(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine($"*** Fehler beim Verarbeiten der CalculationStateChanged Nachricht:");
                        Trace.WriteLine(ex);
                    }

                }

                _worker = null;
            };

            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Disposing the reader also closes the pipe stream it wraps.
        /// </summary>
        public void Dispose()
        {
            _reader?.Dispose();
            _reader = null;

            _worker?.CancelAsync();
            _worker = null;
        }
    }
}
