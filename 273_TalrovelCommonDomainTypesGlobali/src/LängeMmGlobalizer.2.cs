/*
 * Adapts Globalizer<Länge> to values reached through a caller getter and an optional setter, for
 * Länge or Länge?.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LängeMmGlobalizer : Globalizer<Länge>
    {
        private static LängeMmGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance.
        /// </summary>
        public static LängeMmGlobalizer Global => _instance ?? (_instance = new LängeMmGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both.
        /// </summary>
        public LängeMmGlobalizer()
            : base((Func<Länge>)null)
        {
        }

        public LängeMmGlobalizer(Func<Länge?> getValueFunc, Action<Länge?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public LängeMmGlobalizer(Func<Länge> getValueFunc, Action<Länge> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LängeMmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
