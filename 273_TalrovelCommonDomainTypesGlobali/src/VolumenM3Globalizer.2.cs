/*
 * Globalizer for Volumen behind GetGlobalValueInM3. It mirrors VolumenLtrGlobalizer; only the
 * class, and so the Global singleton used, tells them apart.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenM3Globalizer : Globalizer<Volumen>
    {
        private static VolumenM3Globalizer _instance;
        /// <summary>
        /// The first read creates the instance. Every later read, including each GetGlobalValueInM3
        /// call, gets that same object.
        /// </summary>
        public static VolumenM3Globalizer Global => _instance ?? (_instance = new VolumenM3Globalizer());

        public VolumenM3Globalizer() : base()
        {
        }

        public VolumenM3Globalizer(Func<Volumen?> getValueFunc,
            Action<Volumen?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenM3Globalizer(Func<Volumen> getValueFunc,
            Action<Volumen> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenM3Globalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
