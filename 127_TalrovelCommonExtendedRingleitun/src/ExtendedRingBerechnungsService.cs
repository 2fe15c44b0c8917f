/*
 * Runs ring-line and network Hardy Cross calculations and retries each one with a growing
 * pressure-loss offset whenever it throws a HardyCrossException. Each public method passes
 * ExecuteRingleitungsService a delegate that takes the offset; that loop starts at 0 hPa, adds 0.1
 * hPa per failure and rethrows once the offset passes 20. For ring pipe lists, CreateRingPipeData
 * adds the offset to the first entry and also reports progress and checks for cancellation. Run
 * instead adds it to the network's last pipe through a temporary head-loss function. The progress
 * event and counter are instance state, reset whenever CreateRingPipeData runs.
 */
#region Using Directives

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Services;
using Talrovel.Common.HardyCross.Warnings;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

#endregion

namespace Talrovel.Common.ExtendedRingleitung
{
    public class ExtendedRingBerechnungsService
    {
        #region Fields

        private readonly ProgressManager _progressManager;
        private readonly HardyCrossCalculation _hardyCrossCalculation;
        private readonly RingBerechnungsService _ringBerechnungsService;
        /// <summary>
        /// Replaced on each CreateRingPipeData call; GetDruckverlust keeps publishing this same
        /// instance while the calculation evaluates the wrapped pipe.
        /// </summary>
        private ProgressEvent _progressEvent = new ProgressEvent();
        /// <summary>
        /// Counts pressure-loss evaluations of the offset pipe since the last reset, so progress
        /// and cancellation are checked only every 500th call.
        /// </summary>
        private int _counter;

        #endregion

        #region Constructors and Destructors

        public ExtendedRingBerechnungsService(ProgressManager progressManager)
        {
            _progressManager = progressManager;
            _hardyCrossCalculation = HardyCrossFactory.CreateCalculation(null);
            // The ring service is given the same Hardy Cross calculation instance that Run uses
            // directly.
            _ringBerechnungsService = new RingBerechnungsService(_hardyCrossCalculation);
        }

        #endregion

        #region Public Methods and Operators

        public Volumenstrom BerechneInduziertenRingVolumenstrom(
            Volumenstrom nachgeschalteterVolumenstrom,
            RingPipeData durchgangsRingPipeData,
            IEnumerable<RingPipeData> ringPipeDatas,
            string progressDescription)
        {
            // Each retry rebuilds the wrapped pipe list, so every attempt sees the current offset.
            return this.ExecuteRingleitungsService(
                (offset) =>
                    {
                        var offsetRingPipeDatas = this.CreateRingPipeData(ringPipeDatas, offset, progressDescription);
                        return
                            _ringBerechnungsService.BerechneInduziertenRingVolumenstrom(
                                nachgeschalteterVolumenstrom,
                                durchgangsRingPipeData,
                                offsetRingPipeDatas);
                    });
        }

        public RingleitungsBerechnungsErgebnis FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(
            RingPipeData durchgangsRingPipeData,
            IEnumerable<RingPipeData> ringPipeDatas,
            string progressDescription)
        {
            return this.ExecuteRingleitungsService(
                (offset) =>
                    {
                        var offsetRingPipeDatas = this.CreateRingPipeData(ringPipeDatas, offset, progressDescription);
                        return
                            _ringBerechnungsService.FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(
                                durchgangsRingPipeData,
                                offsetRingPipeDatas);
                    });
        }

        public RingleitungsBerechnungsErgebnis HatRingTurbulenteStrömung(
            Volumenstrom nachgeschalteterVolumenstrom,
            RingPipeData durchgangsRingPipeData,
            RingPipeData[] ringPipeDatas,
            string progressDescription)
        {
            return this.ExecuteRingleitungsService(
                (offset) =>
                    {
                        var offsetRingPipeDatas = this.CreateRingPipeData(ringPipeDatas, offset, progressDescription);
                        return
                            _ringBerechnungsService.HatRingTurbulenteStrömung(
                                nachgeschalteterVolumenstrom,
                                durchgangsRingPipeData,
                                offsetRingPipeDatas.ToArray());
                    });
        }

