/*
 * Supplies the built-in list of allowed connection-form pairs and a service variant that uses only
 * this list instead of a file.
 */
using System.Collections.Generic;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services
{
    public class DefaultAnschlussKompatibilitätsService : AnschlussKompatibilitätsService
    {
        /// <summary>
        /// The empty path is never read, because the overridden AnschlussformKombinationen does not
        /// call Load.
        /// </summary>
        public DefaultAnschlussKompatibilitätsService()
            : base(string.Empty)
        {
        }

        public override IEnumerable<AnschlussformKombination> AnschlussformKombinationen
        {
            get { return DefaultAnschlussFormKombinationen; }
        }
        
        /// <summary>
        /// Pairs are ordered, so mixed pairs appear in both directions. The base class also reads
        /// this list directly whenever two connection types are equal. SphaeroPress with itself and
        /// Flatmuff with itself are absent here and are allowed only through the base class's extra
        /// lists.
        /// </summary>
        public static readonly List<AnschlussformKombination> DefaultAnschlussFormKombinationen =
            new List<AnschlussformKombination>
                {
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Sphaero, Anschluss2 = AnschlussFormKennung.Sphaero},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Flatmuff, Anschluss2 = AnschlussFormKennung.SphaeroPress},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.SphaeroPress, Anschluss2 = AnschlussFormKennung.Flatmuff},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.NippelE, Anschluss2 = AnschlussFormKennung.NippelE},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Standard, Anschluss2 = AnschlussFormKennung.Standard},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Flachdichtend, Anschluss2 = AnschlussFormKennung.NippelE},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.NippelE, Anschluss2 = AnschlussFormKennung.Flachdichtend},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Flachdichtend, Anschluss2 = AnschlussFormKennung.Standard},
                    new AnschlussformKombination {Anschluss1 = AnschlussFormKennung.Standard, Anschluss2 = AnschlussFormKennung.Flachdichtend},
                };
    }
}
