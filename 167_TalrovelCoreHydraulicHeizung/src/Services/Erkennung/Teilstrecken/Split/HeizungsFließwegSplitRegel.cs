/*
 * Heating specialisation of FluidFließwegSplitRegel. Its CreateTeilstrecke makes every Teilstrecke
 * created during splitting a HeizungsTeilstrecke. It keeps the base rule for starting a new chain,
 * with one exception: a Teilstrecke that holds both a FußbodenHeizung and a
 * FußbodenHeizungsVerteiler never yields a positive result.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.Split
{
    public class HeizungsFließwegSplitRegel : FluidFließwegSplitRegel
    {
        public override Teilstrecke CreateTeilstrecke(
            Einbauteil[] einbauteile, Medium medium,
            Anschluss eingangVonBauteilAnStartNode,
            Anschluss ausgangVonBauteilAnStartNode,
            Anschluss eingangVonBauteilAnEndNode,
            Anschluss ausgangVonBauteilAnEndNode,
            string idVonVorgängerTeilstrecke)
        {
            // All arguments, including the predecessor id, are forwarded unchanged; only the
            // concrete type differs from the base.
            return new HeizungsTeilstrecke(einbauteile, medium,
                                eingangVonBauteilAnStartNode,
                                ausgangVonBauteilAnStartNode,
                                eingangVonBauteilAnEndNode,
                                ausgangVonBauteilAnEndNode,
                                idVonVorgängerTeilstrecke);
        }

        protected override bool PrüfeObNeueKette(Teilstrecke teilstrecke, EinbauteilOrientierung einbauteilMitOrientierung, Einbauteil[] relevanteEinbauteile, System.Collections.Generic.IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung, StreckenOrientierungsTyp aktuellerKettenTyp, System.Collections.Generic.List<EinbauteilOrientierung> aktuelleListe)
        {
            // The base decision is always computed first with the same arguments. The override can
            // only turn true into false, never false into true.
            var result = base.PrüfeObNeueKette(teilstrecke, einbauteilMitOrientierung, relevanteEinbauteile, einbauteileOrientierung, aktuellerKettenTyp, aktuelleListe);

            // Fußbodenheizung und Fußbodenheizungsverteiler wollen in getrennten Teilstrecken sein. Damit ist das
            // Anbinden von Fußbodenheizungskreisen an Heizungsverteilern möglich, der HeizungsVerteiler ist aber trotzdem
            // direkt am Dem Stockwerk angebunden
            if (result && teilstrecke.Bauteile.OfType<FußbodenHeizung>().Any() &&
                teilstrecke.Bauteile.OfType<FußbodenHeizungsVerteiler>().Any())
            {
                // Overrides a true base result whenever both component kinds sit in this
                // Teilstrecke, regardless of the other arguments.
                result = false;
            }

            return result;
        }
    }
}
