/*
 * Builds the rows of a product data report by walking each trade's catalog sources and turning
 * every product link into a ProduktDatenZeile. GetProdukte creates a trade-filtered product-series
 * group repository for each trade and passes it to the component, pipe, insulation and
 * connection-fitting collectors. After the trades it adds product sets and accessories. All
 * collectors funnel into TryCreateProdukt, which resolves the article and its successors, applies
 * the manufacturer filter and the validation mode, and drops rows listed as ignored. Each
 * collector counts its own rows against the optional MaxOutput limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Core.Material;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Core.Produktdaten.Reporting.Exceptions;
using Talrovel.Material.Articles;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Persistence.Xml;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.ProductSet;
using IProduktfolgenGruppenRepository = Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenRepository;

namespace Talrovel.Core.Produktdaten.Reporting.Services
{
    /// <summary>
    /// Sammelt die für Produktdatenreport benötigten Produktzeileninformationen.
    /// Nur eine Instanz pro DatenReport erzeugen (wegen Performance)!
    /// </summary>
    public class ProduktDatenZeilenRepository
    {
        /// <summary>
        /// Passed in place of a trade id when product-set rows are created, so it ends up in the
        /// GewerkName column of those rows.
        /// </summary>
        private const string ProduktSetKey = "Produktset";
        /// <summary>
        /// Passed in place of a trade id when accessory rows are created, so it ends up in the
        /// GewerkName column of those rows.
        /// </summary>
        private const string ZubehörKey = "Zubehör";
        private readonly IUnfilteredProductData _unfilteredProductData;
        private readonly IComponentRepository _bauteilRepository;
        private readonly string _programDataPath;
        /// <summary>
        /// Null or empty means every manufacturer is listed; otherwise only rows whose manufacturer
        /// id is in the set are kept.
        /// </summary>
        private readonly HashSet<string> _aufzuzählendeHersteller;
        /// <summary>
        /// Row limit, counted separately inside each collector call rather than across the whole
        /// report.
        /// </summary>
        private readonly int? _maxOutput;
        private readonly ProductDataValidationMode _productDataValidationMode;
        /// <summary>
        /// Rows built here are dropped when they match an entry of this set under
        /// ProduktDatenZeile's equality.
        /// </summary>
        private readonly HashSet<ProduktDatenZeile> _zuIgnorierendeProdukte;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly Derivat _derivat;
        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Per-trade configuration keyed by trade id, which GetProdukte iterates. Each entry holds
        /// a factory that builds the trade's pipe-series provider from a filtered repository, the
        /// trade's section types (used to derive insulation symbol ids), and a connection-fitting
        /// identifier.
        /// </summary>
        private readonly IDictionary<string, GewerkData> _gewerkData = new Dictionary<string, GewerkData>
        {
            {
                "Trinkwasser", new GewerkData(repo => (IRohrfolgeProvider)new Hydraulic.Trinkwasser.Services.Rohrfolgen.TrinkwasserRohrfolgeProvider
                {
                    // Only the group repository is supplied; the pipe listing here relies on
                    // nothing else from the provider.
                    ProduktfolgenGruppenRepository = repo,
                    AktiveRohrfolgenRepository = null,
                    RohrConfigurationRepository = null
                }, TeilstreckenTyp.TrinkwasserTeilstreckenTypen, "TW-ANSCHLUSSVERSCHRAUBUNGEN")
            },
            {
                "Heizung", new GewerkData(repo => (IRohrfolgeProvider)new Hydraulic.Heizung.Rohrfolgen.HeizungsRohrfolgeProvider
                {
                    ProduktfolgenGruppenRepository = repo,
                    AktiveRohrfolgenRepository = null,
                    RohrConfigurationRepository = null
                }, TeilstreckenTyp.HeizungsTeilstreckenTypen, "HZ-ANSCHLUSSVERSCHRAUBUNGEN")
            },
            {
                "Abwasser", new GewerkData(repo => (IRohrfolgeProvider)new Hydraulic.Abwasser.Rohrfolgen.AbwasserRohrfolgeProvider
                {
                    ProduktfolgenGruppenRepository = repo,
                    AktiveRohrfolgenRepository = null,
                    RohrConfigurationRepository = null
                }, TeilstreckenTyp.AbwasserTeilstreckenTypen, "AW-ANSCHLUSSVERSCHRAUBUNGEN")
            }
        };

        /// <summary>
        ///     Erstellt eine neue Instanz zum Gewinnen von ProduktDatenZeilen 
        ///     für den ProduktDatenZeilen
        /// </summary>
        public ProduktDatenZeilenRepository(ProduktdatenReportParameter parameter, IUnfilteredProductData unfilteredProductData, IManufacturerRepository manufacturerRepository)
        {
            // Also the root for the component library and the product-set and accessory file
            // searches.
            _programDataPath = parameter.ProgramDataPath;
            _unfilteredProductData = unfilteredProductData;
            // Copied into a HashSet so the per-product Contains check in
            // IstAufzuzählenderHersteller stays cheap.
            _aufzuzählendeHersteller = parameter.AufzuzählendeHersteller != null ? new HashSet<string>(parameter.AufzuzählendeHersteller) : null;
            _maxOutput = parameter.MaxOutput;
            _productDataValidationMode = parameter.ProductDataValidationMode;
            // A null parameter becomes an empty set so TryCreateProdukt can call Contains without
            // a null check.
            _zuIgnorierendeProdukte = parameter.ZuIgnorierendeProdukte ?? new HashSet<ProduktDatenZeile>();
            _materialRepository = parameter.MaterialRepository;
            // The component library is read from the BauteilLibrary subfolder for the current
            // derivative's id and then reused for every trade.
            _bauteilRepository = ComponentRepository.GetForPathAndId(Path.Combine(parameter.ProgramDataPath, "BauteilLibrary"), parameter.Derivat.Id, null);
            _manufacturerRepository = manufacturerRepository;
            _derivat = parameter.Derivat;
            // Captured once so every row computes its sales status against the same instant; it
            // can be overwritten before GetProdukte is called.
            Now = DateTime.Now;
        }

        /// <summary>
        /// Gibt die ProduktDatenZeilen
        /// zurück. 
        /// </summary>
        public IEnumerable<ProduktDatenZeile> GetProdukte()
        {
            // Rows are collected in a list, so the sequence is materialized before it is returned.
            var result = new List<ProduktDatenZeile>();
            foreach (var gewerkId in _gewerkData.Keys)
            {
                // One filtered view per trade, limited to the given trade and to the derivative
                // returned by the lambda; it is shared by all four collectors for that trade.
                var gefiltertesProduktfolgenGruppenRepository = new GefiltertesProduktfolgenGruppenRepository(_unfilteredProductData.GewerksProduktfolgenGruppenRepository, () => _derivat, gewerkId);
                result.AddRange(GetBauteilProdukte(gewerkId, gefiltertesProduktfolgenGruppenRepository));
                // The pipe provider is built from the same filtered repository, so pipe series
                // obey the same trade and derivative filter.
                var rohrfolgeProvider = _gewerkData[gewerkId].RohrfolgenProviderFactory(gefiltertesProduktfolgenGruppenRepository);
                result.AddRange(GetRohrProdukte(gewerkId, rohrfolgeProvider));
                result.AddRange(GetDämmungsProdukte(gewerkId, gefiltertesProduktfolgenGruppenRepository));
                result.AddRange(GetAnschlussVerschraubungsProdukte(gewerkId, gefiltertesProduktfolgenGruppenRepository));
            }

            // Product sets and accessories do not depend on a trade, so they are added once after
            // the loop.
            result.AddRange(GetProduktSetProdukte());
            result.AddRange(GetZubehörProdukte());

            return result;
        }


        private IEnumerable<ProduktDatenZeile> GetRohrProdukte(string gewerkId, IRohrfolgeProvider rohrfolgeProvider)
        {
            var result = new List<ProduktDatenZeile>();
            var produktAnzahl = 0;
            // Pipe series arrive grouped; every product of every series in every group is visited.
            foreach (var rohrfolgenMitRohrSymbolNachRohrArt in rohrfolgeProvider.GetGruppierteRohrfolgenMitRohrSymbols())
            {
                foreach (var rohrfolgeMitRohrSymbol in rohrfolgenMitRohrSymbolNachRohrArt)
                {
                    foreach (var produkt in rohrfolgeMitRohrSymbol.Rohrfolge.Produkte)
                    {
                        // A product without a link has a null manufacturer id and passes only when
                        // no manufacturer filter is set.
                        if (!IstAufzuzählenderHersteller(produkt.DatanormLink?.HerstellerId)) continue;

                        // Pipe rows have no category; the series name fills the product-series
                        // column, the series id fills the symbol-or-pipe-system id, and the
                        // display name fills the name.
                        var produktZeile = TryCreateProdukt(produkt.DatanormLink, gewerkId, "", rohrfolgeMitRohrSymbol.Rohrfolge.Name, rohrfolgeMitRohrSymbol.Rohrfolge.Id, rohrfolgeMitRohrSymbol.DisplayName, ProduktArt.Rohr, HerkunftsTyp.Hydraulisch);
                        if (produktZeile == null) continue;

                        result.Add(produktZeile);
                        produktAnzahl++;
                        // Example with MaxOutput 3: the third row added returns at once, so later
                        // series of this trade are not read.
                        if (_maxOutput.HasValue && produktAnzahl >= _maxOutput.Value) return result;
                    }
                }
            }

            return result;
        }

        private bool IstAufzuzählenderHersteller(string herstellerId)
        {
            // Empty and null filter sets both mean "no restriction".
            return _aufzuzählendeHersteller == null || !_aufzuzählendeHersteller.Any() ||
                   _aufzuzählendeHersteller.Contains(herstellerId);
        }

        private IEnumerable<ProduktDatenZeile> GetBauteilProdukte(string gewerkId, IProduktfolgenGruppenRepository produktfolgenGruppenRepository)
        {
            // Layers that belong to the trade; they decide which library components count for it.
            var layerIds = GewerkSettings.GewerksLayer[gewerkId];
            var result = new List<ProduktDatenZeile>();
            // A component is kept if it has no symbol, or if its symbol is visible and lies on at
            // least one of the trade's layers.
            var components = _bauteilRepository.Components
                .Where(b => b.Symbol == null || b.Symbol != null && b.Symbol.Layers.Any(l => layerIds.Contains(l) && b.Symbol.Visible))
                .ToArray();
            var produktAnzahl = 0;
            foreach (var component in components)
            {
                // The category depends on the trade, so the same component may appear with
                // different categories per trade.
                var kategorie = component.ComponentProductInformation.GetKategorie(gewerkId);
                // The component id serves as the key of its product-series group; components
                // without a group give no rows.
                var produktfolgenGruppe = produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(component.Id.ToString());
                if (produktfolgenGruppe == null) continue;

                // The counter is passed by ref so the limit covers all components of this trade
                // together, not each group on its own.
                result.AddRange(GetProdukteVonProduktfolgenGruppe(produktfolgenGruppe, component.Id.ToString(), gewerkId, kategorie, component.Name, ProduktArt.Bauteil, ref produktAnzahl, out var isMaxProdukte));
                if (isMaxProdukte) return result;
            }

            return result;
        }

        /// <summary>
        /// Expands one product-series group into rows and advances the caller's shared counter;
        /// isMaxProdukte tells the caller to stop when the limit is reached.
        /// </summary>
        private IEnumerable<ProduktDatenZeile> GetProdukteVonProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string symbolId, string gewerkId, string kategorie, string bauteilName, ProduktArt produktArt, ref int produktAnzahl, out bool isMaxProdukte)
        {
            var result = new List<ProduktDatenZeile>();
            isMaxProdukte = false;
            // A connection-fitting group with a single product series leaves the product-series
            // name empty, since it adds nothing; in every other case the series name is written.
            var onlyOneProduktfolge = produktArt == ProduktArt.Anschlussverschraubung && produktfolgenGruppe.Produktfolgen.Count == 1;

            foreach (var produktfolge in produktfolgenGruppe.Produktfolgen)
            {
                foreach (var produkt in produktfolge.Produkte)
                {
                    if (!IstAufzuzählenderHersteller(produkt.DatanormLink?.HerstellerId)) continue;

                    var produktZeile = TryCreateProdukt(produkt.DatanormLink,
                        gewerkId,
                        kategorie,
                        onlyOneProduktfolge ? string.Empty : produktfolge.Name,
                        symbolId,
                        bauteilName,
                        produktArt,
                        HerkunftsTyp.Hydraulisch);
                    if (produktZeile == null) continue;

                    result.Add(produktZeile);
                    produktAnzahl++;
                    // Keeps going unless a limit is set and reached, e.g. limit 5 with
                    // produktAnzahl 5 stops here.
                    if (!_maxOutput.HasValue || produktAnzahl < _maxOutput.Value) continue;

                    isMaxProdukte = true;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the article only when a link exists, then delegates; a missing link or an
        /// unknown article yields a null article, which the overload below handles according to the
        /// validation mode.
        /// </summary>
        private ProduktDatenZeile TryCreateProdukt(DatanormLink datanormLink, string gewerkId, string kategorie, string produktfolgeName, string bauteilId, string bauteilName, ProduktArt produktArt, HerkunftsTyp herkunftsTyp)
        {
            IArticle artikel = datanormLink != null ? _materialRepository.TryGetArticle(datanormLink.ToArticleLink()) : null;
            return TryCreateProdukt(artikel, datanormLink, gewerkId, kategorie, produktfolgeName, bauteilId, bauteilName, produktArt, herkunftsTyp);
        }
        
        /// <summary>
        /// Builds one row and returns null when the row is to be dropped: an ignored pipe link, an
        /// incomplete product in suppress mode, or a match in the ignore set. In break mode
        /// incomplete data throws InvalidProduktdatenException.
        /// </summary>
        private ProduktDatenZeile TryCreateProdukt(IArticle artikel, DatanormLink datanormLink, string gewerkId, string kategorie, string produktfolgeName, string bauteilId, string bauteilName, ProduktArt produktArt, HerkunftsTyp herkunftsTyp)
        {
            string nachfolgeLinks = string.Empty;
            string nachfolgeKurztext = string.Empty;
            if (artikel?.Successors?.Any() == true)
            {
                // If any successor belongs to another manufacturer, the full link text is listed
                // so the manufacturer is visible; otherwise the article numbers alone are enough.
                if (artikel.Successors.Any(s => s.ManufacturerId != artikel.ArticleLink.ManufacturerId))
                {
                    nachfolgeLinks = string.Join(", ", artikel.Successors.Select(s => s.ToString()));
                }
                else
                {
                    nachfolgeLinks = string.Join(", ", artikel.Successors.Select(s => s.ArticleNumber));
                }

                // Only the first successor's short text is reported.
                var nachfolger = artikel.Successors.First();
                var nachfolgeArtikel = nachfolger != null ? _materialRepository.TryGetArticle(nachfolger) : null;
                if (nachfolgeArtikel != null)
                {
                    // Both short texts are joined without a separator and trimmed.
                    nachfolgeKurztext = (nachfolgeArtikel.ShortText1 + nachfolgeArtikel.ShortText2).Trim();
                }
                else
                {
                    // A placeholder text marks a successor that the material repository does not
                    // know.
                    nachfolgeKurztext = $"<Nachfolger-Artikel nicht gefunden: '{nachfolger}'>";
                }
            }

            // A missing article gets a placeholder short text naming the link.
            var kurztext1 = artikel != null ? artikel.ShortText1 ?? string.Empty : $"<Artikel nicht gefunden: '{datanormLink}'>";
            // Links on the special ignore list bypass validation: for pipes the row is dropped,
            // for other kinds it is kept with an empty short text.
            if (artikel == null && datanormLink != null && SpecialArticleLinks.ArticleLinksToIgnore.Contains(datanormLink.ToArticleLink()))
            {
                if (produktArt == ProduktArt.Rohr) return null;
                kurztext1 = string.Empty;
            }
            else 
            {
                // Cases are tested in order, so in break mode a missing link is reported before a
                // missing article id, manufacturer id or article. Any other mode falls through and
                // the row keeps its placeholder texts.
                switch (_productDataValidationMode)
                {
                    case ProductDataValidationMode.UnterdrückeUnvollständigeProdukte when datanormLink == null || datanormLink.ArtikelId == null || datanormLink.HerstellerId == null || artikel == null:
                        return null;
                    case ProductDataValidationMode.BreakOnUnvollständigeProdukte when datanormLink == null:
                        throw new InvalidProduktdatenException("DatanormLink von Produkt ist nicht gesetzt.");
                    case ProductDataValidationMode.BreakOnUnvollständigeProdukte when datanormLink.ArtikelId == null:
                        throw new InvalidProduktdatenException("ArtikelId von Produkt ist nicht gesetzt.");
                    case ProductDataValidationMode.BreakOnUnvollständigeProdukte when datanormLink.HerstellerId == null:
                        throw new InvalidProduktdatenException("HerstellerId von Produkt ist nicht gesetzt.");
                    case ProductDataValidationMode.BreakOnUnvollständigeProdukte when artikel == null:
                        throw new InvalidProduktdatenException($"Artikel '{datanormLink}' nicht in Datanorm gefunden.");
                }
            }

            // Rows without an article are marked Vorgemerkt.
            var salesStatus = artikel?.ComputeSalesStatus(Now) ?? SalesStatus.Vorgemerkt;

            var result = new ProduktDatenZeile
            {
                ArtikelId = datanormLink?.ArtikelId ?? "<Artikel-Nummer nicht gesetzt>",
                BauteilKategorie = kategorie,
                GewerkName = gewerkId,
                HerkunftsTyp = herkunftsTyp,
                HerstellerId = datanormLink?.HerstellerId ?? "<Hersteller nicht gesetzt>",
                HerstellerName = datanormLink?.HerstellerId != null ? _manufacturerRepository.TryGetManufacturer((ManufacturerId)datanormLink.HerstellerId)?.Name ?? $"<Unbekannter Hersteller: '{datanormLink.HerstellerId}'>" : "<Hersteller nicht gesetzt>",
                Kurztext1 = kurztext1,
                Kurztext2 = artikel?.ShortText2 ?? string.Empty,
                ProduktArt = produktArt,
                ProduktfolgenName = produktfolgeName,
                SymbolOrRohrsystemId = bauteilId,
                SymbolOrRohrsystemName = bauteilName,
                SalesStatus = salesStatus,
                DiscontinuedStart = artikel?.DiscontinuedStart,
                NachfolgerProduktLinks = nachfolgeLinks,
                Nachfolger1Kurztext = nachfolgeKurztext
            };

            // Checked after the row is fully built, since the comparison is against complete rows.
            if (_zuIgnorierendeProdukte.Contains(result))
                return null;

            return result;
        }

        /// <summary>
        /// Reference time for ComputeSalesStatus; set in the constructor.
        /// </summary>
        public DateTime Now { get; set; }

        private IEnumerable<ProduktDatenZeile> GetDämmungsProdukte(string gewerkId, IProduktfolgenGruppenRepository produktfolgenGruppenRepository)
        {
            // Each section type maps to an insulation symbol id; Distinct makes sure a group
            // shared by several types is read only once.
            var dämmungsIds = _gewerkData[gewerkId].TeilstreckenTypen.Select(Dämmung.GetDämmungsSymbolId).Distinct().ToArray();
            var produktAnzahl = 0;
            var result = new List<ProduktDatenZeile>();
            foreach (var dämmungsId in dämmungsIds)
            {
                var produktfolgenGruppe = produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(dämmungsId);
                if (produktfolgenGruppe == null) continue;

                // Insulation rows carry no category or name; the insulation id fills the symbol
                // column.
                result.AddRange(GetProdukteVonProduktfolgenGruppe(produktfolgenGruppe, dämmungsId, gewerkId, "", "", ProduktArt.Dämmung, ref produktAnzahl, out var isMaxProdukte));
                if (isMaxProdukte) return result;
            }

            return result;
        }

        private IEnumerable<ProduktDatenZeile> GetAnschlussVerschraubungsProdukte(string gewerkId, IProduktfolgenGruppenRepository produktfolgenGruppenRepository)
        {
            // Connection-fitting identifiers configured for the trade in _gewerkData.
            var verschraubungsProduktfolgeIds = _gewerkData[gewerkId].AnschlussVerschraubungsProduktfolgenIds;
            var produktAnzahl = 0;
            var result = new List<ProduktDatenZeile>();
            foreach (var produktfolgenausbaId in verschraubungsProduktfolgeIds)
            {
                var produktfolgenGruppe = produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(produktfolgenausbaId);
                if (produktfolgenGruppe == null) continue;

                // Connection-fitting rows are the only kind for which
                // GetProdukteVonProduktfolgenGruppe may blank the series name.
                result.AddRange(GetProdukteVonProduktfolgenGruppe(produktfolgenGruppe, produktfolgenausbaId, gewerkId, "", "", ProduktArt.Anschlussverschraubung, ref produktAnzahl, out var isMaxProdukte));
                if (isMaxProdukte) return result;
            }

            return result;
        }

        private IEnumerable<ProduktDatenZeile> GetProduktSetProdukte()
        {
            // Product-set files are searched recursively below the Material folder of the program
            // data path.
            var productSets = new ProductSetCollection(Directory.GetFiles(Path.Combine(_programDataPath, @"Material\"), "*.productSet", SearchOption.AllDirectories));

            var link = new List<DatanormLink>();
            foreach (var productSet in productSets)
            {
                // Sets whose article is unknown to the material repository are left out.
                if (_materialRepository.TryGetArticle(productSet.ArticleLink) == null)
                    continue;

                link.Add(productSet.ArticleLink.ToDatanormLink());
            }

            // Returns rows only for product sets whose article exists, de-duplicated and capped in
            // CreateProdukte.
            return CreateProdukte(link, ProduktArt.Produktset, HerkunftsTyp.Produktset, ProduktSetKey);
        }

        private IEnumerable<ProduktDatenZeile> GetZubehörProdukte()
        {
            // Unlike product sets, accessory files are searched in the whole program data path.
            var dateiPfade = Directory.GetFiles(_programDataPath, "*.accessories", SearchOption.AllDirectories);
            var zubehörRegeln = XmlRegelReader.LoadRegeln(dateiPfade, false);

            var link = new List<DatanormLink>();
            foreach (var zubehörRegel in zubehörRegeln)
            {
                // Each rule adds the links of its accessory articles; rules may give none.
                link.AddRange(TryGetZubehörLinks(zubehörRegel));
            }

            return CreateProdukte(link, ProduktArt.Zubehör, HerkunftsTyp.Zubehör, ZubehörKey);
        }

        /// <summary>
        /// Shared by product sets and accessories: duplicate links are removed first, then each
        /// remaining link is filtered by manufacturer, turned into a row and counted against the
        /// limit.
        /// </summary>
        private IEnumerable<ProduktDatenZeile> CreateProdukte(IEnumerable<DatanormLink> datanormLinks, ProduktArt produktArt, HerkunftsTyp herkunftsTyp, string key)
        {
            // Duplicates collapse here, e.g. one accessory named by three rules yields one row.
            var uniqueLinks = datanormLinks.Distinct().ToArray();
            var produktAnzahl = 0;
            var result = new List<ProduktDatenZeile>();

            foreach (var link in uniqueLinks)
            {
                if (!IstAufzuzählenderHersteller(link.HerstellerId))
                    continue;

                // The key stands in for the trade id; category, series and symbol columns stay
                // empty.
                var produkt = TryCreateProdukt(link, key, string.Empty, string.Empty, string.Empty, string.Empty, produktArt, herkunftsTyp);
                if (produkt == null)
                    continue;

                result.Add(produkt);
                produktAnzahl++;
                if (_maxOutput.HasValue && produktAnzahl >= _maxOutput.Value) return result;
            }

            return result;
        }

        /// <summary>
        /// Lazily yields the links of a rule's accessory articles that exist in the material
        /// repository.
        /// </summary>
        private IEnumerable<DatanormLink> TryGetZubehörLinks(AccessoryRule rule)
        {
            // A rule that suppresses the original article contributes no links.
            if (rule.SuppressOriginal)
                yield break;

            foreach (var zubehör in rule.EnumerateAccessoryArticles())
            {
                if (string.IsNullOrEmpty(zubehör.ArticleLink.ManufacturerId) || string.IsNullOrEmpty(zubehör.ArticleLink.ArticleNumber))
                {
                    rule.Conditions.FirstOrDefault(c => c.FieldName.ToLower() == "manufacturer");
                    rule.Conditions.FirstOrDefault(c => c.FieldName.ToLower() == "datanorm");
                }

                // Accessories whose article cannot be found are skipped, so only known articles
                // reach the report.
                if (_materialRepository.TryGetArticle(zubehör.ArticleLink) == null)
                    continue;

                yield return new DatanormLink(zubehör.ArticleLink.ManufacturerId, zubehör.ArticleLink.ArticleNumber);
            }
        }
    }
}
