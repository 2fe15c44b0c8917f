/*
 * Sums the water content of every Teilstrecke that has a pipe assigned and writes the total onto
 * the thermal generators of each distribution system. Every public query first drops Teilstrecken
 * without a pipe through the shared filter at the bottom, then projects a volume per item and adds
 * the volumes up. The three queries differ only in what they add: the stored content of the
 * Teilstrecke, the matching built-in parts, or the pipe content per metre times length.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Domaintypes.Geometrie;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
    using Talrovel.Core.Hydraulic.Heizung.Model;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class AnlagenVolumenBerechnungsRegel
    {
        public static void BerechneAnlagenVolumenstromFürAlleThermischenVerteilsysteme(IEnumerable<IThermischesVerteilsystem> thermischeVerteilsysteme)
        {
            foreach (IThermischesVerteilsystem thermischesVerteilsystem in thermischeVerteilsysteme)
            {
                Volumen anlagenInhalt = GetInhalt(thermischesVerteilsystem.AlleTeilstrecken);

                // OfType skips generators that do not implement IThermischerErzeuger; each
                // matching generator receives the same full system volume, not a share of it.
                foreach (IThermischerErzeuger thermischerErzeuger in thermischesVerteilsystem.ThermischeErzeuger.OfType<IThermischerErzeuger>())
                {
                    thermischerErzeuger.AnlagenVolumen = anlagenInhalt;
                }
            }
        }

        public static Volumen GetInhalt(IEnumerable<Teilstrecke> teilstrecken)
        {
            return GetDimensionierteTeilstrecken(teilstrecken).Select(ts => ts.Inhalt).Sum();
        }

        /// <summary>
        /// Parts are picked by the type of their HauptBauteil and may be narrowed further by the
        /// optional predicate; a null predicate keeps all of them.
        /// </summary>
        public static Volumen GetBauteilInhalt<TRohrnetzBauteil>(IEnumerable<Teilstrecke> teilstrecken, Predicate<Einbauteil> takeEinbauteil = null) where TRohrnetzBauteil : IRohrnetzBauteil
        {
            // Both casts require each IEinbauteilMitInhalt to also be an IRohrnetzBauteil and an
            // Einbauteil, or the cast throws; Distinct counts a part listed on several
            // Teilstrecken only once.
            return GetDimensionierteTeilstrecken(teilstrecken).SelectMany(ts => ts.Einbauteile.OfType<IEinbauteilMitInhalt>().Where(e => ((IRohrnetzBauteil)e).HauptBauteil is TRohrnetzBauteil)).Where(e => takeEinbauteil == null || takeEinbauteil((Einbauteil)e)).Distinct().Select(e => e.Inhalt).Sum();
        }

        public static Volumen GetRohrInhalt(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Example: 0.8 l/m over 12.5 m gives 10 l for that Teilstrecke, and the results of all
            // dimensioned Teilstrecken are added.
            return GetDimensionierteTeilstrecken(teilstrecken).Select(ts => Volumen.FromLtr(ts.Rohr.InhaltInLiterProMeter * ts.Länge.InMeter)).Sum();
        }

        private static IEnumerable<Teilstrecke> GetDimensionierteTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
        {
            return teilstrecken.Where(ts => ts.Rohr != null);
        }
    }
}
