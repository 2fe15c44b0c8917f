/*
 * Erases, on a dedicated long-running task, the entities the document's repository lists as
 * dependent on each drawing object erased in a CadDocument. The ObjectErased handler only queues
 * the handle string, so repository work stays off the thread raising the event and handles are
 * processed in arrival order. Construction subscribes and starts the consumer; Dispose
 * unsubscribes, closes the queue and waits for the remaining handles.
 */
using pl=System.Collections.Generic.IEnumerable<Talrovel.Studio.CadApi.GraphicPrimitives.CadGraphicObject>;
using pm= Talrovel.Studio.CadApi.GraphicPrimitives.CadSysFonts;

using CadApiExceptions;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;

using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    internal class DeletedEntitiesTracker : IDisposable
    {
        private readonly BlockingCollection<string> _DeletedEntities;
        private readonly Task _ConsumerTask;
        private readonly CadDocument _CadDocument;

        public DeletedEntitiesTracker(CadDocument cadDocument)
        {
            _CadDocument = cadDocument;
            _DeletedEntities = new BlockingCollection<string>();
            _ConsumerTask = Task.Factory.StartNew(
                new Action(ProcessModifications), System.Threading.CancellationToken.None,
                    TaskCreationOptions.LongRunning, TaskScheduler.Current);
            _CadDocument.ObjectErased += _CadDocument_ObjectErased;
        }

        private void _CadDocument_ObjectErased(object sender, DrawingObjectEventArgs e)
        {
            if (e.ObjectState == DrawingState.Erased)
            {
                var handle = e.ObjectIdToBeErased.Handle.ToString();
                _DeletedEntities.Add(handle);
            }
        }

        private void ProcessModifications()
        {
            // The consuming enumerator blocks while the queue is empty and ends only after
            // CompleteAdding, once everything queued is drained.
            var e = _DeletedEntities.GetConsumingEnumerable().GetEnumerator();
            while (e.MoveNext())
            {
                var handle = e.Current;
                var repository = _CadDocument.GetEntityRepository();
                var dependents = repository.GetDependentEntities(handle);

                dependents.Erase((Talrovel.Studio.EntityModel.EntityError msg) => true);
            }
        }

        public void Dispose()
        {
            // Unsubscribing before CompleteAdding keeps the handler from calling Add on a
            // completed collection, which throws InvalidOperationException.
            _CadDocument.ObjectErased -= _CadDocument_ObjectErased;
            _DeletedEntities.CompleteAdding();
            // Waiting before Dispose keeps the consumer from touching a disposed collection.
            _ConsumerTask.Wait();
            _DeletedEntities.Dispose();
        }
    }
}
