/*
 * Passes the messages of a trade to the notification server of the automation clients on a worker
 * thread, in the order they were enqueued, so the UI thread never waits for a client.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Talrovel.Api.CalHydra;
using Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged;

namespace CalHydra.Services
{
    public class MessageForwarderWorker : IDisposable
    {
        private readonly BlockingCollection<(CalHydraTrade trade, string messagesAsXml)> _queue = new BlockingCollection<(CalHydraTrade, string)>();
        private Task _worker;

        public void Start()
        {
            _worker = Task.Factory.StartNew(() =>
            {
                foreach (var (trade, messagesAsXml) in _queue.GetConsumingEnumerable())
                {
                    MessageCollectionChangedServer.Instance.RaiseMessageCollectionChangedAsync(trade, messagesAsXml);
                }
            }, TaskCreationOptions.LongRunning);
        }

        public void Enqueue(CalHydraTrade trade, string messagesAsXml)
        {
            _queue.Add((trade, messagesAsXml));
        }

        public void Stop()
        {
            _queue.CompleteAdding();
            _worker?.Wait();
        }

        public void Dispose() => _queue.Dispose();
    }
}
