/*
 * Builds the display data for one drainage flow path from its sections in flow direction, handing
 * everything to the base class and keeping the sections and material repository for its own
 * properties. Its layer comes from the first section, while the short texts, area and roof flag
 * all look at the first drainage object among Bauteile. Article texts come from converting that
 * object's designed article link and querying the repository.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
    public class FreispiegelFließwegViewModel : AbwasserFließwegViewModel
    {
        private readonly IEnumerable<Teilstrecke> _teilstreckenInFließrichtung;
        private readonly IMaterialRepository _materialRepository;

        public FreispiegelFließwegViewModel(
            TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IEnumerable<Teilstrecke> teilstreckenInFließrichtung,
            Medium medium,
            int abwassersystemNummer,
            string fließwegId,
            int laufendeNummer,
            AbwasserTeilstreckenOptions abwasserTeilstreckenOptions,
            IMaterialRepository materialRepository)
            : base(teilstreckenBauteilViewModelFactory, teilstreckenInFließrichtung, medium, abwassersystemNummer, fließwegId, laufendeNummer, abwasserTeilstreckenOptions, materialRepository)
        {
            _teilstreckenInFließrichtung = teilstreckenInFließrichtung;
            _materialRepository = materialRepository;
        }

        /// <summary>
        /// First() throws on an empty sequence, so at least one section must be passed in.
        /// </summary>
        public override Medium Layer => _teilstreckenInFließrichtung.First().Medium;

        /// <summary>
        /// Each read repeats the article lookup; both texts are null when there is no drainage
        /// object or no designed article.
        /// </summary>
        public string Kurztext1 => TryGetArticle()?.ShortText1;
        public string Kurztext2 => TryGetArticle()?.ShortText2;
        public Fläche? ZuEntwässerndeFläche
        {
            get
            {
                var entwässerungsobjekt = Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault();
                // Only a roof drainage object yields an area; any other object, or none, gives
                // null.
                return entwässerungsobjekt is DachEntwässerungsObjekt d ? (Fläche?)d.ZuEntwässerndeFläche : null;
            }
        }
        public bool IsDachentwässerungsObjekt => Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault() is DachEntwässerungsObjekt ? true : false;


        private IArticle TryGetArticle()
        {
            var entwässerungsobjekt = Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault();
            // The null-conditional check covers both a missing drainage object and a missing
            // designed article.
            if(entwässerungsobjekt?.AusgelegterArtikel == null) { return null; }
            var datanormLink = entwässerungsobjekt.AusgelegterArtikel;
            return _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
        }
    }
}
