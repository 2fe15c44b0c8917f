/*
 * Checks product sequences (Produktfolgen) from the product catalogue for data errors and returns
 * every finding as a German message string instead of stopping at the first one.
 * ValidateAdapterCreation pairs the pipes of a sequence and asks the adapter service whether a
 * connection can be built, and ValidateTstücke and ValidateKreuzstücke load branch fittings
 * through the shared TryAddVerzweigungsStück helper. ValidateVdi and
 * ValidateVentilEinsatzProduktfolgen check article properties and sequence sizes.
 * ValidateDruckverlustBerechnung builds one dummy component per catalogue article and runs
 * pressure-loss routines chosen from a predicate table. Every public check reads technical data
 * from the injected product data and appends findings to a local list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.SanitärObjekte;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.GewerkServices;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Produktdaten.Services.Validation;

using Talrovel.Common.Domaintypes;
namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    public class ProduktfolgenValidierungsService
    {
        /// <summary>
        /// Only ValidateTstücke reads this set, and a listed sequence skips both the largest-DN
        /// check and the per-pipe T-piece check there, because that loop iteration ends early.
        /// </summary>
        private static readonly HashSet<string> RohrFolgenToIgnore = new HashSet<string> { "130" }; // 'Rohre außen verzinkt' mit Muffe.

        private readonly IComponentRepository _bauteilRepository;
        private readonly IUnfilteredProductData _productData;
        private readonly IProductServices _productServices;
        private readonly IExceptionalProgressIndicator _progressIndicator;
        private readonly IBauteilFactory _bauteilFactory;
        /// <summary>
        /// Keyed by trade id and filled once in the constructor with entries for drinking water,
        /// heating and waste water only; ValidateAdapterCreation indexes it directly, so any other
        /// trade id throws KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<string, ValidationInfoService> _gewerkInfoServices;

        /// <summary>
        /// Each trade gets its own skip list, read from
        /// ProgramData/Material/Produktfolgen/&lt;prefix&gt;-ValidationInfos.xml, so exclusions for
        /// one trade never hide findings in another.
        /// </summary>
        private IDictionary<string, ValidationInfoService> CreateValidationInfoServices(string programDataPath)
        {
            const string basePath = "Produktfolgen";

            return new Dictionary<string, ValidationInfoService>
            {
                { TrinkwasserGewerk.Gewerk.Id, new ValidationInfoService(Path.Combine(programDataPath, "Material", basePath, "TW-ValidationInfos.xml"), TrinkwasserGewerk.Gewerk.Id) },
                { HeizungsGewerk.Gewerk.Id, new ValidationInfoService(Path.Combine(programDataPath, "Material", basePath, "HZ-ValidationInfos.xml"), HeizungsGewerk.Gewerk.Id) },
                { AbwasserGewerk.Gewerk.Id, new ValidationInfoService(Path.Combine(programDataPath, "Material", basePath, "AW-ValidationInfos.xml"), AbwasserGewerk.Gewerk.Id) },
            };
        }

        /// <summary>
        /// Stores the collaborators and builds the per-trade skip lists at once, so the program
        /// data folder from IApplicationFolders must be resolvable at construction time.
        /// </summary>
        public ProduktfolgenValidierungsService(
            IComponentRepository bauteilRepository,
            IUnfilteredProductData productData,
            IProductServices productServices,
            IExceptionalProgressIndicator progressIndicator,
            IBauteilFactory bauteilFactory,
            IApplicationFolders applicationFolders)
        {
            _bauteilRepository = bauteilRepository;
            _productData = productData;
            _productServices = productServices;
            _progressIndicator = progressIndicator;
            _bauteilFactory = bauteilFactory;
            _gewerkInfoServices = CreateValidationInfoServices(applicationFolders.ProgramData);
        }

        /// <summary>
        /// Returns one message per pipe pair for which the adapter service reports an exception,
        /// and one per article that cannot be found; an empty array means no problems.
        /// </summary>
        public string[] ValidateAdapterCreation(IEnumerable<IProduktfolge> rohrfolgen, string gewerkId, bool kraftschlüssig, bool dontValidateVerjüngungen)
        {
            // For waste water both the centroid check and narrowing are switched off for
            // GetAdapters; for every other trade both are on.
            var validateOriginalFlächenSchwerpunkt = gewerkId != AbwasserGewerk.Gewerk.Id;
            var validateKompatibleAnschlussFormen = true;
            var isVerjüngungPermitted = gewerkId != AbwasserGewerk.Gewerk.Id;

            var info = _gewerkInfoServices[gewerkId];

            var result = new List<string>();
            // Duplicates, as judged by RohrfolgenEqualityComparer, are removed and the result is
            // materialised so each sequence is checked once.
            rohrfolgen = rohrfolgen.Distinct(new RohrfolgenEqualityComparer()).ToArray();

            foreach (var rohrfolge in rohrfolgen)
            {
                if (info.IsSkipped(rohrfolge.Id)) continue;

                // The distinct links of all articles in the sequence are handed to GetAdapters, so
                // adapters are looked up against the whole sequence and not just the two pipes of
                // a pair.
                var datanormLinks = rohrfolge.Produkte.Select(p => p.DatanormLink).Distinct().ToArray();

                foreach (var produktfolgeItem in rohrfolge.Produkte)
                {
                    // The skip list accepts sequence ids, article links, single connections and
                    // connection pairs, and each is checked before the more expensive lookups.
                    if (info.IsSkipped(produktfolgeItem.DatanormLink)) continue;

                    try
                    {
                        // Items that are not pipes (fittings, insulation and so on) become null
                        // through the as-cast and are passed over; only a lookup that throws
                        // ProduktNotFoundException produces a message.
                        var rohr1 = _productData.TechnischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem.DatanormLink) as IRohr;

                        if (rohr1 is null) continue;

                        // Every ordered pair is visited, including a pipe paired with itself and
                        // both directions of each pair, because the output of rohr1 and the input
                        // of rohr2 differ in each direction.
                        foreach (var produktfolgeItem2 in rohrfolge.Produkte.ToArray())
                        {
                            if (info.IsSkipped(produktfolgeItem2.DatanormLink)) continue;

                            try
                            {
                                var rohr2 = _productData.TechnischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem2.DatanormLink) as IRohr;

                                if (rohr2 is null) continue;

                                // Pairs with a nominal width ratio outside 5/7 to 7/5 (about 0.714
                                // to 1.4) are not checked; for example DN 20 to DN 25 gives 0.8
                                // and is checked, while DN 15 to DN 25 gives 0.6 and is skipped.
                                var ratioNennweiten = (double)rohr1.Nennweite / rohr2.Nennweite;

                                if (ratioNennweiten < 5.0 / 7.0 || ratioNennweiten > 7.0 / 5.0)
                                {
                                    continue;
                                }

                                if (info.IsSkipped(rohr1.Ausgang)) continue;
                                if (info.IsSkipped(rohr2.Eingang)) continue;
                                if (info.IsSkipped(rohr1.Ausgang, rohr2.Eingang)) continue;

                                using (_progressIndicator.Show($"Adapterkombination für '{rohr1.Ausgang}' auf '{rohr2.Eingang}' bilden."))
                                {
                                    // A larger minimum connection diameter on the outgoing side
                                    // means the adapter would have to narrow; with
                                    // dontValidateVerjüngungen set, that case is checked only for
                                    // sequences the skip list marks as having narrowings.
                                    if (rohr1.Ausgang.MinimalerVerbindungsdurchmesserInMillimeter > rohr2.Eingang.MinimalerVerbindungsdurchmesserInMillimeter)
                                    {
                                        if (dontValidateVerjüngungen && !info.IsRohrfolgeMitVerjüngung(rohrfolge.Id))
                                        {
                                            continue;
                                        }
                                    }

                                    // Only the Exception property of the result is inspected; any
                                    // adapters found are not used further here.
                                    var adapterErmittlungsErgebnis = _productServices.AdapterErmittlungsService.GetAdapters(rohr1.Ausgang, rohr2.Eingang, datanormLinks, kraftschlüssig, validateKompatibleAnschlussFormen, isVerjüngungPermitted, validateOriginalFlächenSchwerpunkt, null);
                                    if (adapterErmittlungsErgebnis.Exception is not null)
                                    {
                                        result.Add($"Rohrfolgen '{rohrfolge.Id}-{rohrfolge.Name}': Fehler bei Adapterermittlung für '{rohr1.Ausgang}' auf '{rohr2.Eingang}'");
                                    }
                                }
                            }
                            catch (ProduktNotFoundException)
                            {
                                // This catch sits inside the outer loop, so an article that is
                                // missing in the inner loop is reported once for each pipe the
                                // outer loop visits.
                                result.Add($"Rohrfolgen '{rohrfolge.Id}-{rohrfolge.Name}': Artikel '{produktfolgeItem2.DatanormLink}' nicht gefunden");
                            }
                        }
                    }
                    catch (ProduktNotFoundException)
                    {
                        result.Add($"Rohrfolgen '{rohrfolge.Id}-{rohrfolge.Name}': Artikel '{produktfolgeItem.DatanormLink}' nicht gefunden");
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Every branch article of a sequence that is not a pipe is collected as a candidate
        /// T-piece, then two rules are checked: some T-piece must reach the largest pipe DN on all
        /// three connections, and each pipe needs a symmetric T-piece of exactly its DN with
        /// compatible connections.
        /// </summary>
        public string[] ValidateTstücke(IEnumerable<IProduktfolge> rohrfolgen, IMaterialRepository materialRepository, bool erlaubeNippNipp, Func<DatanormLink, bool> isDatanormLinkToIgnore)
        {
            var result = new List<string>();
            foreach (var rohrfolge in rohrfolgen.Distinct(new RohrfolgenEqualityComparer()))
            {
                var rohre = new List<IRohr>();
                var tformStücke = new List<ITformStück>();
                var ignore = false;
                // Items flagged by isDatanormLinkToIgnore are left out entirely, and the flag only
                // suppresses the "no pipes" message when the sequence ends up with no pipes.
                foreach (var produktfolgeItem in (IEnumerable<IProduktfolgeItem>)rohrfolge.Produkte)
                {
                    if (isDatanormLinkToIgnore is not null && isDatanormLinkToIgnore(produktfolgeItem.DatanormLink))
                    {
                        ignore = true;

                        continue;
                    }

                    var foundIt = false;

                    try
                    {
                        // A ProduktNotFoundException here only means the article is not a pipe, so
                        // it is tried next as a branch fitting.
                        var rohr = this._productData.TechnischeDatenRepository.GetProdukt<IRohr>(produktfolgeItem.DatanormLink);
                        rohre.Add(rohr);
                        foundIt = true;
                    }
                    catch (ProduktNotFoundException)
                    {
                    }

                    if (!foundIt)
                    {
                        this.TryAddVerzweigungsStück(
                            rohrfolge, produktfolgeItem, tformStücke, result,
                            typ => typ is VerzweigungsBauteilTyp.TStückSymmetrisch or VerzweigungsBauteilTyp.TStückMitInnenschulter, materialRepository, isDatanormLinkToIgnore);
                    }
                }

                if (rohre.Any())
                {
                    if (RohrFolgenToIgnore.Contains(rohrfolge.Id))
                    {
                        continue;
                    }

                    // Example: pipes DN 15, 20 and 25 give 25, and a T-piece whose three
                    // connections each have a minimum diameter of at least 25 mm passes this
                    // check.
                    var größteRohrDn = rohre.Max(rohr => rohr.Nennweite); // Maximum sollte für nichtsymmetrische Serien eine TStück ausreichen
                    if (!tformStücke.Any(t => t.VerzweigungAnschlussAbzweig.MinimalerVerbindungsdurchmesserInMillimeter >= größteRohrDn
                                              && t.VerzweigungAnschlussTdVon.MinimalerVerbindungsdurchmesserInMillimeter >= größteRohrDn
                                              && t.VerzweigungAnschlussTdNach.MinimalerVerbindungsdurchmesserInMillimeter >= größteRohrDn))
                    {
                        result.Add($"Rohrfolge '{rohrfolge.Id}-{rohrfolge.Name}': Fehler bei T-Stück-Prüfung. Größte gefundene Rohr-DN ist '{größteRohrDn}'. Es gibt kein T-Stück, bei dem alle Anschlüsse mindestens diese Nennweite haben.");
                    }
                }
                else if (!ignore)
                {
                    result.Add("Rohrfolge '" + rohrfolge.Id + "-" + rohrfolge.Name + "': Rohrfolge ohne Rohre gefunden.");
                }

                foreach (var rohr in rohre)
                {
                    var rohrDn = rohr.Nennweite;
                    try
                    {
                        // The double.Epsilon tolerance makes this an exact match of each
                        // connection diameter with the pipe DN, and compatibility is checked only
                        // for the pipe's Anschluss1, with muff-to-muff joints and the connection
                        // form check switched on.
                        if (!tformStücke.Any(tformStück =>
                        Math.Abs(tformStück.VerzweigungAnschlussAbzweig.MinimalerVerbindungsdurchmesserInMillimeter - rohrDn) < double.Epsilon
                                                          && Math.Abs(tformStück.VerzweigungAnschlussTdVon.MinimalerVerbindungsdurchmesserInMillimeter - rohrDn) < double.Epsilon
                                                          && Math.Abs(tformStück.VerzweigungAnschlussTdNach.MinimalerVerbindungsdurchmesserInMillimeter - rohrDn) < double.Epsilon
                                                          && IsRohrCompatibleToTStück(rohr, rohr.Anschluss1, tformStück,
                                                              tformStück.VerzweigungAnschlussAbzweig, erlaubeNippNipp, true, true)
                                                          && IsRohrCompatibleToTStück(rohr, rohr.Anschluss1, tformStück,
                                                              tformStück.VerzweigungAnschlussTdVon, erlaubeNippNipp, true, true)
                                                          && IsRohrCompatibleToTStück(rohr, rohr.Anschluss1, tformStück,
                                                              tformStück.VerzweigungAnschlussTdNach, erlaubeNippNipp, true, true)))
                        {
                            result.Add("Rohrfolge '" + rohrfolge.Id + "-" + rohrfolge.Name + "': "
                                + $"Fehler bei T-Stück-Prüfung. Symmetrisches T-Stück zum Rohr '{rohr.Beschreibung}' mit dem Anschluss '{rohr.Anschluss1}' fehlt."
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other findings, any failure here ends the whole validation,
                        // and only the message of the original exception is kept, together with
                        // the pipe and the sequence.
                        throw new Exception($"Fehler für Rohr '{rohr}' ('{rohr.DatanormLink}') von Produktfolge '{rohrfolge}':\r\n" + ex.Message);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Parameters rohr and tformStück are used only to name the culprit when the compatibility
        /// service throws NotImplementedException.
        /// </summary>
        private bool IsRohrCompatibleToTStück(IRohr rohr, IGeometrieAnschlussDaten rohrAnschluss, ITformStück tformStück, IGeometrieAnschlussDaten formstückAnschluss, bool erlaubeNippNipp, bool erlaubeMuffMuff, bool prüfeAnschlussForm)
        {
            try
            {
                return this._productServices.AnschlussKompatibilitätsService.IsCompatibleTo(rohrAnschluss, formstückAnschluss, erlaubeNippNipp, erlaubeMuffMuff, prüfeAnschlussForm);
            }
            catch (NotImplementedException ex)
            {
                // The message text decides the blame: if it mentions "anschluss1." the pipe is
                // named, otherwise the fitting.
                if (ex.Message.Contains("anschluss1.")) throw new Exception($"NotImplementedException für Rohr '{rohr.DatanormLink}': " + ex.Message);
                throw new Exception($"NotImplementedException für TFormstück '{tformStück.DatanormLink}': " + ex.Message);
            }
        }

        /// <summary>
        /// Collected cross pieces are not compared with the pipes, so the only findings come from
        /// TryAddVerzweigungsStück: articles that cannot be found, and inner-radius flags that
        /// contradict the article text.
        /// </summary>
        public string[] ValidateKreuzstücke(IEnumerable<IProduktfolge> rohrfolgen, IMaterialRepository materialRepository, Func<DatanormLink, bool> isDatanormLinkToIgnore)
        {
            var result = new List<string>();
            foreach (var rohrfolge in rohrfolgen.Distinct(new RohrfolgenEqualityComparer()))
            {
                var tformStücke = new List<IKreuzFormStück>();
                foreach (var produktfolgeItem in (IEnumerable<IProduktfolgeItem>)rohrfolge.Produkte)
                {
                    this.TryAddVerzweigungsStück(
                            rohrfolge, produktfolgeItem, tformStücke, result,
                            typ => typ is VerzweigungsBauteilTyp.Kreuzstück, materialRepository, isDatanormLinkToIgnore);
                }

                // Bei Kreuzstücken kann es unsymmetrische Anschlussformen geben in Abhängigkeit des Anschlusswinkels 30,45, 90, 65...
            }

            return result.ToArray();
        }

        /// <summary>
        /// Adds the article to formstücke when it loads as TFormstück and its branch type passes
        /// isMatchingBauteilTyp, then compares it with its article master data; articles of another
        /// type are dropped without a message.
        /// </summary>
        private void TryAddVerzweigungsStück<TFormstück>(IProduktfolge produktfolge, IProduktfolgeItem produktfolgeItem, List<TFormstück> formstücke, List<string> result, Func<VerzweigungsBauteilTyp, bool> isMatchingBauteilTyp, IMaterialRepository materialRepository, Func<DatanormLink, bool> isDatanormLinkToIgnore)
            where TFormstück : IVerzweigungsStück
        {
            try
            {
                var verzweigungsStück = this._productData.TechnischeDatenRepository.GetProdukt<TFormstück>(produktfolgeItem.DatanormLink);
                if (isMatchingBauteilTyp(verzweigungsStück.VerzweigungsBauteilTyp))
                {
                    formstücke.Add(verzweigungsStück);
                    // The article text is the only source that can reveal an inner radius, so a
                    // missing article is itself reported unless the ignore predicate covers the
                    // link.
                    var article = materialRepository.TryGetArticle(produktfolgeItem.DatanormLink.ToArticleLink());
                    if (article is not null)
                    {
                        // The search ignores case and covers the long text and both short texts,
                        // each null-checked; any hit combined with a missing HatAbzweigInnenradius
                        // flag counts as a contradiction.
                        if ((article.LongText is not null && article.LongText.ToLower().Contains("mit innenradius")
                            || (article.ShortText1 is not null && article.ShortText1.ToLower().Contains("mit innenradius"))
                            || (article.ShortText2 is not null && article.ShortText2.ToLower().Contains("mit innenradius")))
                            && !verzweigungsStück.HatAbzweigInnenradius)
                        {
                            result.Add($"Rohrfolge '{produktfolge.Id}-{produktfolge.Name}', '{produktfolgeItem.DatanormLink}': " + article.ShortText1 + " " + article.ShortText2 + ": "
                                + "Fehler: Laut Datanorm-Beschreibung hat das Verzweigungsbauteil einen Innenradius, aber das zugehörige Flag in den VDI-Daten ist nicht gesetzt.");
                        }
                    }
                    else
                    {
                        if (isDatanormLinkToIgnore is null || !isDatanormLinkToIgnore.Invoke(produktfolgeItem.DatanormLink))
                        {
                            result.Add($"Rohrfolge '{produktfolge.Id}-{produktfolge.Name}', '{produktfolgeItem.DatanormLink}': Fehler bei Verzweigungsbauteil-Prüfung: Datanorm-Artikel nicht gefunden.");
                        }
                    }
                }
            }
            catch (ProduktNotFoundException)
            {
            }
        }

        /// <summary>
        /// Only sequences whose Id is exactly "VENTILEINSATZ" are checked, and any count other than
        /// one is reported, including zero and two or more.
        /// </summary>
        public string[] ValidateVentilEinsatzProduktfolgen(IEnumerable<IProduktfolge> produktfolgen)
        {
            var result = new List<string>();
            foreach (var produktfolge in produktfolgen.Where(pf => pf.Id == "VENTILEINSATZ"))
            {
                if (produktfolge.Produkte.Count() != 1)
                {
                    result.Add($"Produktfolge '{produktfolge.Id}-{produktfolge.Name}': Für Ventileinsatz-Produktfolgen muss genau ein Artikel angegeben werden. Angegeben sind: {produktfolge.Produkte.Count()}");
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// ValidateProperties receives a context string built from category, sequence and product
        /// type, and writes its findings into result; articleLinksWithPropertiesToIgnore is passed
        /// through unchanged.
        /// </summary>
        public string[] ValidateVdi(IEnumerable<IProduktfolge> produktfolgen, IDictionary<string, string[]> articleLinksWithPropertiesToIgnore)
        {
            var result = new List<string>();
            foreach (var produktfolge in produktfolgen)
            {
                foreach (var produktfolgenItem in produktfolge.Produkte)
                {
                    try
                    {
                        foreach (var artikel in this._productData.TechnischeDatenRepository.GetProdukte<IProdukt>(new[] { produktfolgenItem.DatanormLink }))
                        {
                            VdiValidationService.ValidateProperties($"Kategorie '{artikel.ProductCategory}', Produktfolge '{produktfolge.Id}-{produktfolge.Name}': {artikel.GetType().Name}", artikel.DatanormLink, artikel, result, articleLinksWithPropertiesToIgnore);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception for one item is turned into a message, so one faulty
                        // article never stops the check of the rest.
                        result.Add($"Produktfolge '{produktfolge.Id}-{produktfolge.Name}', Artikel '{produktfolgenItem.DatanormLink}': {ex.Message}");
                    }
                }
            }
            return result.ToArray();
        }

        internal string[] ValidateDruckverlustBerechnung()
        {
            // The same technical data repository is returned for every trade id, while the
            // sequence groups are resolved per symbol and trade.
            return ValidateDruckverlustBerechnung(this._bauteilRepository, this._bauteilFactory, (symbolId, gewerkId) => this._productData.GewerksProduktfolgenGruppenRepository.GetProduktfolgenGruppe(symbolId, gewerkId), gewerkId => _productData.TechnischeDatenRepository);
        }

        /// <summary>
        /// Static and fed through delegates so it can run without an instance; for every component
        /// symbol and each registered class of the same kind, it builds one component per article
        /// of each sequence and runs the matching pressure-loss routine.
        /// </summary>
        public static string[] ValidateDruckverlustBerechnung(IComponentRepository bauteilRepository, IBauteilFactory bauteilFactory, Func<string, string, ProduktfolgenGruppe> getProduktfolgenGruppe, Func<string, ITechnischeDatenRepository> getTechnischeDatenRepository)
        {
            // Called before the factory is asked for its registered classes.
            LadeBauteilKlassenAssemblies();

            var result = new List<string>();

            using (var symbolIterator = bauteilRepository.Components.GetEnumerator())
            {
                while (symbolIterator.MoveNext())
                {
                    var symbol = symbolIterator.Current;

                    foreach (var bauteilKlassenInfo in bauteilFactory.GetRegisteredBauteilKlassen().Where(b => b.ComponentKind == symbol.ComponentKind))
                    {
                        // The trade id comes from the registered class, so one symbol can be
                        // checked under several trades.
                        var gewerkId = bauteilKlassenInfo.Trade.ToString();

                        try
                        {
                            var produktfolgen = getProduktfolgenGruppe(symbol.Id.ToString(), gewerkId).Produktfolgen.ToArray();

                            // Duplicate ids in a group are reported but not removed, so the
                            // sequences behind them are still checked one by one.
                            foreach (var id in produktfolgen.GroupBy(pf => pf.Id).Where(kv => kv.Count() > 1))
                            {
                                result.Add($"Doppelte Produktfolgen-ID '{id.Key}' in Bauteil '{symbol.Id}' von Gewerk {gewerkId}.");
                            }

                            foreach (var produktfolge in produktfolgen)
                            {
                                foreach (var artikel in produktfolge.Produkte)
                                {
                                    RohrnetzBauteil bauteil = null;

                                    try
                                    {
                                        // A fresh component is created for every article, so a
                                        // product or setting from a previous article never carries
                                        // over.
                                        bauteil = bauteilFactory.CreateBauteil(symbol.Id.ToString(), symbol.Name, "dummy", null, gewerkId);
                                        var bauteilMitProdukt = bauteil as IBauteilMitProdukt;
                                        // Components without a product still get a lookup, typed
                                        // as plain IProduct.
                                        var produktType = bauteilMitProdukt != null ? bauteilMitProdukt.GetProduktType() : typeof(IProdukt);
                                        var technischeDatenRepository = getTechnischeDatenRepository(gewerkId);
                                        var produkt = technischeDatenRepository.GetProdukt(artikel.DatanormLink, produktType);
                                        if (produkt is IRohrDämmung || produkt is ISanitärObjekt)
                                        {
                                            continue;
                                        }

                                        // Ersetze Formstück durch Dummy-Einbauteil, dass das Formstück an den restlichen Anschluss hängt.
                                        if (produkt is IFormstück)
                                        {
                                            // The fitting is wrapped as a non-reversed adapter
                                            // inside an otherwise empty reducer, so its pressure
                                            // loss is calculated through a component that only
                                            // holds the adapter.
                                            bauteil = new Reduzierstück(new IRohrnetzBauteil[0], new GerichteterAdapter(produkt as IAdapter, false));
                                        }

                                        // This runs after the fitting swap, so a reducer built
                                        // above is never skipped here.
                                        if (bauteil is PipeSegment && produkt is IRohr)
                                        {
                                            continue;
                                        }

                                        // The cast is repeated because bauteil may have just been
                                        // replaced by the reducer.
                                        var bauteilMitProdukt2 = bauteil as IBauteilMitProdukt;
                                        if (bauteil is IBauteilMitProdukt)
                                        {
                                            bauteilMitProdukt2.SetProduktMitProduktErmittlungsAttribut(technischeDatenRepository, artikel.DatanormLink);
                                        }

                                        // ThermoBox-Anzahl Geräte setzen, da Default 0 ist und keine Berechnung stattfindet
                                        if (bauteil is ThermoBox thermoBox)
                                        {
                                            thermoBox.Merkmale.FestgelegteAnzahlGeräteSpitzenlast = 1;
                                            thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation = 1;
                                        }
                                        // ÜS-Kv-Wert-Heizung setzen, da Default null ist und keine Berechnung stattfindet
                                        if (bauteil is WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz)
                                        {
                                            // 1 m³/h is used only so that the calculation has a
                                            // value to run with.
                                            wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.KvWertHeizung =
                                                KvWert.FromM3ProH(1.0);
                                        }

                                        foreach (var einbauteil in GetEinbauteile(bauteil))
                                        {
                                            // First takes the earliest entry whose predicate
                                            // matches; the last entry matches everything, so First
                                            // never fails for lack of a match.
                                            DruckverlustBerechnungsArten.First(kv => kv.Key(einbauteil)).Value(einbauteil, bauteil, result, produktfolge, artikel);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The null-conditional is needed because creating the
                                        // component may itself have thrown, leaving bauteil null.
                                        result.Add(
                                            $"Produktfolge '{produktfolge.Id}-{produktfolge.Name}': Fehler bei der Druckverlustberechnung des Bauteils '{bauteil?.DisplayName} ({symbol.Id})', Datanormlink '{artikel?.DatanormLink}'. Exception: {ex.Message}");
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing group lookup affects only this symbol and trade pair, and
                            // the loop goes on with the next class.
                            result.Add($"Fehler beim Zugriff auf Produktfolgengruppe '{symbol.Id}' von Gewerk '{gewerkId}': {ex.Message}");
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Each constructor call references a type from another assembly, which forces the runtime
        /// to load it.
        /// </summary>
        private static void LadeBauteilKlassenAssemblies()
        {
            // Damit die Persistence-Assemblies der Bauteile geladen werden. Sind in Bauteile.dll nur soft-dependencies.
            new AbsperrVentil();
            new Rückflussverhinderer();
            new Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen.HeizKörper();
            new Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.AnbindungsKanal();
        }

        /// <summary>
        /// Maps component predicates to checks, listed from specific types down to a catch-all; the
        /// results of the calculations are thrown away, so a check fails only by throwing, which
        /// the caller catches and reports, or by adding a message.
        /// </summary>
        private static readonly Dictionary<Predicate<RohrnetzBauteil>, Action<RohrnetzBauteil, RohrnetzBauteil, IList<string>, IProduktfolge, IProduktfolgeItem>> DruckverlustBerechnungsArten = new Dictionary<Predicate<RohrnetzBauteil>, Action<RohrnetzBauteil, RohrnetzBauteil, IList<string>, IProduktfolge, IProduktfolgeItem>>
        {
            {
                einbauteil => einbauteil is IEinzelVerbraucher,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                    // The cast is the check: if the product does not implement the interface the
                    // containing component expects, an InvalidCastException is raised and reported
                    // by the caller.
                    if (bauteil is DruckMinderer)
                    {
                        var produkt = (IDruckminderer)einbauteil.Produkt;
                    }
                    else if (bauteil is DruckErhöhungsAnlage)
                    {
                        var produkt = (IPumpe)einbauteil.Produkt;
                    }
                    else if (bauteil is EntnahmeSpülventil)
                    {
                        var produkt = (IArmaturMitNennweitenAbhängigenDruckverlust)einbauteil.Produkt;
                    }
                    else if (bauteil is TerminierungsBauteil)
                    {
                        // In der Simulation wird das terminierende Einbauteil nicht beachtet. Deshalb auch in der Validierung nicht
                        var produkt = (IProdukt)einbauteil.Produkt;
                    }
                    else
                    {
                        var produkt = (IEntnahmeArmatur)einbauteil.Produkt;
                    }
                }
            },
            {
                einbauteil => einbauteil is IApparateDruckverlust,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                    // Apparatus losses are checked only by casting the product to
                    // IEinbauteilMitDruckverlust.
                    var produkt = (IEinbauteilMitDruckverlust)einbauteil.Produkt;
                }
            },
            {
                einbauteil => einbauteil is VerzweigungsSegment,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                    ((VerzweigungsSegment)einbauteil).BerechneDruckverlust(Wasser.Fluid, Volumenstrom.FromLtrProMin(1.0), Temperatur.FromGradC(20.0), Durchmesser.FromMilliMeter(20.0), EinzelwiderstandsKurzzeichen.Equally);
                }
            },
            {
                einbauteil => einbauteil is RegulierVentil,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                }
            },
            {
                einbauteil => einbauteil is IEinzelWiderstand,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                    ((IEinzelWiderstand)einbauteil).BerechneDruckverlust(Wasser.Fluid, Volumenstrom.FromLtrProMin(1.0), Temperatur.FromGradC(20.0), Durchmesser.FromMilliMeter(15.0), Fließrichtung.Incoming);
                }
            },
            {
                einbauteil => einbauteil is IBauteilMitNennweitenAbhängigerDruckverlustBerechnung,
                (einbauteil, bauteil, messages, produktfolge, artikel) =>
                {
                    // An installed part gets here only if it matched none of the routines above,
                    // so it is flagged as lacking a pressure-loss calculation.
                    messages.Add($"Produktfolge '{produktfolge.Id}-{produktfolge.Name}': Druckverlustberechnung des Bauteils {bauteil.DisplayName}, Datanormlink '{artikel.DatanormLink}' fehlerhaft. Bauteil implementiert IBauteilMitNennweitenAbhängigerDruckverlustBerechnung. Einbauteile mit Druckverlustberechnung fehlen");
                }
            },
            {
                einbauteil => true,
                (einbauteil, bauteil, file, produktfolge, artikel) =>
                {
                }
            },
        };

        /// <summary>
        /// Flattens nested complex and series components recursively into their leaf parts; for
        /// example a complex part holding a series [A, B] and a part C yields [A, B, C].
        /// </summary>
        private static RohrnetzBauteil[] GetEinbauteile(RohrnetzBauteil bauteil)
        {
            if (bauteil is KomplexesBauteil komplexesBauteil)
            {
                return komplexesBauteil.Einbauteile.SelectMany(GetEinbauteile).ToArray();
            }

            if (bauteil is ReihenBauteil reihenBauteil)
            {
                return reihenBauteil.Einbauteile.SelectMany(GetEinbauteile).ToArray();
            }

            // Only a leaf returns itself, so a complex or series component with no parts yields an
            // empty array and nothing is dispatched for it.
            return new[] { bauteil };
        }
    }
}
