/*
 * Marks the cold-water (PWC) consumers of a design result as relevant or not relevant for flushing,
 * after their IstSpülrelevant trait.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>PWC-Hygiene Spülrelevanz der Verbraucher</summary>
    internal class SpülrelevanzPwcAnalyseRegel : BauteilAnalyseRegel
    {
        /// <summary>
        /// The base rule receives the title and tooltip texts with the design result and the
        /// options getter; the rule holds no further state.
        /// </summary>
        public SpülrelevanzPwcAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.SpülrelevanzPwcAnalyseRegel_PWC_Hygiene_Spülrelevant, Resources.SpülrelevanzPwcAnalyseRegel_PWC_Hygiene_Spülrelevant_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>
        /// Runs per built-in part together with its section; a null result leaves the part out of
        /// every group.
        /// </summary>
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, EinbauteilMitTeilstrecke einbauteilMitTeilstrecke)
        {
            // Only consumers with drinking-water traits are judged; pipes and fittings get no group.
            if (!(einbauteilMitTeilstrecke.Einbauteil is IVerbraucher verbraucher) || !(verbraucher.Merkmale is VerbraucherMerkmale merkmale))
                return null;

            // Relevant consumers go to green with SortableValue 0 and the rest to red with 1, so
            // relevant ones are listed first.
            return merkmale.IstSpülrelevant
                ? new AnalyseGruppe(Resources.SpülrelevanzPwcAnalyseRegel_Spülrelevant) { SortableValue = 0, Color = Colors.Green }
                : new AnalyseGruppe(Resources.SpülrelevanzPwcAnalyseRegel_Nicht_Spülrelevant) { SortableValue = 1, Color = Colors.Red };
        }

        /// <summary>
        /// Filters by the part's section: only parts on PWC sections are judged. Parts on
        /// circulation or hot-water sections are left out even when they are flushing-relevant
        /// consumers.
        /// </summary>
        protected override bool ShowInResult(Teilstrecke teilstrecke)
        {
            return base.ShowInResult(teilstrecke) && teilstrecke.Medium == Medium.PWC;
        }
    }
}
