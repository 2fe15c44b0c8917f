/*
 * Builds an overflow check result for each connection channel reached by rain or mixed water flow
 * paths. Flow paths are filtered by medium and grouped by the connection channel on their last
 * segment. Drainage areas are then looked up for each channel's entry segment. For each channel,
 * the largest rain event volume is reduced by retention space, manhole volume and storage pipe
 * volume. The remainder is spread over the harmlessly floodable open areas, stored on the channel,
 * and copied into the matching open area results of the design result.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis
{
    internal class ÜberflutungsnachweisBerechnungsService
    {
        private readonly IAbwasserAuslegungsErgebnis _auslegungsErgebnis;
        private readonly AbwasserDimensioningOptions _dimensioningOptions;
        private readonly SollFüllungsGradOptionErmittlungsRegel _sollFüllungsGradOptionErmittlungsRegel;
        private readonly TeilstreckenEntwässerungsflächenService _teilstreckenEntwässerungsflächenService;
        private readonly TeilstreckenGefälleOptionErmittlungsRegel _teilstreckenGefälleOptionErmittlungsRegel;

        #region Constructor

        public ÜberflutungsnachweisBerechnungsService(IAbwasserAuslegungsErgebnis auslegungsErgebnis
            , AbwasserDimensioningOptions dimensioningOptions
            , TeilstreckenEntwässerungsflächenService teilstreckenEntwässerungsflächenService)
        {
            _auslegungsErgebnis = auslegungsErgebnis;
            _dimensioningOptions = dimensioningOptions;
            // Both rules are built from the same segment options, so gradient lookup and target
            // fill level agree on one configuration.
            _teilstreckenGefälleOptionErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(_dimensioningOptions.AbwasserTeilstreckenOptionen);
            _sollFüllungsGradOptionErmittlungsRegel = new SollFüllungsGradOptionErmittlungsRegel(_dimensioningOptions.AbwasserTeilstreckenOptionen);
            _teilstreckenEntwässerungsflächenService = teilstreckenEntwässerungsflächenService;
        }

        #endregion Constructor

        /// <summary>
        /// Each channel's result is rebuilt from scratch on every call and replaces the one
        /// assigned before, so calling this again with changed flow paths is allowed.
        /// </summary>
        public void UpdateÜberflutungsnachweisErgebnisse(IEnumerable<IAbwasserFließweg> medienÜbergreifendeFließwege)
        {
            // Materialises the sequence once so a lazy query is not enumerated again by the
            // filtering step.
            var medienÜbergreifendeFließwegeArray = medienÜbergreifendeFließwege as IAbwasserFließweg[] ?? medienÜbergreifendeFließwege.ToArray();
            var regenwasserFließwege = GetRegenwasserFließwege(medienÜbergreifendeFließwegeArray);
            var anbindungsKanalInfos = GetAnbindungsKanalInfos(regenwasserFließwege);
            // The dictionary is keyed by segment, and the entry segment of each channel is used as
            // the key for its lookup below.
            var netzeingangÜberflächenobjektDictionary = _teilstreckenEntwässerungsflächenService.BerechneEntwässerungflächen(regenwasserFließwege);
            var regenspendenInfos = _dimensioningOptions.RegenwasserOptionen.RegenspendenInfos;

            foreach (var anbindungsKanalInfo in anbindungsKanalInfos)
            {
                var netzeingangTeilstrecke = anbindungsKanalInfo.KanalTeilstrecke;
                var anbindungsKanal = anbindungsKanalInfo.AnbindungsKanal;

                // An entry segment with no drainage areas gets an empty list, which makes the flow
                // area, the rain volume inputs and the floodable area sums zero rather than
                // failing.
                var entwässerungsflächen = netzeingangÜberflächenobjektDictionary.TryGetValue(netzeingangTeilstrecke, out var dictEtwls)
                    ? dictEtwls.ToList()
                    : new List<Entwässerungsfläche>();

                // Only open areas flagged as harmlessly floodable can take the remaining volume;
                // other drainage areas still count towards the flow area.
                var freiflächen = entwässerungsflächen.OfType<Freifläche>()
                    .Where(f => f.IstSchadlosÜberflutbar)
                    .ToArray();

                // Retention spaces and manholes are collected from every segment on the flow paths
                // grouped under this channel, not only from the entry segment.
                var stauräume = anbindungsKanalInfo.TeilstreckenAnKanal.SelectMany<AbwasserTeilstrecke, Regenrückhalteraum>(t => t.Bauteile.OfType<Regenrückhalteraum>());
                var schächte = anbindungsKanalInfo.TeilstreckenAnKanal.SelectMany<AbwasserTeilstrecke, ISchacht>(t => t.Bauteile.OfType<ISchacht>());

                var rohr = netzeingangTeilstrecke.Rohr;

                Verhältnis gefälle;

                // A segment that cannot carry a gradient, or one whose gradient is not set, falls
                // back to zero before the flow capacity is computed.
                if (TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(netzeingangTeilstrecke))
                {
                    gefälle = _teilstreckenGefälleOptionErmittlungsRegel.TryGetGefälle(netzeingangTeilstrecke)
                              ?? Verhältnis.Zero;
                }
                else
                {
                    gefälle = Verhältnis.Zero;
                }

                var stauraumLeitungen = anbindungsKanalInfo.TeilstreckenAnKanal.Where(t => t.Merkmale.IstStauraumLeitung == true);

                var fließfläche = entwässerungsflächen.Sum(e => e.Fläche ?? Talrovel.Common.Domaintypes.Geometrie.Fläche.Zero);

                // The pipe's flow capacity is derived from the entry segment's inner diameter and
                // gradient, with Verhältnis.Eins as the second argument, and then feeds the rain
                // event calculation together with the flow area.
                var volumenstrom = MaxSchmutzwasserabflussCalculator
                    .BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(rohr.Innendurchmesser, Verhältnis.Eins, gefälle);

                var regenereignisse = ÜberflutungsnachweisCalculator.GetRegerereignisse(regenspendenInfos, fließfläche, volumenstrom);
                // Without any rain events the rain volume is zero, because Max would throw on an
                // empty sequence.
                var regenwassermenge = regenereignisse.Any() ? regenereignisse.Max(r => r.Regenwassermenge) : Volumen.Zero;
                var rückhalteraumMenge = stauräume.Sum(r => r.Merkmale.Regenrückhalteraum ?? Volumen.Zero);

                var schachtItems = schächte.Select(e => new SchachtItem((e as IRohrnetzBauteil).HauptBauteil.DisplayName
                    , e.Durchmesser
                    , e.Höhe
                    , e.ComputeVolumen()))
                    .ToArray();

                var schachtvolumen = schachtItems.Sum(s=> s.Volumen);

                var stauraumItems = ÜberflutungsnachweisCalculator.GetStauräume(stauraumLeitungen, _sollFüllungsGradOptionErmittlungsRegel);
                var stauraum = stauraumItems.Sum(s => s.Stauraum ?? Volumen.Zero);

                // Example: 120 m³ of rain minus 30 m³ retention, 10 m³ manholes and 20 m³ storage
                // pipes leaves 60 m³. If the volumes that can be held exceed the rain volume, the
                // result is clamped to zero below.
                var vRück = regenwassermenge - rückhalteraumMenge - schachtvolumen - stauraum;

                if (vRück < Volumen.Zero)
                {
                    vRück = Volumen.Zero;
                }
                
                // An open area without a size counts as zero m², so it appears in the list but
                // adds nothing to the floodable area.
                var überflutbareFlächeItems = freiflächen.Select(f => new ÜberflutbareFlächeItem(f.EindeutigeBezeichnung, f.Fläche ?? Talrovel.Common.Domaintypes.Geometrie.Fläche.Zero)).ToArray();
                var sfü = überflutbareFlächeItems.Sum(f => f.Fläche);

                // When no freiflächen are schadlos überflutbar, sfü is zero and hü is set to zero.
                var hü = Talrovel.Common.Domaintypes.Geometrie.Länge.FromMeter(sfü.InM2 > 0 ? vRück.InM3 / sfü.InM2 : 0);
                // Example: 60 m³ remaining over 200 m² of floodable area gives an overflow height
                // of 0.3 m. The per-area checks receive the same total area and remaining volume.
                var einzelNachweise = ÜberflutungsnachweisCalculator.GetEinzelNachweise(freiflächen, sfü, vRück);

                var ergebnis = new ÜberflutungsnachweisErgebnis(fließfläche
                    , volumenstrom
                    , regenereignisse
                    , regenwassermenge
                    , rückhalteraumMenge
                    , schachtItems
                    , schachtvolumen
                    , stauraumItems
                    , stauraum
                    , vRück
                    , überflutbareFlächeItems
                    , sfü
                    , hü
                    , einzelNachweise);
                
                // Assigning replaces any result the channel already had.
                anbindungsKanal.ÜberflutungsnachweisErgebnis = ergebnis;

                // This runs once per channel. An open area that appears under several channels
                // keeps the values written last.
                UpdateAuslegungsErgebnis(einzelNachweise);
            }
        }

        /// <summary>
        /// Matches individual checks to open area results by their designation. Designations with
        /// no entry in the dictionary are skipped, and no new entries are created.
        /// </summary>
        private void UpdateAuslegungsErgebnis(EinzelnachweisItem[] einzelnachweise)
        {
            var freiflächenErgebnisse = _auslegungsErgebnis.FreiflächenErgebnisse;

            foreach (var einzelnachweis in einzelnachweise)
            {
                if (freiflächenErgebnisse.TryGetValue(einzelnachweis.Bezeichnung, out var freiflächenErgebnis))
                {
                    freiflächenErgebnis.RückstauVolumen = einzelnachweis.Vrück;
                    freiflächenErgebnis.Überflutungshöhe = einzelnachweis.Hü;
                }
            }
        }

        private List<IAbwasserFließweg> GetRegenwasserFließwege(IAbwasserFließweg[] fließwegArray)
        {
            // Distinct relies on the flow paths' equality, so a flow path passed twice is
            // processed only once.
            return fließwegArray.Where(fw => fw.Medium == Medium.Mischwasser || fw.Medium == Medium.Regenwasser).Distinct().ToList();
        }

        /// <summary>
        /// Groups flow paths by the connection channel on their final segment, so several paths
        /// ending at the same channel share one info object.
        /// </summary>
        public static IEnumerable<AnbindungsKanalInfo> GetAnbindungsKanalInfos(IEnumerable<IAbwasserFließweg> regenwasserFließwege)
        {
            var dict = new Dictionary<AnbindungsKanal, AnbindungsKanalInfo>();

            foreach (var fw in regenwasserFließwege)
            {
                // Each flow path must be an ITeilstreckenFolge whose segments are
                // AbwasserTeilstrecke, otherwise the casts throw. An empty segment list makes Last
                // throw.
                var teilstreckenArray = ((ITeilstreckenFolge)fw).TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>().ToArray();
                var finalTeilstrecke = teilstreckenArray.Last();
                // SingleOrDefault throws if a segment holds more than one matching component, both
                // for the drainage object here and for the connection channel below.
                var hey = teilstreckenArray.First().Einbauteile.OfType<IEntwässerungsObjekt>().SingleOrDefault();
                var anbindungsKanal = finalTeilstrecke.Bauteile.OfType<AnbindungsKanal>().SingleOrDefault();

                // Flow paths whose last segment has no connection channel are dropped from the
                // result entirely.
                if (anbindungsKanal != null)
                {
                    if (dict.TryGetValue(anbindungsKanal, out var teilstreckeAnAnbindungsKanalInfo))
                    {
                        teilstreckeAnAnbindungsKanalInfo.AddTeilstreckenAnKanal(teilstreckenArray);
                    }
                    else
                    {
                        // The final segment of the first flow path seen for a channel becomes its
                        // entry segment. Later paths to the same channel only add their segments.
                        teilstreckeAnAnbindungsKanalInfo = new AnbindungsKanalInfo(anbindungsKanal, finalTeilstrecke);
                        teilstreckeAnAnbindungsKanalInfo.AddTeilstreckenAnKanal(teilstreckenArray);
                        dict.Add(anbindungsKanal, teilstreckeAnAnbindungsKanalInfo);
                    }

                    // A designation is recorded only when the first segment's drainage object
                    // provides a non-empty one.
                    if (!string.IsNullOrEmpty((hey as IHatEntwässerungsflächenbezeichnung)?.Entwässerungsflächenbezeichnung))
                    {
                        teilstreckeAnAnbindungsKanalInfo.AddEntwässerungsflächenbezeichnung(((IHatEntwässerungsflächenbezeichnung)hey).Entwässerungsflächenbezeichnung);
                    }
                }
            }

            // The channels come back in dictionary order, with no ordering guaranteed by the flow
            // paths.
            return dict.Values;
        }

    }
}
