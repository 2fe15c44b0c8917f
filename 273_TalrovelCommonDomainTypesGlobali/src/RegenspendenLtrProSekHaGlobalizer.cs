/*
 * Globalizer for Regenspende values under the settings entry named after this class;
 * GetGlobalDisplayStringInLtrProSekHa uses its Global instance. The using directive lets the
 * constructors name Func and Action unqualified. All conversion happens in the base.
 */
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RegenspendenLtrProSekHaGlobalizer : Globalizer<Domaintypes.Geometrie.Regenspende>
    {
        private static RegenspendenLtrProSekHaGlobalizer _instance;

        public static RegenspendenLtrProSekHaGlobalizer Global => _instance ?? (_instance = new RegenspendenLtrProSekHaGlobalizer());

        public RegenspendenLtrProSekHaGlobalizer()
        {

        }

        public RegenspendenLtrProSekHaGlobalizer(Func<Domaintypes.Geometrie.Regenspende?> getValueFunc, Action<Domaintypes.Geometrie.Regenspende?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public RegenspendenLtrProSekHaGlobalizer(Func<Domaintypes.Geometrie.Regenspende> getValueFunc, Action<Domaintypes.Geometrie.Regenspende> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Copies the bound delegates to a new instance fixed to newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RegenspendenLtrProSekHaGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
