using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Dachabläufe;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    /// <summary>
    /// What the pressure-drainage sizing (209) asks of a section: its internal pressure and the
    /// size steps allowed against the section before it in flow direction.
    /// </summary>
    public partial class DruckentwässerungsTeilstrecke
    {
        /// <summary>
        /// Der Innendruck am Ende der Teilstrecke (209's InnenDruckBerechnungsRegel); null bis er berechnet ist.
        /// </summary>
        public Druck? InnenDruck { get; set; }

        /// <summary>
        /// Stack and stack offset sections together form the stack.
        /// </summary>
        public bool IstFallleitungOderVerzug()
        {
            var typ = Merkmale.TeilstreckenTyp;
            return typ == TeilstreckenTyp.Abwasser.Fallleitung || typ == TeilstreckenTyp.Abwasser.Fallleitungsverzug;
        }

        /// <summary>
        /// True when this section and the other one both belong to the stack.
        /// </summary>
        public bool SindFallleitungOderVerzug(DruckentwässerungsTeilstrecke andereTeilstrecke)
        {
            return IstFallleitungOderVerzug() && andereTeilstrecke.IstFallleitungOderVerzug();
        }

        /// <summary>
        /// True where the flow enters the stack: this section is a stack and the one before it is not.
        /// </summary>
        public bool IstÜbergangVonNichtFallInFallleitung(DruckentwässerungsTeilstrecke vorherigeTeilstrecke)
        {
            return Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung && !vorherigeTeilstrecke.IstFallleitungOderVerzug();
        }

        /// <summary>
        /// Along the flow a pressure pipe keeps or reduces its size; it may grow where flows join
        /// (the section before is one of several flowing into this one), where the flow enters the
        /// stack, and, with reduction in single connections allowed, where a reduced connection pipe
        /// runs into the next pipe.
        /// </summary>
        public bool IstNennweitenVergrößerungErlaubt(DruckentwässerungsTeilstrecke vorherigeTeilstrecke, bool rohrverjüngungInEinzelanschluss)
        {
            if (AuslegungsFall.EingehendeTeilstrecken.Count() > 1 && AuslegungsFall.EingehendeTeilstrecken.Contains(vorherigeTeilstrecke))
                return true;
            if (IstÜbergangVonNichtFallInFallleitung(vorherigeTeilstrecke))
                return true;
            return rohrverjüngungInEinzelanschluss
                   && vorherigeTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung
                   && Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Einzelanschlussleitung;
        }

        /// <summary>
        /// True for a section no longer than a bevel (0.3 m, 124's MaxFasenVersatz) that holds a
        /// roof outlet with a horizontal spigot: such a section takes the outlet's own size.
        /// </summary>
        public bool IstKurzeTeilstreckeMitHorizontalemDachablauf()
        {
            var dachablauf = Bauteile.OfType<DachEntwässerungsObjekt>().FirstOrDefault();
            return dachablauf?.Produkt?.AbflussStutzenAusführung == AbflussStutzenAusführung.Waagerecht
                   && Länge <= EinbauteilOrientierungExtensions.MaxFasenVersatz;
        }

        /// <summary>
        /// A stack does not narrow in flow direction; elsewhere a pressure pipe may.
        /// </summary>
        public bool IstNennweitenVerkleinerungErlaubt(DruckentwässerungsTeilstrecke vorherigeTeilstrecke)
        {
            return !SindFallleitungOderVerzug(vorherigeTeilstrecke);
        }
    }
}
