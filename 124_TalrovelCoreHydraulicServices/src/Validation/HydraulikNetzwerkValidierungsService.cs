/*
 * Validates a pipe network by running the enabled network rules in turn and collecting their
 * messages both in a ValidationResult and in the message collection. Execute runs synchronously.
 * ExecuteAsync cancels and waits for any earlier run, then starts a new one after a delay of about
 * one second. The cancellation source and the running task are instance state shared by successive
 * asynchronous calls.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Services.Validation;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    public class HydraulikNetzwerkValidierungsService :
        HydraulicService<INetworkValidationRule>, IHydraulikNetzwerkValidierungsService
    {
        private readonly ProgressManager _progressManager;
        private CancellationTokenSource _cancellationTokenSource;
        private Task<ValidationResult> _validationTask;

        public HydraulikNetzwerkValidierungsService(INetworkValidationRule[] rules, IMessageCollection messageCollection, ProgressManager progressManager) : base(SortRules(rules), messageCollection)
        {
            _progressManager = progressManager;
        }

        /// <summary>
        /// Puts start-component rules first. The base constructor then sorts by Priority, and
        /// because that sort is stable, start-component rules still come before other rules of the
        /// same priority.
        /// </summary>
        private static INetworkValidationRule[] SortRules(INetworkValidationRule[] rules)
        {
            var startbauteilRules = rules.OfType<StartbauteilValidierungsRegelBase>().Cast<INetworkValidationRule>().ToArray();
            // Except is a set operation, so a rule instance listed twice among the other rules
            // appears only once.
            var sonstigeRegeln = rules.Except(startbauteilRules).ToArray();
            return startbauteilRules.Concat(sonstigeRegeln).ToArray();
        }

        public ValidationResult Execute(IPipeNetwork networkToValidate)
        {
            _progressManager.PublishProgress(new ProgressEvent(Resources.HydraulikNetzwerkValidierungsService_Hydraulisches_Netzwerk_überprüfen));
            using (MessageCollection.CreateLoggingBlock(GetType().Name))
            {
                return Execute(networkToValidate, CancellationToken.None);
            }
        }

        public Task<ValidationResult> ExecuteAsync(IPipeNetwork network)
        {
            // Blocks the caller until the previous run ends. A run stopped by cancellation faults
            // its task, which surfaces here as an AggregateException and is ignored.
            if (_validationTask != null)
            {
                _cancellationTokenSource.Cancel();

                try
                {
                    _validationTask.Wait();
                }
                catch (AggregateException)
                {
                    // ignored
                }
            }

            _cancellationTokenSource = new CancellationTokenSource();
            _validationTask = Task.Run(() => StartDelayedValidation(network, _cancellationTokenSource.Token), _cancellationTokenSource.Token);
            return _validationTask;
        }

        private ValidationResult Execute(IPipeNetwork networkToValidate, CancellationToken cancellationToken)
        {
            var result = new ValidationResult();
            // A network without components yields an empty result, and no rule runs.
            if (networkToValidate.Bauteile.Any())
            {
                using (MessageCollection.CreateLoggingBlock(GetType().Name))
                {
                    foreach (var networkValidationRule in EnabledRules)
                    {
                        // Checked before each rule, not during one, so a rule already running
                        // finishes before the OperationCanceledException is thrown.
                        cancellationToken.ThrowIfCancellationRequested();

                        var resultMessages = networkValidationRule.Execute(networkToValidate).ToList();

                        foreach (var resultMessage in resultMessages)
                        {
                            // Every message also goes into the message collection, in addition to
                            // the returned result.
                            MessageCollection.Add(resultMessage, true);
                        }
                        result.Messages.AddRange(resultMessages);
                    }
                }
            }
            return result;
        }

        private ValidationResult StartDelayedValidation(IPipeNetwork network, CancellationToken cancellationToken)
        {
            // 100 steps of 10 ms give about one second's delay, and cancellation is checked every
            // 10 ms. A quick new ExecuteAsync call therefore replaces a pending run before it
            // validates anything.
            for (int i = 0; i < 100; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                Thread.Sleep(10);
            }

            return Execute(network, _cancellationTokenSource.Token);
        }
    }
}
