/*
 * Models one section of a drainage network and picks its concrete class from the medium. The
 * factory sends pressure-drainage media to DruckentwässerungsTeilstrecke, the two vacuum media to
 * VakuumTeilstrecke, and every other medium to a plain free-surface section. Both subclasses chain
 * to this constructor, so every section built here carries AbwasserTeilstreckenMerkmale, and the
 * CheckMerkmaleType override rejects any other feature type. Two static kb values are kept here,
 * one for free-surface pipes and one for pressure pipes.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    /// <summary>
    /// Teilstrecke eines Entwässerungsnetzes (Freispiegelentwässerung); sie beginnt immer mit
    /// <see cref="AbwasserTeilstreckenMerkmale"/>.
    /// </summary>
    [Serializable]
    public class AbwasserTeilstrecke : FluidTeilstrecke
    {
        /// <summary>
        /// Passes a new AbwasserTeilstreckenMerkmale to the base, so each instance, subclasses
        /// included, gets its own drainage features whose slope and target fill start as null.
        /// </summary>
        public AbwasserTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke, new AbwasserTeilstreckenMerkmale())
        {
        }

        /// <summary>
        /// Die betriebliche Rauheit kb von Freispiegelleitungen nach DIN 1986-100: 1,0 mm.
        /// </summary>
        public static readonly Länge BetrieblicheFreispiegelRohrRauheit = Länge.FromMilliMeter(1.0);

        /// <summary>
        /// Die betriebliche Rauheit kb von Druckrohren (Druckleitung einer Hebeanlage): 0,25 mm.
        /// </summary>
        public static readonly Länge BetrieblicheRohrRauheitDruckrohr = Länge.FromMilliMeter(0.25);

        /// <summary>
        /// Legt je nach Medium eine Druckentwässerungs-, Vakuum- oder Freispiegel-Teilstrecke an.
        /// </summary>
        public static AbwasserTeilstrecke CreateAbwasserTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
        {
            // The media are tested in order and the first match wins; pressure drainage is tested
            // before vacuum.
            if (medium.IstDruckentwässerungsMedium())
                return new DruckentwässerungsTeilstrecke(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke);
            if (medium == Medium.Vakuum || medium == Medium.Vakuumwasser)
                return new VakuumTeilstrecke(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke);
            // Every medium that passes neither test falls through to a plain free-surface section.
            return new AbwasserTeilstrecke(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke);
        }

        protected override void CheckMerkmaleType(TeilstreckenMerkmale merkmale)
        {
            // The is test also accepts subclasses of AbwasserTeilstreckenMerkmale and is false for
            // null, so a null argument throws as well.
            if (!(merkmale is AbwasserTeilstreckenMerkmale))
                throw new ArgumentException($@"Der Typ der {nameof(TeilstreckenMerkmale)} passt nicht zur {nameof(AbwasserTeilstrecke)}.", nameof(merkmale));
        }
    }
}
