using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Finds the slope of a gravity section. A slope set on the section wins, then the option for
    /// its medium and section type, then the minimum slope of the standard.
    /// </summary>
    public class TeilstreckenGefälleOptionErmittlungsRegel
    {
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;

        public TeilstreckenGefälleOptionErmittlungsRegel(AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
        }

        /// <summary>
        /// Only typed gravity sections have a slope; pressure, vacuum and vent sections have none.
        /// </summary>
        public static bool CanHaveGefälle(Teilstrecke teilstrecke)
        {
            return teilstrecke is AbwasserTeilstrecke and not DruckentwässerungsTeilstrecke and not VakuumTeilstrecke
                   && teilstrecke.Medium != Medium.Vakuumwasser && teilstrecke.Medium != Medium.Luft
                   && teilstrecke.Merkmale.TeilstreckenTyp?.IsAbwasser() == true;
        }

        /// <summary>
        /// The slope of a section is the user's to set when the section can have one and the slopes are not taken from the
        /// drawing.
        /// </summary>
        public bool CanEditGefälle(Teilstrecke teilstrecke)
        {
            return CanHaveGefälle(teilstrecke) && _abwasserTeilstreckenOptions?.GefälleAusZeichnung != true;
        }

        /// <summary>
        /// Throws when no slope can be found; call <see cref="CanHaveGefälle"/> first.
        /// </summary>
        public Verhältnis GetGefälle(AbwasserTeilstrecke teilstrecke, IRohr? rohrToSelect = null)
        {
            return TryGetGefälle(teilstrecke)!.Value;
        }

        public Verhältnis? TryGetGefälle(AbwasserTeilstrecke teilstrecke)
        {
            if (((AbwasserTeilstreckenMerkmale)teilstrecke.Merkmale).Gefälle is { } festgelegtesGefälle)
            {
                return festgelegtesGefälle;
            }

            var teilstreckenTyp = (TeilstreckenTyp.Abwasser)teilstrecke.Merkmale.TeilstreckenTyp!.Value;
            var belüftet = teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet;

            // Of several options for the medium and type, the one with the same ventilation wins.
            var optionen = (_abwasserTeilstreckenOptions?.AbwasserTeilstreckeOptionen ?? new AbwasserTeilstreckeOptionen[0])
                .Where(o => o.TeilstreckenTyp.Medium == teilstrecke.Medium && o.TeilstreckenTyp.TeilstreckenTyp == AbwasserTeilstreckenOptionsExtensions.ZuStrömungsTyp(teilstreckenTyp, teilstrecke.Medium))
                .ToArray();
            var option = optionen.Length == 1 ? optionen[0] : optionen.FirstOrDefault(o => o.TeilstreckenTyp.IsBelüftet == belüftet);
            if (option != null)
            {
                return option.Gefälle;
            }

            var gefälleNachDin = DinBerechnungen.GetMindestgefälleNachDin(teilstreckenTyp, belüftet, teilstrecke.Medium);
            return gefälleNachDin == Verhältnis.Zero ? null : gefälleNachDin;
        }
    }
}