        public void Run(Network network, Action<HardyCrossWarning> onWarning)
        {
            double offset;
            var calculateHeadLossFunc = network.CalculateHeadLossFunc;
            // With no pipes this is null, so only a key whose Id is null would get the offset.
            var lastSection = network.Pipes.LastOrDefault()?.Id;

            try
            {
                offset = 0;

                // Wraps the network's own head-loss function so that only the section captured in
                // lastSection gets the extra offset. The lambda reads the captured variable, so
                // each retry sees the value set just before the run.
                network.CalculateHeadLossFunc = pv
                    =>
                    {
                        var result = calculateHeadLossFunc(pv);
                        
                        // Every other section gets FromHPa(0) added, so its value stays as
                        // computed.
                        result = result
                           .ToDictionary(
                               r => r.Key,
                               r => r.Value + DruckVerlust.FromHPa(r.Key.Id == lastSection ? offset : 0));
                        return result;
                    };

                // The delegate returns true only because the generic retry helper needs a result;
                // Run discards it.
                this.ExecuteRingleitungsService(os =>
                    {
                        // Sets the captured offset before the run, so the wrapper above reads this
                        // attempt's value.
                        offset = os;
                        _hardyCrossCalculation.Run(network, onWarning);
                        return true;
                    });
            }
            finally
            {
                // Restores the original function even when the retry gives up or another exception
                // escapes.
                network.CalculateHeadLossFunc = calculateHeadLossFunc;
            }
        }

        #endregion

        #region Methods

        private List<RingPipeData> CreateRingPipeData(
            IEnumerable<RingPipeData> ringPipeDatas,
            double offset,
            string progressDescription)
        {
            _counter = 0;
            _progressEvent = new ProgressEvent(progressDescription);
            var pd = new List<RingPipeData>();
            // Avoids enumerating the input twice when it already is an array.
            var ringPipeDataArray = (ringPipeDatas as RingPipeData[] ?? ringPipeDatas.ToArray());
            _progressEvent.ProgressMaximum = ringPipeDataArray.Length;

            foreach (var rpd in ringPipeDataArray)
            {
                // The value rises once per entry before publishing, so the last publish reaches
                // ProgressMaximum.
                _progressEvent.ProgressValue++;
                _progressManager.PublishProgress(_progressEvent);
                if (_progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }

                var myRpd = rpd;
                // Only entries equal to the first one are wrapped; for three distinct entries,
                // index 0 gets the offset and indexes 1 and 2 are added unchanged.
                if (rpd == ringPipeDataArray.First())
                {
                    // The wrapper keeps the original turbulence check and changes only the
                    // pressure loss.
                    myRpd = new RingPipeData(v =>
                        {
                            return this.GetDruckverlust(v, rpd, offset);
                        }, v => rpd.GetIstTurbulent(v));
                }

                pd.Add(myRpd);
            }

            return pd;
        }

        private DruckVerlust GetDruckverlust(Volumenstrom volumenstrom, RingPipeData rpd, double offset)
        {
            _counter++;
            // With calls 500, 1000, 1500 and so on, progress is published and cancellation can
            // stop a long root search.
            if (_counter % 500 == 0)
            {
                _progressManager.PublishProgress(_progressEvent);
                if (_progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }
            }

            // An offset of 0.3 adds 0.3 hPa to the original pipe's loss at this flow.
            return rpd.GetDruckverlust(volumenstrom) + DruckVerlust.FromHPa(offset);
        }

        private T ExecuteRingleitungsService<T>(Func<double, T> func)
        {
            bool exceptionCatched;

            double offset = 0;
            // When the switch is off there is a single attempt at 0 hPa and any exception
            // propagates unchanged.
            if (!SolveRootNotFoundProblem)
            {
                return func(offset);
            }

            T result = default(T);

            do
            {
                // The flag ends the loop on success; only a caught HardyCrossException with the
                // offset still within 20 clears it for another attempt.
                exceptionCatched = true;
                try
                {
                    result = func(offset);
                }
                catch (HardyCrossException)
                {
                    // The 0.1 steps accumulate in floating point, so the limit is passed after
                    // roughly 200 failed attempts; exceptions of other types are not caught here.
                    offset = offset + 0.1;
                    if (offset > 20)
                    {
                        throw;
                    }

                    exceptionCatched = false;
                }
            }
            while (!exceptionCatched);

            // Traces only when at least one retry raised the offset.
            Trace.WriteLineIf(
                offset > 0,
                $"In einer Ringleitung wurde ein Druckverlust um {offset:0.0} hPa angehoben um eine Nullstellen Exception zu vermeiden");

            return result;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Static, so it switches retrying for every instance at once; it defaults to true.
        /// </summary>
        public static bool SolveRootNotFoundProblem { get; set; } = true;

        #endregion
    }
}
