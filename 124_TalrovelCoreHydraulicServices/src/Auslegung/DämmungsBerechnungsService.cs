/*
 * Works out the pipe insulation for each pipe section (Teilstrecke). Every section that has a pipe
 * and a non-zero length gets a cloned insulation setting, taken from the section's fixed
 * insulation or from the option for its section type and medium. A catalog product, a norm-derived
 * thickness, manual data or the pipe's own factory insulation is then applied, and the result is
 * rated against the norm's 100 % thickness. Where the chosen insulation norm sets a requirement,
 * that 100 % thickness comes from the norm table, or from a bisection on the heat transfer
 * coefficient. Problems are reported to the shared message collection, and failures are gathered
 * into one exception per run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.BuildingServices.Insulation;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Material;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class DämmungsBerechnungsService : IDämmungsBerechnungsService
    {
        /// <summary>
        /// Supplies the product line provider and the technical data repository that catalog
        /// insulation products are read from.
        /// </summary>
        private readonly Talrovel.Core.Products.IProductData _productData;

        /// <summary>
        /// Receives the errors and warnings of every step; most problems are reported here rather
        /// than thrown, so a run can go on past them.
        /// </summary>
        private readonly Talrovel.Common.UiServices.Messages.IMessageCollection _messageCollection;

        /// <summary>
        /// Computes the heat transfer coefficient of a pipe with an assumed insulation layer; the
        /// bisection in BerechneDämmstärke100Prozent calls it repeatedly.
        /// </summary>
        private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;

        public DämmungsBerechnungsService(IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService, Talrovel.Core.Products.IProductData productData, Talrovel.Common.UiServices.Messages.IMessageCollection messageCollection)
        {
            this._wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
            this._productData = productData;
            this._messageCollection = messageCollection;
        }

        /// <summary>
        /// Finds the thickness that counts as 100 % under the norm for this section and
        /// conductivity. A pre-insulated pipe uses its own mean insulation conductivity instead of
        /// the argument. Norms valid only for a reference conductivity are met by matching the
        /// reference heat transfer coefficient with the real conductivity, found by bisection;
        /// other norms read the thickness from the table directly.
        /// </summary>
        internal Dämmstärke100ProzentBerechnungsErgebnis BerechneDämmstärke100Prozent(Teilstrecke teilstrecke, Wärmeleitfähigkeit wärmeleitfähigkeit, Talrovel.Common.BuildingServices.Contracts.DämmNormId dämmNormId)
        {
            Wärmeleitfähigkeit lambdaDämmung;
            if (teilstrecke.Rohr.IsVorgedämmt)
            {
                lambdaDämmung = teilstrecke.Rohr.MittlereWärmeleitfähigkeitDämmung.Value;
            }
            else
            {
                lambdaDämmung = wärmeleitfähigkeit;
            }
            DämmNormAnforderung anforderung = this.GetAnforderung(teilstrecke, dämmNormId);
            if (anforderung.OnlyValidForReferenzWärmeleitfähigkeit)
            {
                // Target coefficient: the norm's reference thickness at the reference
                // conductivity.
                WärmeDurchgungskoeffizientRohr durchgungskoeffizientGefordert = this.BerechneMaximalenWärmeDurchgangskoeffizient(teilstrecke, dämmNormId);
                Länge untereGrenze = Länge.FromMilliMeter(0.0);
                // Upper search bound of 20 times the outer radius, i.e. 10 times the outer
                // diameter; for a 22 mm pipe this is 220 mm.
                Länge obereGrenze = teilstrecke.Rohr.Aussendurchmesser.Radius * 20.0;
                Länge dicke = obereGrenze;
                WärmeDurchgungskoeffizientRohr durchgangskoeffizient = this.BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(teilstrecke.Rohr, lambdaDämmung, dicke);
                // If even the upper bound cannot reach the target, the result is flagged as
                // exceeded and carries the upper bound as its thickness; callers then skip or
                // report it.
                if (durchgangskoeffizient > durchgungskoeffizientGefordert)
                {
                    return new Dämmstärke100ProzentBerechnungsErgebnis(obereGrenze, true);
                }
                // Bisection: a coefficient above the target means the layer is too thin, so the
                // lower bound moves up; otherwise the upper bound moves down. For 220 mm the first
                // probes are 110 mm and then 55 mm or 165 mm.
                do
                {
                    dicke = (untereGrenze + obereGrenze) / 2.0;
                    durchgangskoeffizient = this.BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(teilstrecke.Rohr, lambdaDämmung, dicke);
                    if (durchgangskoeffizient.InWattProMeterKelvin > durchgungskoeffizientGefordert.InWattProMeterKelvin)
                    {
                        untereGrenze = dicke;
                    }
                    else
                    {
                        obereGrenze = dicke;
                    }
                } while (Math.Abs(obereGrenze.InMilliMeter - untereGrenze.InMilliMeter) >= 0.4 || durchgangskoeffizient.InWattProMeterKelvin > durchgungskoeffizientGefordert.InWattProMeterKelvin);
                // Rounded up to whole millimetres; 23.2 mm becomes 24 mm.
                dicke = Länge.FromMilliMeter(Math.Ceiling(dicke.InMilliMeter));
                WärmeDurchgungskoeffizientRohr durchgangskoeffizientDünner = this.BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(teilstrecke.Rohr, lambdaDämmung, dicke - Länge.FromMilliMeter(1.0));
                // One millimetre less is accepted if its coefficient lies within 1 % of the
                // target. With a target of 0.200 W/(m·K), 23 mm is taken if it gives at most
                // 0.202.
                if (durchgangskoeffizientDünner.InWattProMeterKelvin <= durchgungskoeffizientGefordert.InWattProMeterKelvin * 1.01)
                {
                    dicke -= Länge.FromMilliMeter(1.0);
                }
                return new Dämmstärke100ProzentBerechnungsErgebnis(dicke, false);
            }
            // Stays zero if the table lookup throws, so the caller then gets a zero thickness that
            // is not flagged as exceeded.
            Länge dämmstärke = Länge.Zero;
            try
            {
                dämmstärke = anforderung.GetDicke(teilstrecke.Rohr.Aussendurchmesser, teilstrecke.Rohr.Innendurchmesser, (double)teilstrecke.Rohr.Nennweite, lambdaDämmung);
            }
            catch (ArgumentOutOfRangeException)
            {
                // The message names the conductivity range of 0.01 to 0.05 W/(m·K) as the
                // permitted range; the lookup itself is not retried.
                this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, Talrovel.Messages.Contracts.DitaText.Create_Deprecated(string.Format("Für die Wärmeleitfähigkeit der Dämmung von {0} W/(m*K) kann keine Dämmschichtstärke nach SIA ermittelt werden. Möglicher Bereich: {1} - {2} W/(m*K).", lambdaDämmung.InWattProMeterKelvin, 0.01, 0.05), ""), null), Talrovel.Messages.Contracts.MessageLevel.Error);
            }
            return new Dämmstärke100ProzentBerechnungsErgebnis(dämmstärke, false);
        }

        private WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(Talrovel.Material.TechnicalData.RohreFormstücke.IRohr rohr, Wärmeleitfähigkeit lambdaDämmung, Länge dämmSchichtDicke)
        {
            return this._wärmeVerlusteBerechnungsService.BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(rohr, lambdaDämmung, dämmSchichtDicke);
        }

        /// <summary>
        /// Returns the catalog insulation products that may be used for the section, from the
        /// product line of the given insulation setting and the section type. Wrap insulations are
        /// returned as they are. Shells must state an inner diameter and must fit the pipe's outer
        /// diameter.
        /// </summary>
        private IEnumerable<IRohrDämmung> BestimmeMöglicheRohrdämmungen(Teilstrecke teilstrecke, Dämmung dämmung)
        {
            IRohrDämmung[] availableDämmungen;
            Talrovel.Core.Produktfolgen.Contracts.Produktfolge produktfolge = dämmung.TryGetProduktfolge(this._productData.ProduktfolgeProvider, teilstrecke.Merkmale.TeilstreckenTyp.Value);
            if (produktfolge != null)
            {
                availableDämmungen = this._productData.TechnischeDatenRepository.GetProdukte<IRohrDämmung>(produktfolge).ToArray<IRohrDämmung>();
            }
            else
            {
                // Without a product line the list is empty; that empty list then runs into the "no
                // insulation for this outer diameter" error further down.
                availableDämmungen = new IRohrDämmung[0];
            }
            bool isWickeldämmung = availableDämmungen.Any((IRohrDämmung rd) => rd.IswickelDämmung);
            if (isWickeldämmung)
            {
                // A product line may not mix wrap insulation and shells; a mix throws instead of
                // reporting a message.
                if (!availableDämmungen.All((IRohrDämmung rd) => rd.IswickelDämmung))
                {
                    throw new InvalidProductDataException(DitaTextFactory.EsSindNurWickeldaemmungenOderDaemmschalenErlaubt().Text);
                }
            }
            IEnumerable<IRohrDämmung> möglicheDämmungen;
            if (isWickeldämmung)
            {
                möglicheDämmungen = availableDämmungen;
            }
            else
            {
                // One shell without an inner diameter discards the whole line, because the fit
                // test below needs the value for every product.
                bool innendurchmesserFehlt = availableDämmungen.Any((IRohrDämmung rd) => rd.Innendurchmesser == null);
                if (innendurchmesserFehlt)
                {
                    this._messageCollection.Add(new Talrovel.Messages.Contracts.TalrovelException(DitaTextFactory.BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()), Talrovel.Messages.Contracts.MessageLevel.Error);
                    möglicheDämmungen = Enumerable.Empty<IRohrDämmung>();
                }
                else
                {
                    IRohrDämmung[] passendeDämmungen = availableDämmungen.Where((IRohrDämmung rd) => DämmNormAnforderung.IstPassendeRohrdämmung(teilstrecke.Rohr.Aussendurchmesser, rd.Innendurchmesser.Value)).ToArray<IRohrDämmung>();
                    if (!passendeDämmungen.Any<IRohrDämmung>())
                    {
                        // Reported as an error, but the empty list is still returned, so callers
                        // keep the insulation setting unchanged.
                        this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(teilstrecke.Rohr.Aussendurchmesser.GetGlobalDisplayStringInMm(null)), null), Talrovel.Messages.Contracts.MessageLevel.Error);
                    }
                    möglicheDämmungen = passendeDämmungen;
                }
            }
            return möglicheDämmungen;
        }

        /// <summary>
        /// Catalog choice when no norm requirement applies: the candidate with the smallest inner
        /// diameter, and among those the thinnest, is written into the insulation setting. The
        /// setting is changed in place and returned; with no candidate it comes back unchanged.
        /// </summary>
        internal Dämmung BestimmeDämmungProduktOhneNormAnforderungen(Teilstrecke teilstrecke, Dämmung dämmung)
        {
            IRohrDämmung[] rohrdämmungen = this.BestimmeMöglicheRohrdämmungen(teilstrecke, dämmung).ToArray<IRohrDämmung>();
            Dämmung result;
            if (!rohrdämmungen.Any<IRohrDämmung>())
            {
                result = dämmung;
            }
            else
            {
                IRohrDämmung rohrDämmung = rohrdämmungen.OrderBy((IRohrDämmung rd) => rd.Innendurchmesser).ThenBy((IRohrDämmung rd) => rd.Dicke).First<IRohrDämmung>();
                dämmung.AusgelegterArtikel = rohrDämmung.DatanormLink;
                dämmung.DämmschichtDicke = new Länge?(rohrDämmung.Dicke);
                dämmung.Wärmeleitfähigkeit = new Wärmeleitfähigkeit?(rohrDämmung.Wärmeleitfähigkeit);
                result = dämmung;
            }
            return result;
        }

        /// <summary>
        /// Catalog choice under a norm requirement. For each candidate, the 100 % thickness is
        /// computed with that product's own conductivity, and candidates whose bisection exceeded
        /// the upper bound are dropped. The required thickness is the 100 % value times the
        /// setting's percentage. The out parameter stays null when no product is written into the
        /// setting.
        /// </summary>
        internal Dämmung BestimmeDämmungsProduktMitNormAnforderungen(Teilstrecke teilstrecke, Dämmung dämmung, out Dämmstärke100ProzentBerechnungsErgebnis dämmstärke100Prozent, Talrovel.Common.BuildingServices.Contracts.DämmNormId dämmNormId)
        {
            dämmstärke100Prozent = null;
            IRohrDämmung[] rohrdämmungen = BestimmeMöglicheRohrdämmungen(teilstrecke, dämmung).ToArray<IRohrDämmung>();
            Dämmung result;
            if (!rohrdämmungen.Any<IRohrDämmung>())
            {
                result = dämmung;
            }
            else
            {
                var rd1 = (from rohrDämmung in rohrdämmungen
                           select new
                           {
                               rohrDämmung,
                               dämmstärke100 = this.BerechneDämmstärke100Prozent(teilstrecke, rohrDämmung.Wärmeleitfähigkeit, dämmNormId)
                           }).Where(a => !a.dämmstärke100.MaxDämmstärkeÜberschritten).Select(a =>
                           {
                               // Needs DämmschichtDickeInProzent to be set. Example: 100 % = 40 mm
                               // at 50 % gives a required 20 mm.
                               var anforderungDämmstärke = a.dämmstärke100.Dämmstärke100Prozent * dämmung.DämmschichtDickeInProzent.Value / 100.0;
                               return new
                               {
                                   a,
                                   anforderungDämmstärke
                               };
                           }).Select(a =>
                           {
                               // A 0.1 mm tolerance, so a 19.95 mm product counts as meeting a 20
                               // mm requirement.
                               var anforderungErfüllt = a.a.rohrDämmung.Dicke.InMilliMeter >= a.anforderungDämmstärke.InMilliMeter - 0.1;
                               return new
                               {
                                   a,
                                   anforderungErfüllt
                               };
                           }).OrderByDescending(a => a.anforderungErfüllt).ThenBy(a =>
                           {
                               if (!a.anforderungErfüllt)
                               {
                                   return -a.a.a.rohrDämmung.Dicke.InMilliMeter / a.a.a.rohrDämmung.Wärmeleitfähigkeit.InWattProMeterKelvin;
                               }

                               return a.a.a.rohrDämmung.Dicke.InMilliMeter;
                           }).Select(a => new { a.a.a.rohrDämmung, a.a.a.dämmstärke100, a.anforderungErfüllt })
                           .FirstOrDefault();
                // Null only when every candidate exceeded the maximum thickness; that case is an
                // error and the setting stays unchanged.
                if (rd1 == null)
                {
                    this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(teilstrecke.Rohr.ToString()), null), Talrovel.Messages.Contracts.MessageLevel.Error);
                    result = dämmung;
                }
                else
                {
                    // The best product falls short of the requirement; it is still used, but with
                    // a warning.
                    if (!rd1.anforderungErfüllt)
                    {
                        this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(teilstrecke.Rohr.ToString()), null), Talrovel.Messages.Contracts.MessageLevel.Warning);
                    }
                    dämmung.AusgelegterArtikel = rd1.rohrDämmung.DatanormLink;
                    dämmung.DämmschichtDicke = new Länge?(rd1.rohrDämmung.Dicke);
                    dämmung.Wärmeleitfähigkeit = new Wärmeleitfähigkeit?(rd1.rohrDämmung.Wärmeleitfähigkeit);
                    dämmstärke100Prozent = rd1.dämmstärke100;
                    result = dämmung;
                }
            }
            return result;
        }

        private static void BestimmeMaximalenRelativenSpaltFürSchlauchdämmung(IRohrDämmung[] availableDämmungen)
        {
            Verhältnis? maximalerRelativerSpalt = null;
            foreach (var gruppe in from rd in availableDämmungen
                                   orderby rd.Dicke, rd.Innendurchmesser
                                   group rd by rd.Dicke)
            {
                Länge innenradiusAbove = gruppe.First<IRohrDämmung>().Innendurchmesser.Value.Radius;
                foreach (IRohrDämmung rohrdämmung in gruppe.Skip(1))
                {
                    Länge difference = rohrdämmung.Innendurchmesser.Value.Radius - innenradiusAbove;
                    Verhältnis neuerRelativerSpalt = new Verhältnis(difference / innenradiusAbove);
                    if (maximalerRelativerSpalt == null || neuerRelativerSpalt > maximalerRelativerSpalt.Value)
                    {
                        maximalerRelativerSpalt = new Verhältnis?(neuerRelativerSpalt);
                    }
                    innenradiusAbove = rohrdämmung.Innendurchmesser.Value.Radius;
                }
            }
        }

        /// <summary>
        /// Insulation grade = actual thickness divided by the 100 % thickness; 20 mm against 40 mm
        /// gives 0.5. It is null when the maximum was exceeded, and zero when the setting still
        /// asks for design (AuslegungDämmungBenötigt). The argument must not be null; the only
        /// caller checks this.
        /// </summary>
        private Verhältnis? BerechneDämmungsGradNachNorm(Teilstrecke ausgelegteTeilstrecke, Dämmstärke100ProzentBerechnungsErgebnis dämmstärke100Prozent)
        {
            Verhältnis? result;
            if (ausgelegteTeilstrecke.Dämmung.DämmstoffBerechnungsArt != DämmstoffBerechnungsArt.AuslegungDämmungBenötigt)
            {
                if (!dämmstärke100Prozent.MaxDämmstärkeÜberschritten)
                {
                    result = new Verhältnis?(new Verhältnis(ausgelegteTeilstrecke.Dämmung.DämmschichtDicke.Value / dämmstärke100Prozent.Dämmstärke100Prozent));
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                result = new Verhältnis?(Verhältnis.Zero);
            }
            return result;
        }

        /// <summary>
        /// Processes every section, even after one has failed. Each failure is added to the
        /// messages as an error, and one exception listing all failed sections is thrown at the
        /// end, so the other sections still get their results first.
        /// </summary>
        public void BerechneDämmung(IEnumerable<Teilstrecke> teilstrecken, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            List<Teilstrecke> list = new List<Teilstrecke>();
            foreach (Teilstrecke teilstrecke in teilstrecken)
            {
                try
                {
                    this.BestimmeDämmungDerTeilstrecke(teilstrecke, teilstreckenTypSpezifischeOptionen);
                }
                catch (Talrovel.Messages.Contracts.TalrovelException messageException)
                {
                    this._messageCollection.Add(MessageFactory.CreateMessage(messageException, Talrovel.Messages.Contracts.MessageLevel.Error), true);
                    list.Add(teilstrecke);
                }
            }
            if (list.Count > 0)
            {
                throw new InvalidTeilstreckenException(list, Talrovel.Messages.Contracts.DitaText.Create_Deprecated(string.Format("Die Dämmung von {0} Teilstrecke(n) konnte nicht ermittelt werden.", list.Count), "MSG_TsDaemmungKonnteNichtErmitteltWerden"), null);
            }
        }

        /// <summary>
        /// Sets Teilstrecke.Dämmung for one section. Sections without a pipe are left untouched,
        /// and zero-length sections get no insulation. Any exception inside is rethrown as an
        /// InvalidTeilstreckenException carrying the original message.
        /// </summary>
        public void BestimmeDämmungDerTeilstrecke(Teilstrecke teilstrecke, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            if (teilstrecke.Rohr != null)
            {
                if (!(teilstrecke.Länge == Länge.Zero))
                {
                    try
                    {
                        TeilstreckenTypSpezifischeOption option = teilstreckenTypSpezifischeOptionen.GetOption(teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium);
                        if (option == null)
                        {
                            // A null option is treated as an error of the options, not as "no
                            // insulation".
                            throw new ArgumentException("GetOption() darf nicht null zurückgeben.");
                        }
                        Dämmung dämmung = teilstrecke.Merkmale.FestgelegteDämmung ?? option.GetAsDämmung();
                        // Clone, because the steps below write thickness, product and conductivity
                        // into the object, which would otherwise change the fixed setting or the
                        // shared option.
                        teilstrecke.Dämmung = dämmung.Clone();
                        string dämmNormId = teilstreckenTypSpezifischeOptionen.DämmNormId;
                        // A requirement exists only when a norm id is configured and that norm has
                        // a requirement for the section's medium.
                        bool hatNormAnforderung = dämmNormId != null && Talrovel.Common.BuildingServices.Contracts.DämmNormAnforderungenRepository.Anforderungen[new Talrovel.Common.BuildingServices.Contracts.DämmNormId(dämmNormId)].HatAnforderung(teilstrecke.Medium);
                        Dämmstärke100ProzentBerechnungsErgebnis dämmstärke100Prozent = null;
                        if (hatNormAnforderung)
                        {
                            if (!teilstrecke.Rohr.IsVorgedämmt)
                            {
                                // Only the three cases below change anything; any other
                                // calculation type leaves the clone as it is, with no 100 %
                                // result, so the grade becomes zero.
                                switch (teilstrecke.Dämmung.DämmstoffBerechnungsArt)
                                {
                                    case DämmstoffBerechnungsArt.NachKatalog:
                                        teilstrecke.Dämmung = this.BestimmeDämmungsProduktMitNormAnforderungen(teilstrecke, teilstrecke.Dämmung, out dämmstärke100Prozent, new Talrovel.Common.BuildingServices.Contracts.DämmNormId(dämmNormId));
                                        break;
                                    case DämmstoffBerechnungsArt.NachNorm:
                                        dämmstärke100Prozent = this.GetDämmstärke100Prozent(teilstrecke, teilstrecke.Dämmung.Wärmeleitfähigkeit.Value, new Talrovel.Common.BuildingServices.Contracts.DämmNormId(dämmNormId));
                                        // The percentage scales the norm thickness; the fictitious
                                        // article number must be built after this, because it
                                        // encodes the thickness.
                                        teilstrecke.Dämmung.DämmschichtDicke = new Länge?(dämmstärke100Prozent.Dämmstärke100Prozent * teilstrecke.Dämmung.DämmschichtDickeInProzent.Value / 100.0);
                                        this.SetzeDummyArtikelNummer(teilstrecke.Dämmung, teilstrecke.Rohr.Aussendurchmesser);
                                        break;
                                    case DämmstoffBerechnungsArt.Manuell:
                                        dämmstärke100Prozent = this.GetDämmstärke100Prozent(teilstrecke, teilstrecke.Dämmung.Wärmeleitfähigkeit.Value, new Talrovel.Common.BuildingServices.Contracts.DämmNormId(dämmNormId));
                                        // Manual data keep their own thickness; the 100 % value is
                                        // still computed so the grade can be rated.
                                        this.SetzeDummyArtikelNummer(teilstrecke.Dämmung, teilstrecke.Rohr.Aussendurchmesser);
                                        break;
                                }
                            }
                            else
                            {
                                // Runs while Dämmung is still the clone, so the
                                // AuslegungDämmungBenötigt check in GetDämmstärke100Prozent sees
                                // the configured type. The replacement below then uses the pipe's
                                // factory insulation with type Vorgedämmt, so the grade is
                                // computed.
                                dämmstärke100Prozent = this.GetDämmstärke100Prozent(teilstrecke, teilstrecke.Rohr.MittlereWärmeleitfähigkeitDämmung.Value, new Talrovel.Common.BuildingServices.Contracts.DämmNormId(dämmNormId));
                                teilstrecke.Dämmung = new Dämmung
                                {
                                    DämmschichtDicke = new Länge?(teilstrecke.Rohr.WanddickeDämmung.Value),
                                    Wärmeleitfähigkeit = teilstrecke.Rohr.MittlereWärmeleitfähigkeitDämmung,
                                    DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Vorgedämmt
                                };
                            }
                        }
                        else
                        {
                            if (!teilstrecke.Rohr.IsVorgedämmt)
                            {
                                switch (teilstrecke.Dämmung.DämmstoffBerechnungsArt)
                                {
                                    case DämmstoffBerechnungsArt.NachKatalog:
                                        teilstrecke.Dämmung = this.BestimmeDämmungProduktOhneNormAnforderungen(teilstrecke, teilstrecke.Dämmung);
                                        break;
                                    case DämmstoffBerechnungsArt.NachNorm:
                                        // NachNorm needs a norm requirement; without one this is
                                        // thrown and then wrapped by the catch below.
                                        throw new InvalidOperationException(string.Format("Interner Fehler bei der Dämmstoffberechnung. Eingestellte Dämmstoffberechnungsart '{0}' nicht erlaubt, da es beim Medium '{1}' keine Norm-Anforderungen an die Dämmung gibt.", teilstrecke.Dämmung.DämmstoffBerechnungsArt, teilstrecke.Medium));
                                    case DämmstoffBerechnungsArt.Manuell:
                                        this.SetzeDummyArtikelNummer(teilstrecke.Dämmung, teilstrecke.Rohr.Aussendurchmesser);
                                        break;
                                }
                            }
                            else
                            {
                                // A pre-insulated pipe always uses its own wall thickness and
                                // conductivity, whatever the options say.
                                teilstrecke.Dämmung = new Dämmung
                                {
                                    DämmschichtDicke = new Länge?(teilstrecke.Rohr.WanddickeDämmung.Value),
                                    Wärmeleitfähigkeit = teilstrecke.Rohr.MittlereWärmeleitfähigkeitDämmung,
                                    DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Vorgedämmt
                                };
                            }
                        }
                        // No 100 % result means a grade of zero, not null.
                        teilstrecke.Dämmung.DämmungsGradNachNorm = ((dämmstärke100Prozent != null) ? this.BerechneDämmungsGradNachNorm(teilstrecke, dämmstärke100Prozent) : new Verhältnis?(Verhältnis.Zero));
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidTeilstreckenException(teilstrecke, Talrovel.Messages.Contracts.DitaText.Create_Deprecated("Fehler beim Ermitteln der Teilstreckendämmung: " + ex.Message, "MSG_TsDaemmungErmittlungsFehler"), null);
                    }
                }
                else
                {
                    teilstrecke.Dämmung = null;
                }
            }
        }

        /// <summary>
        /// Returns null when the setting still asks for design. Otherwise it returns the 100 %
        /// result, and an error is reported if the maximum of 10 times the outer diameter was
        /// exceeded; the result is still returned and used.
        /// </summary>
        private Dämmstärke100ProzentBerechnungsErgebnis GetDämmstärke100Prozent(Teilstrecke teilstrecke, Wärmeleitfähigkeit wärmeleitfähigkeit, Talrovel.Common.BuildingServices.Contracts.DämmNormId dämmNormId)
        {
            Dämmstärke100ProzentBerechnungsErgebnis result = null;
            if (teilstrecke.Dämmung.DämmstoffBerechnungsArt != DämmstoffBerechnungsArt.AuslegungDämmungBenötigt)
            {
                result = this.BerechneDämmstärke100Prozent(teilstrecke, wärmeleitfähigkeit, dämmNormId);
                if (result.MaxDämmstärkeÜberschritten)
                {
                    this._messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(result.Dämmstärke100Prozent.GetGlobalDisplayStringInMm(null), teilstrecke.Rohr.Aussendurchmesser.GetGlobalDisplayStringInMm(null)), null), Talrovel.Messages.Contracts.MessageLevel.Error);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a supplier-neutral article number from thickness, outer diameter and conductivity
        /// in mW/(m·K), each formatted with three digits. Example: 20 mm, 22 mm and 0.035 W/(m·K)
        /// give INS-020-022-035. Thickness and conductivity must already be set.
        /// </summary>
        private void SetzeDummyArtikelNummer(Dämmung dämmung, Durchmesser außenDurchmesser)
        {
            string artikelNummer = string.Format("INS-{0:000}-{1:000}-{2:000}", dämmung.DämmschichtDicke.Value.InMilliMeter, außenDurchmesser.InMilliMeter, dämmung.Wärmeleitfähigkeit.Value.InWattProMeterKelvin * 1000.0);
            dämmung.AusgelegterArtikel = new Talrovel.Common.Domaintypes.DatanormLink("neutral", artikelNummer);
        }

        /// <summary>
        /// Reference heat transfer coefficient for the norm. It uses the norm thickness looked up
        /// without a conductivity, over the pipe wall plus an insulation layer at the norm's
        /// reference conductivity. The wall is modelled with copper's conductivity.
        /// </summary>
        private WärmeDurchgungskoeffizientRohr BerechneMaximalenWärmeDurchgangskoeffizient(Teilstrecke teilstrecke, Talrovel.Common.BuildingServices.Contracts.DämmNormId dämmNormId)
        {
            DämmNormAnforderung anforderung = this.GetAnforderung(teilstrecke, dämmNormId);
            Länge referenzDicke = anforderung.GetDicke(teilstrecke.Rohr.Aussendurchmesser, teilstrecke.Rohr.Innendurchmesser, teilstrecke.Rohr.Nennweite, null);
            RohrMaterialSchicht rohrMaterialSchicht = new RohrMaterialSchicht
            {
                InnenRadius = teilstrecke.Rohr.Innendurchmesser.Radius,
                Lambda = Kupfer.Wärmeleitfähigkeit,
                Wanddicke = teilstrecke.Rohr.WanddickeRohr
            };
            RohrMaterialSchicht dämmSchicht = new RohrMaterialSchicht
            {
                InnenRadius = rohrMaterialSchicht.InnenRadius + rohrMaterialSchicht.Wanddicke,
                Lambda = anforderung.ReferenzWärmeleitfähigkeit,
                Wanddicke = referenzDicke
            };
            return ThermodynamikBerechnung.BerechneWärmeDurchgangskoeffizient(new RohrMaterialSchicht[]
            {
                rohrMaterialSchicht,
                dämmSchicht
            });
        }

        /// <summary>
        /// Maps the section type to the floor/single/ring-line and distribution/riser flags of the
        /// requirement lookup. Types
        /// outside both lists pass false for both. TeilstreckenTyp and UmgebungsTemperatur must be
        /// set.
        /// </summary>
        private DämmNormAnforderung GetAnforderung(Teilstrecke teilstrecke, Talrovel.Common.BuildingServices.Contracts.DämmNormId dämmNormId)
        {
            TeilstreckenTyp? mediumTyp = teilstrecke.Merkmale.TeilstreckenTyp;
            var anforderungen = Talrovel.Common.BuildingServices.Contracts.DämmNormAnforderungenRepository.Anforderungen[dämmNormId];
            bool istEinzelStockwerksOderRingleitung;
            bool istVerteilOderSteigleitung;
            // Every type that is not drinking water takes the heating branch; heating has no
            // ring-line type in its first flag.
            if (mediumTyp.Value.IsTrinkwasser())
            {
                istEinzelStockwerksOderRingleitung = (mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.StockwerksLeitung
                                           || mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.EinzelZuleitung
                                           || mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.StockwerksRingleitung);
                istVerteilOderSteigleitung = (mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.VerteilungsLeitung
                                           || mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung);
            }
            else
            {
                istEinzelStockwerksOderRingleitung = (mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.StockwerksLeitung
                             || mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.EinzelZuleitung);
                istVerteilOderSteigleitung = (mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.VerteilungsLeitung
                                           || mediumTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.SteigOderFallLeitung);
            }
            // UmgebungsTemperatur is dereferenced with Value, so it must be set; the circulation
            // flag and the design temperature are passed to the norm lookup as well.
            return anforderungen.GetAnforderung(teilstrecke.Rohr.Innendurchmesser, teilstrecke.Rohr.Aussendurchmesser, teilstrecke.Rohr.Nennweite, teilstrecke.UmgebungsTemperatur.Value, teilstrecke.Medium, teilstrecke.IstZirkulierend, istEinzelStockwerksOderRingleitung, istVerteilOderSteigleitung, teilstrecke.AuslegungsTemperatur);
        }
    }
}
