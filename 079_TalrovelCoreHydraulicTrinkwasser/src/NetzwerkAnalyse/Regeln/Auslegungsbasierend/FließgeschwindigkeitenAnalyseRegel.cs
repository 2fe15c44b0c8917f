/*
 * Assigns each pipe section a group from the mean flow velocity of its design case. TryGetGruppe
 * skips sections of zero length. It reads the velocity from the section's drinking-water design
 * data, and FließgeschwindigkeitGrouping maps that velocity to a group id and colour.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    using System;
    using System.Windows.Media;

    using Common.Services.Contracts.Analyse;

    using Core.Hydraulic.Contracts.Optionen.Immutable;
    using Core.Hydraulic.Model;
    using Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
    using Core.Hydraulic.Teilstrecken;
    using Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
    using Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Grouping;

    internal class FließgeschwindigkeitenAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public FließgeschwindigkeitenAnalyseRegel(
            IAuslegungsErgebnis auslegungsErgebnis,
            Func<IImmutableOptions> optionsGetter)
            : base(
                Properties.Resources.FließgeschwindigkeitenAnalyseRegel_Fließgeschwindigkeiten,
                Properties.Resources.FließgeschwindigkeitenAnalyseRegel_Fließgeschwindigkeiten_ToolTip,
                auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // A zero-length section gets no group at all, so null is returned before its design
            // data is read.
            if (teilstrecke.Länge == Common.Domaintypes.Geometrie.Länge.Zero)
            {
                return null;
            }

            var geschwindigkeit = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().MittlereFließGeschwindigkeit;
            var gruppenName = FließgeschwindigkeitGrouping.GetGroupIdAndColor(geschwindigkeit);

            // If the grouping finds a match, the group carries the returned id, the colour and the
            // velocity in metres per second as its sort value. If it returns null, the velocity's
            // text becomes the group id, and no colour or sort value is set.
            return gruppenName != null
                ? new AnalyseGruppe(gruppenName.Item1)
                {
                    SortableValue = geschwindigkeit.InMeterProSec,
                    Color = gruppenName.Item2,
                }
                : new AnalyseGruppe(geschwindigkeit.ToString());
        }
    }
}
