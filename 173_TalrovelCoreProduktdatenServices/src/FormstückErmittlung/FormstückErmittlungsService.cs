/*
 * Selects a two-connection fitting from a given set of catalogue links and caches the result per
 * request. The public method builds a string key from the type argument and every input, and on a
 * cache miss runs the internal search. The search first looks for a fitting whose shorthand and
 * supplement match and whose connections fit the given inlet and outlet in either orientation. For
 * wall plates and inline devices it then falls back to a weighted deviation score and picks the
 * lowest-scoring candidate. The cache is static, so every instance shares the results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Collections;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    public class FormstückErmittlungsService : IFormstückErmittlung, IDisposable
    {
        private readonly ITechnischeDatenRepository _technischeDatenRepository;
        private readonly IAnschlussKompatibilitätsService _anschlussKompatibilitätsService;
        /// <summary>
        /// Created on first access by the property below and reused by that instance afterwards.
        /// </summary>
        private IGeometrieAnschlussDaten _standardEckventilAnschlussDn15;

        public FormstückErmittlungsService(ITechnischeDatenRepository technischeDatenRepository, IAnschlussKompatibilitätsService anschlussKompatibilitätsService)
        {
            _technischeDatenRepository = technischeDatenRepository;
            _anschlussKompatibilitätsService = anschlussKompatibilitätsService;
        }

        public IGeometrieAnschlussDaten StandardEckventilAnschlussDn15
        {
            get
            {
                return _standardEckventilAnschlussDn15 ?? (_standardEckventilAnschlussDn15 = new StandardEckventilAnschlussDn15());
            }
        }

        /// <summary>
        /// Static, so results are shared by every instance of the service and by every TFormstück
        /// type.
        /// </summary>
        private static readonly Cache<string, IFormstückMit2Anschlüssen> FormstückeMit2AnschlüssenCache = new Cache<string, IFormstückMit2Anschlüssen>();
        private static readonly IDisposable CachingBlock = FormstückeMit2AnschlüssenCache.CreateCachingBlock();

        public TFormstück TryGetFormstückMit2Anschlüssen<TFormstück>(IGeometrieAnschlussDaten anschlussAmEingang, IGeometrieAnschlussDaten anschlussAmAusgang,
            EinzelwiderstandsKurzzeichen kurzzeichen, IEnumerable<DatanormLink> availableFormstücke, bool erlaubeNippNipp = false, bool erlaubeMuffMuff = false, ProduktFormstückZusatz formstückZusatz = ProduktFormstückZusatz.Normal)
            where TFormstück : class, IFormstückMit2Anschlüssen
        {
            // Materialized once so that building the key and running the search on a cache miss
            // use the same sequence, without enumerating the caller's sequence twice.
            var formstücke = availableFormstücke as DatanormLink[] ?? availableFormstücke.ToArray();

            var cacheId = typeof(TFormstück).FullName + "," + GetCacheId(kurzzeichen, anschlussAmEingang, anschlussAmAusgang, formstücke, erlaubeNippNipp, erlaubeMuffMuff, formstückZusatz);
            // The cache is shared across all TFormstück types, so the type argument is part of
            // the key.
            return FormstückeMit2AnschlüssenCache.GetValue(cacheId, () => TryGetFormstückMit2Anschlüssen<TFormstück>(anschlussAmEingang, anschlussAmAusgang, formstücke, kurzzeichen, erlaubeNippNipp, erlaubeMuffMuff, formstückZusatz)) as TFormstück;
        }

        /// <summary>
        /// Builds the key from the string forms of the connections and links, so inputs whose
        /// ToString results match share one cached result, and a different link order gives a
        /// different key.
        /// </summary>
        private string GetCacheId(EinzelwiderstandsKurzzeichen kurzzeichen, IGeometrieAnschlussDaten eingang, IGeometrieAnschlussDaten ausgang, IEnumerable<DatanormLink> availableFormstücke, bool erlaubeNippNipp,
            bool erlaubeMuffMuff, ProduktFormstückZusatz formstückZusatz)
        {
            return $"{kurzzeichen},{eingang},{ausgang},{string.Join(",", availableFormstücke)},{erlaubeNippNipp}, {erlaubeMuffMuff},{formstückZusatz}";
        }

        internal TFormstück TryGetFormstückMit2Anschlüssen<TFormstück>(IGeometrieAnschlussDaten anschlussAmEingang, IGeometrieAnschlussDaten anschlussAmAusgang,
            DatanormLink[] availableFormstücke, EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen, bool erlaubeNippNipp, bool erlaubeMuffMuff, ProduktFormstückZusatz formstückZusatz)
            where TFormstück : class, IFormstückMit2Anschlüssen
        {
            // The exact match requires the same shorthand and the same supplement, compared by
            // numeric enum value. With no inlet the connection check is skipped, and the first
            // remaining product in repository order wins.
            var formstück = _technischeDatenRepository
                .GetProdukte<TFormstück>(availableFormstücke)
                .Where(f => f != null && f.EinzelwiderstandsKurzzeichen == einzelwiderstandsKurzzeichen)
                .Where(f => (int)f.FormstückZusatz == (int)formstückZusatz)
                .Where(f => anschlussAmEingang == null || IsCompatibleTo(f, anschlussAmEingang, anschlussAmAusgang, erlaubeNippNipp, erlaubeMuffMuff))
                .ToArray()
                .FirstOrDefault();

            // For a wall plate with no exact match, the candidate with the lowest deviation score
            // is taken. This fallback ignores the supplement and the NippNipp and MuffMuff flags.
            if (formstück == null && einzelwiderstandsKurzzeichen == EinzelwiderstandsKurzzeichen.Wandscheibe)
            {
                formstück = TryGetFormstückMitKostenFunktion<TFormstück>(anschlussAmEingang, anschlussAmAusgang, availableFormstücke, einzelwiderstandsKurzzeichen, BerechneWandscheibenAbweichungsGrad);
            }

            if (formstück == null)
            {
                // Inline devices get the same fallback with the inline scoring, which only looks
                // at minimal diameters.
                if (einzelwiderstandsKurzzeichen == EinzelwiderstandsKurzzeichen.FlügelradInline || einzelwiderstandsKurzzeichen == EinzelwiderstandsKurzzeichen.OhneWiderstandFürInlinegerätVerwendet)
                {
                    formstück = TryGetFormstückMitKostenFunktion<TFormstück>(anschlussAmEingang, anschlussAmAusgang, availableFormstücke, einzelwiderstandsKurzzeichen, BerechneInlinerAbweichungsGrad);
                }
            }
            return formstück;
        }

        /// <summary>
        /// Scores every product with the given shorthand and drops candidates with a negative
        /// score, which marks them as unusable. It returns the cheapest one, or null if none is
        /// left.
        /// </summary>
        private TFormstück TryGetFormstückMitKostenFunktion<TFormstück>(IGeometrieAnschlussDaten eingang, IGeometrieAnschlussDaten ausgang, DatanormLink[] availableFormstücke, EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen, Func<TFormstück, IGeometrieAnschlussDaten, IGeometrieAnschlussDaten, long> kostenFunktion) where TFormstück : class, IFormstückMit2Anschlüssen
        {
            var kostenfunktion = _technischeDatenRepository
                .GetProdukte<TFormstück>(availableFormstücke)
                .Where(f => f != null && f.EinzelwiderstandsKurzzeichen == einzelwiderstandsKurzzeichen)
                .Select(f => new FormstückKosten(f, kostenFunktion(f, eingang, ausgang)))
                .Where(fk => fk.Kosten >= 0)
                .ToArray();

            // Records the repository position so that candidates with equal cost keep their
            // original order when sorted.
            for (var index = 0; index < kostenfunktion.Length; index++)
            {
                kostenfunktion[index].SortierIndex = index;
            }

            var rohr2RohrFormstück = kostenfunktion
                .OrderBy(fk => fk.Kosten)
                .ThenBy(fk => fk.SortierIndex)
                .FirstOrDefault();

            return rohr2RohrFormstück?.Formstück as TFormstück;
        }

        /// <summary>
        /// Connection roles are taken from AnschlussFunktion.A. If Anschluss1 has function A, it is
        /// compared with the outlet and Anschluss2 with the inlet. Otherwise Anschluss1 is compared
        /// with the inlet and Anschluss2 with the outlet. Example: inlet score 1000000001 (1 mm
        /// off, otherwise compatible), outlet score 0, total 1000000001, which is below
        /// 100000000000 and so is returned.
        /// </summary>
        internal long BerechneWandscheibenAbweichungsGrad(IFormstückMit2Anschlüssen formstück, IGeometrieAnschlussDaten eingang, IGeometrieAnschlussDaten ausgang)
        {
            var wandscheibenAnschlussInVerzweigung = formstück.Anschluss1.AnschlussFunktion == AnschlussFunktion.A ? formstück.Anschluss2 : formstück.Anschluss1;
            var rohrAnschlussInVerzweigung = formstück.Anschluss1.AnschlussFunktion == AnschlussFunktion.A ? formstück.Anschluss1 : formstück.Anschluss2;

            var difEingang = BerechneWandscheibenAnschlussAbweichungsGrad(eingang, wandscheibenAnschlussInVerzweigung);
            var difAusgang = BerechneWandscheibenAnschlussAbweichungsGrad(ausgang, rohrAnschlussInVerzweigung);
            // Any outlet deviation gets the extra 10000000000, so a poorly matching outlet ranks
            // behind a candidate that only deviates at the inlet, as long as the inlet sums stay
            // below that step.
            if (difAusgang > 0)
            {
                difAusgang += GrundwertWennVerbraucherNichtPasst;
            }
            var abweichungsGrad = difEingang + difAusgang;
            // Totals at or above the invalid threshold are reported as -1, so the caller discards
            // them.
            if (abweichungsGrad < GrundwertWennWandscheibeUngültig)
            {
                return abweichungsGrad;
            }
            return -1;
        }

        /// <summary>
        /// Same role split as the wall-plate scoring. There is no invalid threshold here, so every
        /// result is zero or positive and every candidate stays in the running.
        /// </summary>
        internal long BerechneInlinerAbweichungsGrad(IFormstückMit2Anschlüssen formstück, IGeometrieAnschlussDaten eingang, IGeometrieAnschlussDaten ausgang)
        {
            var inlinerAnschlussInVerzweigung = formstück.Anschluss1.AnschlussFunktion == AnschlussFunktion.A ? formstück.Anschluss2 : formstück.Anschluss1;
            var rohrAnschlussInVerzweigung = formstück.Anschluss1.AnschlussFunktion == AnschlussFunktion.A ? formstück.Anschluss1 : formstück.Anschluss2;

            var difEingang = BerechneInlinerAnschlussAbweichungsGrad(eingang, inlinerAnschlussInVerzweigung);
            var difAusgang = BerechneInlinerAnschlussAbweichungsGrad(ausgang, rohrAnschlussInVerzweigung);
            if (difAusgang > 0)
            {
                difAusgang += GrundwertWennVerbraucherNichtPasst;
            }
            return difEingang + difAusgang;
        }

        /// <summary>
        /// Penalty tiers are powers of ten, so a higher tier outweighs any sum of lower ones while
        /// those sums stay below it. Connection form and connection type carry the same weight.
        /// </summary>
        internal const long GrundwertWennWandscheibeUngültig = 100000000000;
        internal const long GrundwertWennVerbraucherNichtPasst = 10000000000;
        internal const long GrundwertWennAllgemeinNichtKompatibel = 1000000000;
        internal const long GrundwertWennVerbindungsArtNichtPasst = 100000000;
        internal const long GrundwertWennAnschlussFormNichtPasst = 100000000;
        internal const long GrundwertWennRohrOderVerbraucherGrößerAlsWandscheibe = 10000000;

        private class FormstückKosten
        {
            public IFormstückMit2Anschlüssen Formstück { get; }
            public long Kosten { get; }
            public int SortierIndex { get; set; }

            public FormstückKosten(IFormstückMit2Anschlüssen formstück, long kosten)
            {
                Formstück = formstück;
                Kosten = kosten;
            }
        }

        /// <summary>
        /// Tries Anschluss1 as inlet and Anschluss2 as outlet, then the reverse. A connection
        /// qualifies as an inlet if it is Durchgang or DurchgangAlsVerbraucheranschluss, and as an
        /// outlet if it is A or DurchgangAlsVerbraucheranschluss. Each pairing must also pass the
        /// compatibility service with the given flags.
        /// </summary>
        public bool IsCompatibleTo(IFormstückMit2Anschlüssen formStück, IGeometrieAnschlussDaten anschlussAmEingang, IGeometrieAnschlussDaten anschlussAmAusgang, bool erlaubeNippNipp = false, bool erlaubeMuffMuff = false)
        {
            bool IsCompatible(IGeometrieAnschlussDaten eingangFormstück, IGeometrieAnschlussDaten ausgangFormstück)
            {
                return AlsEingangOk(eingangFormstück) &&
                       AlsAusgangOk(ausgangFormstück) &&
                       _anschlussKompatibilitätsService.IsCompatibleTo(anschlussAmEingang, eingangFormstück, erlaubeNippNipp, erlaubeMuffMuff) &&
                       _anschlussKompatibilitätsService.IsCompatibleTo(anschlussAmAusgang, ausgangFormstück, erlaubeNippNipp, erlaubeMuffMuff);
            }
            if (IsCompatible(formStück.Anschluss1, formStück.Anschluss2))
            {
                return true;
            }
            return IsCompatible(formStück.Anschluss2, formStück.Anschluss1);
        }

        private bool AlsEingangOk(IGeometrieAnschlussDaten eingang)
        {
            return eingang.AnschlussFunktion == AnschlussFunktion.Durchgang || eingang.AnschlussFunktion == AnschlussFunktion.DurchgangAlsVerbraucheranschluss;
        }

        private bool AlsAusgangOk(IGeometrieAnschlussDaten ausgang)
        {
            return ausgang.AnschlussFunktion == AnschlussFunktion.A || ausgang.AnschlussFunktion == AnschlussFunktion.DurchgangAlsVerbraucheranschluss;
        }

        /// <summary>
        /// Only DN diameter specifications are supported, and any other kind throws
        /// NotImplementedException. The score adds the rounded-up absolute difference of the
        /// minimal diameters, and of the maximal diameters when both are set. It adds a penalty
        /// when the pipe or consumer side is larger, and further penalties for a mismatched form or
        /// type. Example: 15 mm against 16 mm with everything else matching gives 1, plus
        /// 1000000000 for being incompatible at all, so 1000000001.
        /// </summary>
        private long BerechneWandscheibenAnschlussAbweichungsGrad(IGeometrieAnschlussDaten rohrOderVerbraucherAnschluss, IGeometrieAnschlussDaten wandscheibenAnschluss)
        {
            long weight = 0;

            if (rohrOderVerbraucherAnschluss.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN || wandscheibenAnschluss.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN)
            {
                throw new NotImplementedException();
            }

            weight += (long)Math.Ceiling(Math.Abs(rohrOderVerbraucherAnschluss.MinimalerVerbindungsdurchmesserInMillimeter - wandscheibenAnschluss.MinimalerVerbindungsdurchmesserInMillimeter));
            if (rohrOderVerbraucherAnschluss.MinimalerVerbindungsdurchmesserInMillimeter > wandscheibenAnschluss.MinimalerVerbindungsdurchmesserInMillimeter)
            {
                weight += GrundwertWennRohrOderVerbraucherGrößerAlsWandscheibe;
            }
            if (rohrOderVerbraucherAnschluss.MaximalerVerbindungsdurchmesserInMillimeter != null)
            {
                if (wandscheibenAnschluss.MaximalerVerbindungsdurchmesserInMillimeter != null)
                {
                    weight += (long)Math.Ceiling(Math.Abs(rohrOderVerbraucherAnschluss.MaximalerVerbindungsdurchmesserInMillimeter.Value - wandscheibenAnschluss.MaximalerVerbindungsdurchmesserInMillimeter.Value));
                    if (rohrOderVerbraucherAnschluss.MaximalerVerbindungsdurchmesserInMillimeter.Value > wandscheibenAnschluss.MaximalerVerbindungsdurchmesserInMillimeter.Value)
                    {
                        weight += GrundwertWennRohrOderVerbraucherGrößerAlsWandscheibe;
                    }
                }
            }
            if (!_anschlussKompatibilitätsService.SindAnschlussFormenKompatibel(rohrOderVerbraucherAnschluss.AnschlussFormKennung, wandscheibenAnschluss.AnschlussFormKennung))
            {
                weight += GrundwertWennAnschlussFormNichtPasst;
            }

            if (rohrOderVerbraucherAnschluss.VerbindungsArt != wandscheibenAnschluss.VerbindungsArt)
            {
                weight += GrundwertWennVerbindungsArtNichtPasst;
            }
            // Any nonzero deviation also gets the general incompatibility step, so even a 1 mm
            // difference ranks behind a perfect match by a wide margin.
            if (weight > 0)
            {
                weight += GrundwertWennAllgemeinNichtKompatibel;
            }
            return weight;
        }

        /// <summary>
        /// Throws NotImplementedException for non-DN diameters. Otherwise the score is only the
        /// rounded-up absolute difference of the minimal diameters, for example 15 mm against 20 mm
        /// gives 5.
        /// </summary>
        private long BerechneInlinerAnschlussAbweichungsGrad(IGeometrieAnschlussDaten rohrOderVerbraucherAnschluss, IGeometrieAnschlussDaten inlinerAnschluss)
        {
            long weight = 0;
            if (rohrOderVerbraucherAnschluss.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN || inlinerAnschluss.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN)
            {
                throw new NotImplementedException();
            }

            weight += (long)Math.Ceiling(Math.Abs(rohrOderVerbraucherAnschluss.MinimalerVerbindungsdurchmesserInMillimeter - inlinerAnschluss.MinimalerVerbindungsdurchmesserInMillimeter));
            return weight;
        }

        public void Dispose()
        {
        }
    }
}
