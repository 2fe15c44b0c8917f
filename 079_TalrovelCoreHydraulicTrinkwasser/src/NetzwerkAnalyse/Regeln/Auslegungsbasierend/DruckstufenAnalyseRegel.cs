/*
 * Groups each pipe section under the pressure stage that contains it in the drinking-water design
 * result, and names the group after that stage's number. Execute stores the cast design result
 * before the base rule runs.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    class DruckstufenAnalyseRegel : TeilstreckenAnalyseRegel
    {
        private ITrinkwasserAuslegungsErgebnis _auslegungsErgebnis;

        public DruckstufenAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : base(Resources.DruckstufenAnalyseRegel_Druckstufen, Resources.DruckstufenAnalyseRegel_Druckstufen_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // The cast throws InvalidCastException if the design result is not a drinking-water
            // one. The field is set here, before base.Execute, because TryGetGruppe reads it.
            _auslegungsErgebnis = (ITrinkwasserAuslegungsErgebnis)AuslegungsErgebnis;
            return base.Execute();
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // First returns the earliest stage that lists this section and throws
            // InvalidOperationException if no stage does.
            var druckstufe = _auslegungsErgebnis.Druckstufen.First(d => d.Teilstrecken.Contains(teilstrecke));
            // For stage number 3, the name is the resource prefix followed directly by "3", with
            // no separator.
            return new AnalyseGruppe(Resources.DruckstufenAnalyseRegel_Druckstufe + druckstufe.Nummer.ToString());
        }
    }
}
