/*
 * Represents one accumulated parts-list row for display, editing and reporting, wrapping a
 * KumulierteStücke whose Stück supplies quantity, unit price and article link. SetDaten fills
 * texts, sort keys, group names, manufacturer data and material costs from the repositories, and
 * installs lazy getters for the product image, the dimensions text and the manufacturer logo. The
 * user can raise the total quantity by an absolute extra count or by a percentage surcharge, and
 * can overwrite the material costs, which are turned back into the unit price on the Stück. Most
 * computed properties read through to the Stück, so KumulierteStücke must be assigned before they
 * are used.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Utils;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.ViewModels;
using IronSoftware.Drawing;
using System;
using System.Diagnostics;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
    [DebuggerDisplay("StückViewModel: {Stück}, Menge={Menge}, AnzahlManuell={AnzahlManuell}")]
    public class StückViewModel : ViewModelBase, IGroupAble
    {
        private AnyBitmap _produktBild;
        private AnyBitmap _herstellerLogo;
        private const string Sonstige = "Sonstige";
        private const string MaxOrderId = "\u00FF\u00FF\u00FF\u00FF\u00FF\u00FF\u00FF"; //Sorgt dafür das, wenn die Sortierung nach ManufacturerOrderId geht , an letzter stelle kommt. ("ÿÿÿÿÿÿÿ");
        private double? _anzahlManuell;
        private Verhältnis? _prozentualerZuschlagManuell;
        private MaterialOptions _materialOptions;
        private IExternesPreisRepository _externesPreisRepository;

        /// <summary>
        /// The manual count and the manual percentage surcharge exclude each other. Setting one
        /// clears the other, a zero is stored as null, and the empty property name tells bindings
        /// that every property may have changed.
        /// </summary>
        public double? AnzahlManuell
        {
            get => _anzahlManuell;
            set
            {
                if (value != _anzahlManuell)
                {
                    _anzahlManuell = value;
                    if (_anzahlManuell == 0.0)
                    {
                        _anzahlManuell = null;
                    }

                    _prozentualerZuschlagManuell = null;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public Verhältnis? ProzentualerZuschlagManuell
        {
            get => _prozentualerZuschlagManuell;
            set
            {
                if (value != _prozentualerZuschlagManuell)
                {
                    _prozentualerZuschlagManuell = value;
                    if (_prozentualerZuschlagManuell == Verhältnis.Zero)
                    {
                        _prozentualerZuschlagManuell = null;
                    }

                    _anzahlManuell = null;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        /// <summary>
        /// Editing the costs reverses BerechneMaterialKosten. With a 10 % discount and a 20 %
        /// surcharge the factor is 0.9 × 1.2 = 1.08, so entering 108 sets Einzelpreis to 100. This
        /// needs SetDaten to have stored the material options first, and it writes the new unit
        /// price to the external price repository when one was given.
        /// </summary>
        public decimal EditableMaterialKosten
        {
            get => MaterialKosten;
            set
            {
                MaterialKosten = value;
                //Kalkulieren anstatt das MAterialKosten in Stück.Einzelpreis übernommen wird damit Einzelpreis
                // kein Aufschlag und kein rabatt hat.
                KumulierteStücke.Stück.Einzelpreis = MaterialKosten / ((decimal)(1 - Verhältnis.FromProzent(_materialOptions.EkMaterialkostenRabatt).Value) * (decimal)(1 + Verhältnis.FromProzent(_materialOptions.VkMaterialkostenZuschlag).Value));
                _externesPreisRepository?.SetArtikelPreis(DatanormLink, KumulierteStücke.Stück.Einzelpreis);
                OnPropertyChanged(string.Empty);
            }
        }

        public decimal MaterialKosten { get; set; }

        /// <summary>
        /// Multiplies the unit cost by AnzahlGesamt, so changes to the manual count or surcharge
        /// show up here.
        /// </summary>
        public decimal GesamtMaterialKosten => MaterialKosten * (decimal)AnzahlGesamt;
        public decimal GesamtPreis => GesamtMaterialKosten;
        public KumulierteStücke KumulierteStücke { get; set; }
        /// <summary>
        /// Shows the display value of the parsed unit, or the raw unit string when parsing yields
        /// no display value.
        /// </summary>
        public string MengeneinheitDisplayName => QuantityUnitParser.Parse(KumulierteStücke.Stück.MengenEinheit)?.GetDisplayValue() ?? KumulierteStücke.Stück.MengenEinheit;
        public Stück Stück => KumulierteStücke.Stück;
        public string Gewerk => Stück.Gewerk;
        public string Langtext { get; set; }
        private string _dimensionsText;

        /// <summary>
        /// The getter runs only on the first read and its result is cached. A null text is cached
        /// as an empty string, so a missing article is not looked up again.
        /// </summary>
        public string DimensionsText => _dimensionsText ??= DimensionsTextGetter?.Invoke(DatanormLink) ?? string.Empty;
        public Func<DatanormLink, string> DimensionsTextGetter { get; set; }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }
        public string Position { get; set; }
        public string HerstellerInfos { get; set; }
        public string HauptWarengruppenBezeichnung { get; set; }
        public string WarengruppenBezeichnung { get; set; }

        public AnyBitmap ProduktBild
        {
            // Created on the first read through ProduktBildCreator. A null result is not cached,
            // so the creator runs again on the next read.
            get => _produktBild ??= ProduktBildCreator?.Invoke(DatanormLink);
            set => _produktBild = value;
        }

        public Func<DatanormLink, AnyBitmap> ProduktBildCreator { get; set; }

        public AnyBitmap HerstellerLogo => _herstellerLogo ??= HerstellerLogoCreator?.Invoke();
        public Func<AnyBitmap> HerstellerLogoCreator { get; set; }
        public GliederungsEbene[] GliederungsEbenen { get; set; }
        /// <summary>
        /// The level properties return the id, long text or display name of the first five levels,
        /// or an empty string when fewer levels exist. GliederungsEbenen must not be null.
        /// </summary>
        public string Ebene1 => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].Id : string.Empty;
        public string Ebene2 => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].Id : string.Empty;
        public string Ebene3 => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].Id : string.Empty;
        public string Ebene4 => GliederungsEbenen.Length > 3 ? GliederungsEbenen[3].Id : string.Empty;
        public string Ebene5 => GliederungsEbenen.Length > 4 ? GliederungsEbenen[4].Id : string.Empty;
        public string Ebene1Langtext => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].Langtext : string.Empty;
        public string Ebene2Langtext => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].Langtext : string.Empty;
        public string Ebene3Langtext => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].Langtext : string.Empty;
        public string Ebene1DisplayText => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].DisplayName : string.Empty;
        public string Ebene2DisplayText => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].DisplayName : string.Empty;
        public string Ebene3DisplayText => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].DisplayName : string.Empty;
        public string Ebene4DisplayText => GliederungsEbenen.Length > 3 ? GliederungsEbenen[3].DisplayName : string.Empty;
        public string Ebene5DisplayText => GliederungsEbenen.Length > 4 ? GliederungsEbenen[4].DisplayName : string.Empty;
        public int HerstellerPriorität { get; set; }
        public string DiscountGroup { get; set; }
        public string HauptWarengruppenOrder { get; set; }
        public string WarengruppenOrder { get; set; }
        public string LangtextOrder { get; set; }
        public string ArtikelOrder { get; set; }
        public string Hersteller { get; set; }

        public DatanormLink DatanormLink => KumulierteStücke.Stück.DatanormLink;
        public decimal Einzelpreis => KumulierteStücke.Stück.Einzelpreis;
        public virtual double Menge => KumulierteStücke.Stück.Menge;
        public string MengenEinheit => KumulierteStücke.Stück.MengenEinheit;
        public string Artikelnummer => KumulierteStücke.Stück.DatanormLink.ArtikelId;
        /// <summary>
        /// int.Parse throws if the TS.Nr property value is null or is not an integer string.
        /// </summary>
        public int TeilstreckenNr => int.Parse(KumulierteStücke.Stück.TryGetProperty("TS.Nr"));
        public string DocumentDisplayName => KumulierteStücke.Stück.DocumentDisplayName;

        /// <summary>
        /// The price comes first from the external price repository, then from the article's price
        /// history, and otherwise is 0. The lazy image and dimensions getters are installed after
        /// the data and read from the material repository, not from the order data.
        /// </summary>
        public void SetDaten(IMaterialRepository materialRepository,
            ArticlesWithOrderData articlesWithOrderData,
            IManufacturerRepository manufacturerRepository,
            IExternesPreisRepository externesPreisRepository,
            MaterialOptions materialOptions)
        {
            var articleLink = DatanormLink.ToArticleLink();
            var article = articlesWithOrderData.TryGetArticle(articleLink);
            var preis = externesPreisRepository?.TryGetArtikelPreis(DatanormLink) ?? article?.PriceHistory?.ToReadOnlyDictionary().TryGetPrice() ?? 0;

            SetDaten(article,
                preis,
                manufacturerRepository,
                externesPreisRepository,
                materialOptions,
                articlesWithOrderData.GetLongTextOrder(articleLink),
                articlesWithOrderData.GetArticleOrder(articleLink));
            SetGraphicLazyLoaded(materialRepository);
            SetDimensionsTextGetter(materialRepository);
        }

        /// <summary>
        /// Keeps the options and the external repository for later EditableMaterialKosten edits. It
        /// then fills either the article data or the fallback for articles that were not found, and
        /// sets the manufacturer data in both cases.
        /// </summary>
        private void SetDaten(IArticle article,
            decimal preis,
            IManufacturerRepository manufacturerRepository,
            IExternesPreisRepository externesPreisRepository,
            MaterialOptions materialOptions,
            string langtextOrder,
            string artikelOrder)
        {
            _materialOptions = materialOptions;
            _externesPreisRepository = externesPreisRepository;
            if (article != null)
            {
                SetArtikelDaten(article, materialOptions, preis, langtextOrder, artikelOrder);
            }
            else
            {
                SetArtikelDatenFürUnbekanntenDatanormArtikel(preis, materialOptions);
            }

            SetHersteller(manufacturerRepository);
        }

        /// <summary>
        /// Applies the purchase discount and then the sales surcharge to the unit price: 100 with a
        /// 10 % discount and a 20 % surcharge gives 100 × 0.9 × 1.2 = 108.
        /// </summary>
        private decimal BerechneMaterialKosten(MaterialOptions materialOptions)
        {
            return KumulierteStücke.Stück.Einzelpreis * (decimal)(1 - Verhältnis.FromProzent(materialOptions.EkMaterialkostenRabatt).Value) * (decimal)(1 + Verhältnis.FromProzent(materialOptions.VkMaterialkostenZuschlag).Value);
        }

        private void SetGraphicLazyLoaded(IMaterialRepository materialRepository)
        {
            // The creator queries the repository only when ProduktBild is first read.
            ProduktBildCreator = datanormLink =>
            {
                var bitmap = materialRepository.TryGetBitmap(datanormLink.ToArticleLink());
                if (bitmap == null)
                {
                    return null;
                }

                return (AnyBitmap)bitmap;
            };
        }

        private void SetDimensionsTextGetter(IMaterialRepository materialRepository)
        {
            DimensionsTextGetter = datanormLink =>
            {
                var article = materialRepository.TryGetArticle(datanormLink.ToArticleLink());
                return article?.DimensionText;
            };
        }

        /// <summary>
        /// Empty sort keys get MaxOrderId. Group names become Sonstige when the group id is empty,
        /// even if the group text is not.
        /// </summary>
        public void SetArtikelDaten(IArticle article, MaterialOptions materialOptions, decimal preis, string langtextOrder, string artikelOrder)
        {
            KumulierteStücke.Stück.SetArtikelDaten(article, preis);

            Kurztext1 = article.ShortText1;
            Kurztext2 = article.ShortText2;
            Langtext = article.LongText;
            HauptWarengruppenOrder = !string.IsNullOrEmpty(article.MainCommodityGroupId) ? article.MainCommodityGroupId : MaxOrderId;
            WarengruppenOrder = !string.IsNullOrEmpty(article.CommodityGroupId) ? article.CommodityGroupId : MaxOrderId;
            LangtextOrder = !string.IsNullOrEmpty(langtextOrder) ? langtextOrder : MaxOrderId;
            ArtikelOrder = !string.IsNullOrEmpty(artikelOrder) ? artikelOrder : MaxOrderId;
            DiscountGroup = !string.IsNullOrEmpty(article.DiscountGroup) ? article.DiscountGroup : MaxOrderId;
            HauptWarengruppenBezeichnung = !string.IsNullOrEmpty(article.MainCommodityGroupId) ? article.MainCommodityGroupText : Sonstige;
            WarengruppenBezeichnung = !string.IsNullOrEmpty(article.CommodityGroupId) ? article.CommodityGroupText : Sonstige;
            // Computed last, from the Einzelpreis as Stück.SetArtikelDaten leaves it.
            MaterialKosten = BerechneMaterialKosten(materialOptions);
        }

        private void SetHersteller(IManufacturerRepository manufacturerRepository)
        {
            var stück = KumulierteStücke.Stück;
            var manufacturer = manufacturerRepository.TryGetManufacturer(stück.DatanormLink?.HerstellerId);
            var manufacturers = manufacturerRepository.GetManufacturers();
            if (manufacturer != null)
            {
                Hersteller = manufacturer.Name;

                HerstellerInfos = HerstellerKontaktDatenFactory.CreateHerstellerKontaktDaten(manufacturer);
                // The logo is fetched and converted to a bitmap only when HerstellerLogo is first
                // read.
                HerstellerLogoCreator = () =>
                {
                    var bitmapImage = manufacturer.TryGetLogo(manufacturerRepository);
                    if (bitmapImage == null)
                    {
                        return null;
                    }

                    return (AnyBitmap)ImageHelper.GetBitmapFromBitmapImage(bitmapImage);
                };
                // The priority is the manufacturer's index in GetManufacturers, so the third entry
                // gives 2. Array.IndexOf gives -1 if the manufacturer is not in that list.
                HerstellerPriorität = Array.IndexOf(manufacturers, manufacturer);
            }
            else
            {
                // Unknown manufacturers get the highest priority value and are named by their raw
                // id, or unbekannt when the link has no id.
                HerstellerPriorität = int.MaxValue;
                Hersteller = !string.IsNullOrEmpty(stück.DatanormLink?.HerstellerId) ? stück.DatanormLink?.HerstellerId : "unbekannt";
            }
        }

        /// <summary>
        /// Used when no article is found. The article designation of the Stück becomes the first
        /// short text, all order keys and group names take their fallbacks, and DiscountGroup is
        /// left unchanged.
        /// </summary>
        private void SetArtikelDatenFürUnbekanntenDatanormArtikel(decimal? preis, MaterialOptions materialOptions)
        {
            if (preis != null)
            {
                KumulierteStücke.Stück.Einzelpreis = (decimal)preis;
            }

            Kurztext1 = KumulierteStücke.Stück.ArtikelBezeichnung;
            HauptWarengruppenOrder = MaxOrderId;
            WarengruppenOrder = MaxOrderId;
            LangtextOrder = MaxOrderId;
            ArtikelOrder = MaxOrderId;
            HauptWarengruppenBezeichnung = Sonstige;
            WarengruppenBezeichnung = Sonstige;
            HerstellerPriorität = int.MaxValue;
            HerstellerPriorität = int.MaxValue;
            MaterialKosten = BerechneMaterialKosten(materialOptions);
        }

        /// <summary>
        /// Without a manual count the quantity is scaled by the surcharge, so Menge 10 with a
        /// surcharge whose Value is 0.1 gives 11. With a manual count the count is added, so Menge
        /// 10 and count -12 give -2, which Math.Max raises to 0.
        /// </summary>
        public double AnzahlGesamt
        {
            get
            {
                var stück = KumulierteStücke.Stück;
                return Math.Max(0, _anzahlManuell == null ? stück.Menge * (1 + (_prozentualerZuschlagManuell ?? Verhältnis.Zero).Value) : stück.Menge + (_anzahlManuell ?? 0));
            }
        }

        /// <summary>
        /// Sets both values directly, unlike the setters: neither clears the other and no change is
        /// raised. A count within 0.001 of zero is stored as null, and when both values are set
        /// AnzahlGesamt uses the count.
        /// </summary>
        public void SetzeManuelleMenge(Verhältnis? prozentualerZuschlagManuell, double menge)
        {
            _prozentualerZuschlagManuell = prozentualerZuschlagManuell;
            _anzahlManuell = Math.Abs(menge) < .001 ? null : menge;
        }

        public bool IstKeinNeutralerHersteller => KumulierteStücke.Stück.DatanormLink.HerstellerId != "neutral";

        /// <summary>
        /// True when either manual adjustment is present and non-zero.
        /// </summary>
        public bool IstManuellEditiertesStück => (AnzahlManuell.HasValue && AnzahlManuell.Value != 0)
                                                 || (ProzentualerZuschlagManuell.HasValue && ProzentualerZuschlagManuell.Value.Value != 0);

        public string DiscountGroupOrder { get; set; }
    }
}
