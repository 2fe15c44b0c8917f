/*
 * Wraps another chain of sections and adds stack-pipe logic on top of it. It filters the wrapped
 * chain's sections by type and narrows each chosen section's pipes to the nominal diameters that
 * all of them share. It also walks the sections in order to derive a ventilation type.
 * TryBestimmeGemeinsameNennweiten writes its results into VerfügbareFallLeitungsRohre, whose
 * entries the code here only overwrites and never removes. TryBestimmeBelüftungsTyp resets
 * BelüftungsTyp on each call and reports problems by returning an exception object instead of
 * throwing it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    internal class FallleitungsKette : TeilstreckenTypKette
    {
        /// <summary>
        /// Teilstrecken and ToString delegate to this chain, so the filtered views below re-read
        /// its current sections on every enumeration.
        /// </summary>
        private readonly TeilstreckenTypKette _kette;
        public readonly IDictionary<Teilstrecke, IRohr[]> VerfügbareFallLeitungsRohre = new Dictionary<Teilstrecke, IRohr[]>();

        public FallleitungsBelüftungsTyp BelüftungsTyp { get; private set; } = FallleitungsBelüftungsTyp.Hauptlüftung;

        public FallleitungsKette(TeilstreckenTypKette kette)
        {
            _kette = kette;
        }

        public override string ToString()
        {
            return _kette.ToString();
        }

        public override IEnumerable<AbwasserTeilstrecke> Teilstrecken => _kette.Teilstrecken;

        public IEnumerable<AbwasserTeilstrecke> FallleitungsTeilstrecken =>
            _kette.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);

        public IEnumerable<AbwasserTeilstrecke> FallleitungsverzugsTeilstrecken =>
            _kette.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug);


        public IMessage TryBestimmeGemeinsameNennweiten(
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, bool verzügeHabenGleicheNennweite)
        {
            // When true, offset sections join the stack sections and must share a diameter with
            // them; otherwise offsets keep their own pipe choices and get no entry in the
            // dictionary.
            var teilstreckenToAdjust =
                verzügeHabenGleicheNennweite
                    ? FallleitungsTeilstrecken.Concat(FallleitungsverzugsTeilstrecken).ToArray()
                    : FallleitungsTeilstrecken.ToArray();
            return TryBestimmeGemeinsameNennweiten(verfügbareRohre, teilstreckenToAdjust,
                VerfügbareFallLeitungsRohre);
        }

        private static IMessage TryBestimmeGemeinsameNennweiten(
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, AbwasserTeilstrecke[] teilstreckenToAdjust,
            IDictionary<Teilstrecke, IRohr[]> verfügbareFallLeitungsRohre)
        {
            // Every section in teilstreckenToAdjust needs a key in verfügbareRohre, or the indexer
            // throws KeyNotFoundException.
            foreach (var ts in teilstreckenToAdjust)
            {
                verfügbareFallLeitungsRohre[ts] = verfügbareRohre[ts];
            }

            // First() throws InvalidOperationException when teilstreckenToAdjust is empty. Example
            // of the intersection: DN100 and DN125 on one section, DN100 and DN150 on another,
            // leaves {100}.
            var gemeinsameNennweiten =
                verfügbareRohre[teilstreckenToAdjust.First()].Select(r => r.Nennweite);

            foreach (var ts in teilstreckenToAdjust.Skip(1))
            {
                gemeinsameNennweiten =
                    gemeinsameNennweiten.Intersect(verfügbareRohre[ts].Select(r => r.Nennweite));
            }

            // Materialised once, so the lazy Intersect chain is not re-evaluated for each Contains
            // and Any call below.
            var gemeinsam = new HashSet<int>(gemeinsameNennweiten);

            foreach (var ts in teilstreckenToAdjust)
            {
                // With no common diameter, each section keeps its full list, so later sizing still
                // has candidates; the warning returned below reports the conflict.
                if (!gemeinsam.Any())
                {
                    verfügbareFallLeitungsRohre[ts] = verfügbareRohre[ts];
                }
                else
                {
                    verfügbareFallLeitungsRohre[ts] =
                        verfügbareRohre[ts].Where(r => gemeinsam.Contains(r.Nennweite)).ToArray();
                }
            }

            if (!gemeinsam.Any())
            {
                var tsWithFestgelegteNennweiten =
                    teilstreckenToAdjust.Where(ts => ts.Merkmale.FestgelegteNennweite != null)
                        .ToArray();
                var festgelegteNennweiten = tsWithFestgelegteNennweiten
                    .Select(ts => ts.Merkmale.FestgelegteNennweite)
                    .Distinct().ToArray();
                // Two or more distinct fixed diameters explain the conflict, so the warning lists
                // them, for example "DN100, DN125". The joined text names every section that has a
                // fixed diameter, so repeats appear.
                if (festgelegteNennweiten.Length >= 2)
                {
                    return MessageFactory.CreateMessage(new InvalidTeilstreckenException(tsWithFestgelegteNennweiten,
                        DitaTextFactory.AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(
                            string.Join(", ", tsWithFestgelegteNennweiten.Select(ts =>
                                "DN" + ts.Merkmale.FestgelegteNennweite)))), MessageLevel.Warning);
                }

                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(teilstreckenToAdjust,
                        DitaTextFactory.KeinGemeinsamesFallLeitungsRohr()), MessageLevel.Warning);
            }

            // null signals that at least one common diameter was found.
            return null;
        }

        public InvalidTeilstreckenException TryBestimmeBelüftungsTyp()
        {
            // Reset so that a repeated call does not keep the Nebenlüftung result of an earlier
            // run.
            BelüftungsTyp = FallleitungsBelüftungsTyp.Hauptlüftung;
            var teilstrecken = Teilstrecken.ToArray();
            // Throws InvalidOperationException if the wrapped chain has no sections.
            var ersteTeilstrecke = teilstrecken.First();

            foreach (var ts in teilstrecken)
            {
                // The first unventilated section ends the walk as Unbelüftet. It is reported as an
                // error only if some section in the chain carries a ventilatable wastewater
                // medium.
                if (!ts.AuslegungsFall.GetAbwasserDaten().IstBelüftet)
                {
                    BelüftungsTyp = FallleitungsBelüftungsTyp.Unbelüftet;
                    return teilstrecken.Any(t => t.Medium.IstBelüftbaresAbwasserMedium()) ?
                        new InvalidTeilstreckenException(ts, DitaTextFactory.UnbeluefteteFallleitung()) : null;
                }

                // Types of the incoming sections that carry air, used for both the start check and
                // the side-vent check.
                var eingehendeTsTypen = ts.AuslegungsFall.EingehendeTeilstrecken.Where(t => t.Medium == Medium.Luft).Select(t => t.Merkmale.TeilstreckenTyp).ToArray();

                // Only the first section is checked. A stack section there must be fed by a
                // Hauptlüftung, unless it or one of its incoming sections holds a connection part,
                // or an incoming section is itself fed by a stack, offset or collecting section
                // two levels up.
                if (ts == ersteTeilstrecke)
                {
                    var anschlussTs =
                        ts.AuslegungsFall.EingehendeTeilstrecken.Any(t =>
                            t.Bauteile.OfType<AnschlussteilAw>().Any()) ||
                        ts.Bauteile.OfType<AnschlussteilAw>().Any();

                    var anschlussBauteile = ts.AuslegungsFall.EingehendeTeilstrecken
                        .SelectMany(t => t.AuslegungsFall.EingehendeTeilstrecken
                            .Where(z => z.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung || z.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug || z.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung));

                    if (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)
                    {
                        if (eingehendeTsTypen.All(t => t != TeilstreckenTyp.Abwasser.Hauptlüftung) && !anschlussTs && !anschlussBauteile.Any())
                        {
                            return new InvalidTeilstreckenException(ts,
                                DitaTextFactory.FallleitungMussMitHauptLueftungAnfangen());
                        }
                    }
                }

                // Any side-vent inflow on any section sets Nebenlüftung. The loop continues, so a
                // later unventilated section still overrides it through the early return above.
                if (eingehendeTsTypen.Any(t => t == TeilstreckenTyp.Abwasser.DirekteNebenlüftung || t == TeilstreckenTyp.Abwasser.IndirekteNebenlüftung))
                {
                    BelüftungsTyp = FallleitungsBelüftungsTyp.Nebenlüftung;
                }
            }

            return null;
        }
    }
}
