/*
 * Adapts Globalizer<Länge> to values reached through a caller getter and an optional setter, for
 * Länge or Länge?.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LängeCmGlobalizer : Globalizer<Länge>
    {
        private static LängeCmGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance.
        /// </summary>
        public static LängeCmGlobalizer Global => _instance ?? (_instance = new LängeCmGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both.
        /// </summary>
        public LängeCmGlobalizer()
            : base((Func<Länge>)null)
        {
        }

        public LängeCmGlobalizer(Func<Länge?> getValueFunc, Action<Länge?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public LängeCmGlobalizer(Func<Länge> getValueFunc, Action<Länge> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LängeCmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
