/*
 * Builds one instance of each connection variant, wires their fallback lists and maps each
 * AnbindeTyp to its variant. Repeated lookups return the same shared objects.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVariantenProvider
    {
        private readonly Dictionary<AnbindeTyp, AnbindeVariante> _anbindeVarianteDict; 

        public AnbindeVariantenProvider()
        {
            var anbindeVarianteEinzelzuleitung = new AnbindeVarianteEinzelzuleitung();

            // The same Einzelzuleitung instance is the last entry of every fallback list and the
            // Einzelzuleitung entry of the map; it gets no fallback list itself.
            var anbindeVarianteTStückDurchgang = new AnbindeVarianteTStückDurchgang { FallbackStrategies = new AnbindeVariante[] { anbindeVarianteEinzelzuleitung }, };

            var anbindeVarianteTStückAbgang = new AnbindeVarianteTStückAbgang { FallbackStrategies = new AnbindeVariante[] { anbindeVarianteEinzelzuleitung }, };

            var anbindeVarianteDoppelDose = new AnbindeVarianteDoppelDose { FallbackStrategies = new AnbindeVariante[] { anbindeVarianteTStückAbgang, anbindeVarianteEinzelzuleitung }, };

            // The thermal separator lists AnbindeVarianteDoppelDose, AnbindeVarianteTStückAbgang
            // and AnbindeVarianteEinzelzuleitung as fallbacks, in that order.
            var anbindeVarianteThermoTrenner = new AnbindeVarianteThermoTrenner { FallbackStrategies = new AnbindeVariante[] { anbindeVarianteDoppelDose, anbindeVarianteTStückAbgang, anbindeVarianteEinzelzuleitung }, };

            _anbindeVarianteDict = new Dictionary<AnbindeTyp, AnbindeVariante>
            {
                {AnbindeTyp.Einzelzuleitung, anbindeVarianteEinzelzuleitung},
                {AnbindeTyp.Durchgang, anbindeVarianteTStückDurchgang},
                {AnbindeTyp.Abgang, anbindeVarianteTStückAbgang},
                {AnbindeTyp.Doppelwandscheibe, anbindeVarianteDoppelDose},
                {AnbindeTyp.Ttmb, anbindeVarianteThermoTrenner},
            };
        }

        public AnbindeVariante GetAnbindeVariante(AnbindeTyp anbindeTyp)
        {
            // The dictionary indexer throws KeyNotFoundException for an AnbindeTyp not among the
            // five entries.
            return _anbindeVarianteDict[anbindeTyp];
        }
    }
}
