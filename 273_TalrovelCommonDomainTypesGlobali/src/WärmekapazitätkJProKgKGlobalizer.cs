/*
 * Globalizer for SpezifischeWärmekapazität values, with its own lazily created Global instance.
 * Its class name does not follow the quantity type's name, so look it up by class name.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmekapazitätkJProKgKGlobalizer : Globalizer<SpezifischeWärmekapazität>
    {
        private static WärmekapazitätkJProKgKGlobalizer _instance;
        /// <summary>
        /// The first read stores a new instance in _instance and later reads return it, so its
        /// MeasurementSystem and other state are shared.
        /// </summary>
        public static WärmekapazitätkJProKgKGlobalizer Global => _instance ?? (_instance = new WärmekapazitätkJProKgKGlobalizer());

        public WärmekapazitätkJProKgKGlobalizer() : base()
        {
        }

        public WärmekapazitätkJProKgKGlobalizer(Func<SpezifischeWärmekapazität?> getValueFunc,
            Action<SpezifischeWärmekapazität?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public WärmekapazitätkJProKgKGlobalizer(Func<SpezifischeWärmekapazität> getValueFunc,
            Action<SpezifischeWärmekapazität> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            // Returns OnClone's result for a new instance set up only with newSystem.
            return OnClone(new WärmekapazitätkJProKgKGlobalizer() { MeasurementSystem = newSystem });
        }

    }
}
