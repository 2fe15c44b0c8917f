/*
 * Concrete authority rule for riser valves. It gives the base class the valve to check on each
 * section, the riser fitting min and max authority from the balancing options, and the matching
 * success text.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Validierung der Einhaltung der Ventilautorität für Regulierventile an Strängen
    /// im ausgelegten Abgleich.
    /// </summary>
    public class StrangArmaturInAutoritätsBereichValidierungsRegel() : RegulierVentilInAutoritätsBereichValidierungsRegel()
    {
        /// <inheritdoc />
        protected override StatischesHeizungsRegulierVentil? TryGetVentil(Teilstrecke ventilTeilstrecke)
        {
            // SingleOrDefault throws if a section holds more than one Strangregulierventil. A
            // balancing valve is returned before any differential pressure controller on the same
            // section is considered.
            var strangArmatur = ventilTeilstrecke.Bauteile.OfType<Strangregulierventil>().SingleOrDefault();
            if (strangArmatur is not null)
            {
                return strangArmatur;
            }

            // This is reached only when the section has no Strangregulierventil. More than one
            // DifferenzdruckRegler on the section also throws.
            var differenzdruckRegler = ventilTeilstrecke.Bauteile.OfType<DifferenzdruckRegler>().SingleOrDefault();
            if (differenzdruckRegler is not null)
            {
                return differenzdruckRegler;
            }

            return null;
        }

        /// <inheritdoc />
        protected override Verhältnis GetMinVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions)
        {
            return berechnungsOptions.AbgleichOptions.StrangarmarturenVentilautoritätMin;
        }

        /// <inheritdoc />
        protected override Verhältnis GetMaxVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions)
        {
            return berechnungsOptions.AbgleichOptions.StrangarmarturenVentilautoritätMax;
        }

        /// <inheritdoc />
        protected override DitaText ErzeugeAlleVentileInAutoritätsBereichSuccessMessage(Verhältnis minAutorität, Verhältnis maxAutorität)
        {
            // The success text takes min before max, the reverse of the order used in the base
            // class warning, and shows both as whole percentages.
            return DitaTextFactory.StrangregulierVentileInAutoritaetsBereich_Success(minAutorität.InProzent.ToString("F0"), maxAutorität.InProzent.ToString("F0"));
        }
    }
}
