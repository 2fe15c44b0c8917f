/*
 * Sizes each fat separator on a fat Teilstrecke and passes the resulting nominal size on to the
 * Teilstrecken downstream of it. The design flow Qs is the largest of three candidates: the
 * fixture-based FettAbflussQs already stored on the Teilstrecke by FettAbflussBerechnungsService
 * (so that must run first), a measured value, and a usage-based value from kitchen type, meals and
 * operating hours. Qs times the product of three parsed difficulty factors gives the nominal size.
 * Along the separator's downstream non-fat Teilstrecken, that size is taken off the fat discharge
 * and added to the continuous flow until a lifting installation is passed.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;

public class FettAbscheiderNsBerechungsService
{
    /// <summary>
    /// Kitchen type ids; KüchenArtId is looked up directly in both tables below, so it must be one
    /// of these.
    /// </summary>
    private const string KeineId = "keine";
    private const string HotelkücheId = "Hotelküche";
    private const string SpezialitätenrestaurantId = "Spezialitätenrestaurant";
    private const string KrankenhausId = "Krankenhaus";
    private const string WerkskücheMensaId = "WerkskücheMensa";
    private const string GanztagsgroßkücheId = "Ganztagsgroßküche";

    /// <summary>
    /// Display names stored on the separator to show which candidate supplied Qs.
    /// </summary>
    private const string EinrichtungsgegenständeLabel = "nach Einrichtungsgegenständen";
    private const string GemessenLabel = "gemessen";
    private const string NutzungLabel = "nach Nutzung";

    /// <summary>
    /// Peak load factor per kitchen type; the keine entry gives zero and therefore a zero
    /// usage-based flow.
    /// </summary>
    private readonly Dictionary<string, double> _stoßbelastungsFaktor = new Dictionary<string, double>
    {
        { KeineId, 0.0 },
        { HotelkücheId, 5.0 },
        { SpezialitätenrestaurantId, 8.5 },
        { KrankenhausId, 13.0 },
        { WerkskücheMensaId, 20.0 },
        { GanztagsgroßkücheId, 22.0 },
    };

    private readonly Dictionary<string, Volumen> _wasserVolumen = new Dictionary<string, Volumen>
    {
        { HotelkücheId, Volumen.FromLtr(100) },
        { SpezialitätenrestaurantId, Volumen.FromLtr(50) },
        { KrankenhausId, Volumen.FromLtr(20) },
        { GanztagsgroßkücheId, Volumen.FromLtr(10) },
        { WerkskücheMensaId, Volumen.FromLtr(5) },
        { KeineId, Volumen.Zero },
    };

    public void BerechneNominalSizeNs(
        IEnumerable<Teilstrecke> teilstrecken,
        IEnumerable<IAbwassersystemFließweg> fließwege)
    {
        // Built once up front so each separator's downstream Teilstrecken can be looked up by the
        // separator instance.
        var fettAbscheiderAbflussTeilstreckenDict = GetFettAbscheiderAbflussTeilstreckenDict(fließwege);
        foreach (var ts in teilstrecken)
        {
            if (ts.Medium == Medium.Fett)
            {
                // Only the first separator on a Teilstrecke is sized.
                var fa = ts.Bauteile.OfType<IFettAbscheiderBauteil>().FirstOrDefault();
                if (fa != null)
                {
                    var m = fa.Merkmale;

                    var qsEinrichtungsGegenstände = new QsType(ts.AuslegungsFall.GetAbwasserDaten().FettAbflussQs, EinrichtungsgegenständeLabel);
                    // A missing measured value counts as zero, so it never wins over a positive
                    // candidate.
                    var qsGemessen = new QsType(fa.Merkmale.GemessenerQs ?? Volumenstrom.Zero, GemessenLabel);
                    var qsNutzung = new QsType(BerechneQsNutzung(fa, m.KüchenArtId, m.MahlzeitenProTag, m.BetriebsstundenProTag), NutzungLabel);

                    // OrderBy is stable, so on a tie the later entry wins: usage over measured
                    // over fixtures. E.g. 1.2, 0 and 2.4 l/s pick the usage value 2.4.
                    var qsType = new List<QsType>
                    {
                        qsEinrichtungsGegenstände,
                        qsGemessen,
                        qsNutzung,
                    }.OrderBy(q => q.Volumenstrom).Last();

                    fa.FettAbflussQs = qsType.Volumenstrom;
                    fa.FettAbflussQsTypeDisplayName = qsType.QsTypDisplayName;
                    // Factor ids are numeric strings parsed with invariant culture; a non-numeric
                    // id throws. E.g. Qs 2.4 l/s with factors 1.0, 1.3 and 1.0 gives a nominal
                    // size of 3.12 l/s.
                    var ef = double.Parse(m.ErschwernisFaktorDichteFdId, CultureInfo.InvariantCulture)
                             * double.Parse(m.ErschwernisFaktorTemperaturFtId, CultureInfo.InvariantCulture)
                             * double.Parse(m.ErschwernisFaktorReinigungFrId, CultureInfo.InvariantCulture);
                    var nominalSize = Volumenstrom.FromLtrProSek(qsType.Volumenstrom.InLtrProSek * ef);
                    fa.NominalSize = nominalSize;
                    if (fettAbscheiderAbflussTeilstreckenDict.TryGetValue(fa, out var abflussTeilstrecken))
                    {
                        // An Aha separator never adds to Qc; otherwise adding stops after the
                        // first downstream Teilstrecke holding a lifting segment, because the flag
                        // is updated only after that Teilstrecke's Qc has been raised.
                        var hatHebeAnlage = fa is FettAbscheiderAha;
                        foreach (var teilstrecke in abflussTeilstrecken)
                        {
                            var abwasserErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                            if (!hatHebeAnlage)
                            {
                                abwasserErgebnis.DauerAbflussQc += nominalSize;
                            }
                            // The fat Qs is reduced on every downstream Teilstrecke whether or not
                            // lifting applies, and clamped at zero.
                            abwasserErgebnis.FettAbflussQs -= nominalSize;
                            if (abwasserErgebnis.FettAbflussQs < Volumenstrom.Zero)
                                abwasserErgebnis.FettAbflussQs = Volumenstrom.Zero;
                            if (!hatHebeAnlage)
                            {
                                hatHebeAnlage = teilstrecke.Einbauteile.OfType<IAbwasserHebeAnlagenSegment>().Any();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps each separator to the AbwasserTeilstrecken of its path that do not carry fat, kept in
    /// flow direction because the lifting flag depends on that order.
    /// </summary>
    private Dictionary<IFettAbscheiderBauteil, IEnumerable<AbwasserTeilstrecke>> GetFettAbscheiderAbflussTeilstreckenDict(
        IEnumerable<IAbwassersystemFließweg> fließwege)
    {
        var abflussFließwege = fließwege.Where(fw => fw.Medium == Medium.Fett).ToArray();
        var fettAbscheiderAbflussTeilstreckenDict = new Dictionary<IFettAbscheiderBauteil, IEnumerable<AbwasserTeilstrecke>>();

        foreach (var fließweg in abflussFließwege)
        {
            // SingleOrDefault throws if a path holds more than one separator.
            var fettAbscheider = fließweg.Bauteile.OfType<IFettAbscheiderBauteil>().SingleOrDefault();
            // When several paths share a separator, only the first path's Teilstrecken are kept.
            if (fettAbscheider != null && !fettAbscheiderAbflussTeilstreckenDict.ContainsKey(fettAbscheider))
            {
                var teilstrecken = new List<AbwasserTeilstrecke>();
                foreach (var fließwegTs in fließweg.TeilstreckenInFließrichtung.Where(t => t.Medium != Medium.Fett))
                {
                    if (fließwegTs is AbwasserTeilstrecke fettTeilstrecke)
                    {
                        teilstrecken.Add(fettTeilstrecke);
                    }
                }

                fettAbscheiderAbflussTeilstreckenDict.Add(fettAbscheider, teilstrecken);
            }
        }

        return fettAbscheiderAbflussTeilstreckenDict;
    }

    private Volumenstrom BerechneQsNutzung(IFettAbscheiderBauteil fettAbscheider, string küchenArtId, int? mahlzeitenProTag, double? betriebsstundenProTag)
    {
        // Without meals or hours the usage candidate is zero, and the separator's usage properties
        // are left unchanged.
        if (!mahlzeitenProTag.HasValue || !betriebsstundenProTag.HasValue)
            return Volumenstrom.Zero;

        // An unknown kitchen id throws KeyNotFoundException.
        var wasserVolumen = _wasserVolumen[küchenArtId];
        var wasserVolumenProTag = Volumen.FromLtr(mahlzeitenProTag.Value * wasserVolumen.InLtr);
        fettAbscheider.WasserVolumenJeEssenNutzung = wasserVolumen;

        var ff = _stoßbelastungsFaktor[küchenArtId];
        fettAbscheider.StoßbelastungsFaktorNutzung = ff;

        // Daily volume times peak factor, spread over the operating seconds; zero or negative
        // hours give zero. E.g. Spezialitätenrestaurant with 200 meals and 10 hours: 200 × 50 l =
        // 10000 l, × 8.5 = 85000 l, / 36000 s ≈ 2.36 l/s.
        var fettAbflussNutzung = betriebsstundenProTag <= 0 ? Volumenstrom.Zero : Volumenstrom.FromLtrProSek((wasserVolumenProTag.InLtr * ff) / (betriebsstundenProTag.Value * 3600));
        fettAbscheider.FettAbflussNutzung = fettAbflussNutzung;
        return fettAbflussNutzung;
    }

    /// <summary>
    /// Pairs a candidate flow with the label reported on the separator when that candidate is
    /// chosen.
    /// </summary>
    private class QsType
    {
        public QsType(Volumenstrom volumenstrom, string qsTypDisplayName)
        {
            Volumenstrom = volumenstrom;
            QsTypDisplayName = qsTypDisplayName;
        }

        public Volumenstrom Volumenstrom { get; }
        public string QsTypDisplayName { get; }
    }
}
