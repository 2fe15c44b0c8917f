/*
 * Turns the product ids of a calculation into a parts list. Each id becomes one item that carries
 * article data, the document name and the trade "KTS". The whole list then passes through the
 * project parts-list rules. The rule generator is created lazily and looks up articles through the
 * same articles repository as the item factory.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Partslist.Generator;
using Talrovel.KTS.Exports;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Studio.KTS.Partslist
{
    public class StücklistenGeneratorService
    {
        private readonly MaterialArticleRepository _materialArticleRepository;

        private IProjektStücklistenGenerator _projektStücklistenGeneratorFactory;
        private IProjektStücklistenGenerator ProjektStücklistenGeneratorFactory
        {
            get
            {
                // Created on first access only. Its lookup maps ManufacturerId and ArticleNumber
                // to a DatanormLink and returns the matching article or null.
                if (_projektStücklistenGeneratorFactory == null)
                    _projektStücklistenGeneratorFactory = PartsListServicesManager.Instance.CreateProjektStücklistenGenerator(a => _materialArticleRepository.GetArticle(new Common.Domaintypes.DatanormLink(a.ManufacturerId, a.ArticleNumber)));
                return _projektStücklistenGeneratorFactory;
            }
        }
        private readonly StückFactory _stückFactory;

        public StücklistenGeneratorService(IArticlesRepository articlesRepository)
        {
            _materialArticleRepository = new MaterialArticleRepository(articlesRepository);
            _stückFactory = new StückFactory(articlesRepository);
        }

        public Stückliste CreateStückliste(IEnumerable<ProductId> productIds, string documentName)
        {
            var stückliste = new Stückliste();
            foreach (var productId in productIds)
            {
                var stück = _stückFactory.ErzeugeStückMitArtikelDaten(productId);
                stück.DocumentName = documentName;
                stück.Gewerk = "KTS";
                stückliste.Add(stück);
            }
            // Returns whatever the rules produce, which need not be the list built above. An empty
            // input still passes an empty list through the rules.
            return ProjektStücklistenGeneratorFactory.ExecutePartListRules(stückliste);
        }
    }
}
