/*
 * Globalizer for Volumen that backs GetGlobalValueInLtr. It is separate from VolumenM3Globalizer,
 * even though both take the same quantity type.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenLtrGlobalizer : Globalizer<Volumen>
    {
        private static VolumenLtrGlobalizer _instance;
        public static VolumenLtrGlobalizer Global => _instance ?? (_instance = new VolumenLtrGlobalizer());

        public VolumenLtrGlobalizer() : base()
        {
        }

        public VolumenLtrGlobalizer(Func<Volumen?> getValueFunc,
            Action<Volumen?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenLtrGlobalizer(Func<Volumen> getValueFunc,
            Action<Volumen> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Returns whatever OnClone returns for a new instance whose MeasurementSystem is
        /// newSystem. The current getter and setter delegates are not passed to that constructor.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenLtrGlobalizer() { MeasurementSystem = newSystem });
        }

    }
}
