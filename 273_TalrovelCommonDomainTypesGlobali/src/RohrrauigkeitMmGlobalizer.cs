/*
 * Adapts Globalizer<Rohrrauigkeit> to values reached through a caller getter and an optional
 * setter, for Rohrrauigkeit or its nullable form.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RohrrauigkeitMmGlobalizer : Globalizer<Rohrrauigkeit>
    {
        private static RohrrauigkeitMmGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static RohrrauigkeitMmGlobalizer Global => _instance ?? (_instance = new RohrrauigkeitMmGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public RohrrauigkeitMmGlobalizer()
            : base((Func<Rohrrauigkeit>)null)
        {
        }

        public RohrrauigkeitMmGlobalizer(Func<Rohrrauigkeit?> getValueFunc, Action<Rohrrauigkeit?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public RohrrauigkeitMmGlobalizer(Func<Rohrrauigkeit> getValueFunc, Action<Rohrrauigkeit> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RohrrauigkeitMmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
