/*
 * Receives message-list change notifications over a named pipe and raises them as events.
 * StartListenerTask connects on a background worker and reads one line per notification. Each line
 * is deserialized into event args, and MessageCollectionChanged is invoked on that worker thread,
 * so handlers run off the UI thread. A line that fails to deserialize, or a handler that throws,
 * is traced and the loop goes on. The loop ends when the pipe reports end of stream. Instance
 * creates the client on first access and returns the same one afterwards. Dispose releases the
 * reader and, with it, the pipe stream.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged
{
    public class MessageCollectionChangedClient : IDisposable
    {
        public event MessageCollectionChangedHandler MessageCollectionChanged;

        private BackgroundWorker _worker = null;
        private StreamReader _reader;

        private static MessageCollectionChangedClient _instance = null;
        public static MessageCollectionChangedClient Instance { get { return _instance ?? (_instance = new MessageCollectionChangedClient()); } }

        private MessageCollectionChangedClient()
        {
            // nothing to do
        }

        public void StartListenerTask()
        {
            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker.DoWork += (sender, e) =>
            {
                var pipeClient = new NamedPipeClientStream(".", MessageCollectionChangedServer.MessageCollectionChangedPipeName, PipeDirection.InOut);

                // Connect without a timeout blocks the worker until the server's pipe exists.
                pipeClient.Connect();

                _reader = new StreamReader(pipeClient);
                var serializer = new MessageCollectionChangedSerializer();

                while (true)
                {
                    string serializedArgs = _reader.ReadLine();
                    if (serializedArgs == null) break;
                    try
                    {
                        var args = serializer.Deserialize(serializedArgs);
                        this.MessageCollectionChanged?.Invoke(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine($"*** Fehler beim Verarbeiten der MessageCollectionChanged Nachricht:");
                        Trace.WriteLine(ex);
                    }

                }

                _worker = null;
            };

            _worker.RunWorkerAsync();
        }

        public void Dispose()
        {
            _reader?.Dispose();
            _reader = null;

            _worker?.CancelAsync();
            _worker = null;
        }
    }
}
