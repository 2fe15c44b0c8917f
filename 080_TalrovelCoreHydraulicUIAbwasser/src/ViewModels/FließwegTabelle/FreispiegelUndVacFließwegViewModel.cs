/*
 * Presents one gravity or vacuum drainage flow path in the datasheet from a given segment sequence
 * in flow direction. The first segment decides the medium, and its first component's main part
 * supplies the product image, which is cached. The drainage area, the roof flag and the article
 * short texts all start from the first drainage object among the inherited components, and
 * articles and images are resolved through the material repository.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Material.Articles.Contract;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// ViewModel für Abwasserfließwegdaten im Datenblatt
    /// </summary>
    public class FreispiegelUndVacFließwegViewModel : AbwasserFließwegViewModel
    {
        /// <summary>
        /// Kept for Layer and Produktbild; the sequence is enumerated again on each of their reads.
        /// </summary>
        private readonly IEnumerable<Teilstrecke> _teilstreckenInFließrichtung;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Lazy cache for the product image; a null image is not stored, so the lookup repeats
        /// until one is found.
        /// </summary>
        private BitmapImage _produktbild;

        public FreispiegelUndVacFließwegViewModel(
            TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IEnumerable<Teilstrecke> teilstreckenInFließrichtung,
            Medium medium,
            int abwassersystemNummer,
            string fließwegId,
            int laufendeNummer,
            AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions,
            IMaterialRepository materialRepository,
            IRaumRepository raumRepository)
            : base(
                teilstreckenBauteilViewModelFactory,
                teilstreckenInFließrichtung,
                medium,
                abwassersystemNummer,
                fließwegId,
                laufendeNummer,
                abwasserTeilstreckenOptions,
                materialRepository,
                raumRepository)
        {
            _teilstreckenInFließrichtung = teilstreckenInFließrichtung;
            _materialRepository = materialRepository;
        }

        /// <summary>
        /// The medium comes from the first segment only; First() throws on an empty sequence.
        /// </summary>
        public override Medium Layer => _teilstreckenInFließrichtung.First().Medium;

        public string Kurztext1 => TryGetArticle()?.ShortText1;
        public string Kurztext2 => TryGetArticle()?.ShortText2;

        /// <summary>
        /// Hidden from property browsers through the ComponentModel attribute. The image is null
        /// when the main part of the first component is no IRohrnetzBauteil or has no designed
        /// article.
        /// </summary>
        [Browsable(false)]
        public BitmapImage Produktbild =>
            _teilstreckenInFließrichtung.First().Bauteile.First().HauptBauteil is IRohrnetzBauteil rohrnetzBauteil
                ? _produktbild ?? (_produktbild = rohrnetzBauteil.AusgelegterArtikel is var articleLink && articleLink != null
                    ? _materialRepository.TryGetImage(articleLink.ToArticleLink())
                    : null)
                : null;

        public Fläche? ZuEntwässerndeFläche
        {
            get
            {
                Fläche? wert = null;
                // As in the pressure variant, only the first drainage object counts, and it must
                // be a roof drainage object to yield an area.
                var entwässerungsObjekt = Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault();
                if (entwässerungsObjekt is DachEntwässerungsObjekt dachEntwässerungsObjekt)
                {
                    wert = dachEntwässerungsObjekt.ZuEntwässerndeFläche;
                }
                return wert;
            }
        }

        /// <summary>
        /// Uses the same first-drainage-object test as ZuEntwässerndeFläche, so it is true exactly
        /// when that property reads the roof's area.
        /// </summary>
        public bool IsDachentwässerungsObjekt =>
            Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault() is DachEntwässerungsObjekt;

        /// <summary>
        /// False for every medium other than Medium.Vakuumwasser, which covers the gravity flow
        /// paths.
        /// </summary>
        public bool IsVakuumFließweg => Layer == Medium.Vakuumwasser;

        private IArticle TryGetArticle()
        {
            // Unlike the pressure variant, any kind of drainage object supplies the article here,
            // not just a roof drainage object.
            var entwässerungsObjekt = Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault();
            if (entwässerungsObjekt?.AusgelegterArtikel == null)
            {
                return null;
            }
            var articleLink = entwässerungsObjekt.AusgelegterArtikel;
            return _materialRepository.TryGetArticle(articleLink.ToArticleLink());
        }
    }
}
