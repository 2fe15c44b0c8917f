/*
 * Builds a parts list from product identifiers, turning each ProductId into a Stück that carries
 * its quantity, its dynamic properties and the data and price of the matching article.
 * StücklistenGeneratorService loops over the ids and hands each one to StückFactory, which looks
 * up the article through MaterialArticleRepository by manufacturer and article id. When a program
 * data folder is given, the finished list also goes through project parts-list rules, and those
 * rules resolve articles through the same repository wrapper. Without a folder, the list is
 * returned as built.
 */
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.KTS.Exports;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Services;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.KTS.Material.Partslist
{
    internal class MaterialArticleRepository
    {
        public IArticlesRepository ArticlesRepository { get; }

        public MaterialArticleRepository(IArticlesRepository articlesRepository)
        {
            ArticlesRepository = articlesRepository;
        }

        public IArticle GetArticle(DatanormLink datanormLink)
        {
            var articleLink = new ArticleLink(datanormLink.HerstellerId, datanormLink.ArtikelId);
            // Returns the first article whose ArticleLink equals the link built from the Datanorm
            // manufacturer and article ids, or null when none matches.
            return ArticlesRepository.GetArticles(a => articleLink.Equals(a.ArticleLink)).FirstOrDefault();
        }
    }

    internal class StückFactory
    {
        private readonly MaterialArticleRepository _materialArticleRepository;

        public StückFactory(IArticlesRepository articlesRepository)
        {
            _materialArticleRepository = new MaterialArticleRepository(articlesRepository);
        }

        public Stück ErzeugeStückMitArtikelDaten(ProductId productId)
        {
            var article = _materialArticleRepository.GetArticle(productId.DatanormLink);
            var stück1 = new Stück()
            {
                DatanormLink = productId.DatanormLink,
                Menge = productId.Anzahl,
            };
            foreach (var dynamicProperty in productId.DynamicProperties)
            {
                stück1.SetProperty(dynamicProperty.Key, dynamicProperty.Value);
            }
            
            // stück2 refers to the same object as stück1, so the article data set below also shows
            // up in the returned stück1.
            var stück2 = stück1;
            var article1 = article;
            decimal? nullable;
            // The price stays null when there is no article, no price history, or no dictionary
            // from the history; otherwise TryGetPrice takes it from the dictionary of prices keyed
            // by date.
            if (article == null)
            {
                nullable = new decimal?();
            }
            else
            {
                PriceHistory priceHistory = article.PriceHistory;
                if (priceHistory == null)
                {
                    nullable = new decimal?();
                }
                else
                {
                    IReadOnlyDictionary<DateTime, decimal?> readOnlyDictionary = priceHistory.ToReadOnlyDictionary();
                    nullable = readOnlyDictionary != null ? readOnlyDictionary.TryGetPrice() : new decimal?();
                }
            }

            decimal? price = nullable;
            // GetValueOrDefault turns a missing price into 0, and article1 may be null here.
            stück2.SetArtikelDaten(article1, price.GetValueOrDefault());
            return stück1;
        }
    }

    public class StücklistenGeneratorService
    {
        private readonly StückFactory _stückFactory;
        private readonly IProjektStücklistenGenerator _projektStücklistenGeneratorFactory;

        public StücklistenGeneratorService(IArticlesRepository articlesRepository, string programDataFolder = null)
        {
            var articlesRepository1 = new MaterialArticleRepository(articlesRepository);
            _stückFactory = new StückFactory(articlesRepository);

            if (!string.IsNullOrEmpty(programDataFolder))
            {
                // The progress callback does nothing, and the lambda turns a manufacturer id and
                // article number into a DatanormLink for the article lookup.
                _projektStücklistenGeneratorFactory = new PartsListServicesFactory(programDataFolder,
                    (description, value, maximum) => { }).CreateProjektStücklistenGenerator(
                    a => articlesRepository1.GetArticle(new DatanormLink(a.ManufacturerId, a.ArticleNumber)));
            }
        }

        public Stückliste CreateStückliste(IEnumerable<ProductId> productIds, string documentName)
        {
            var stückliste = new Stückliste();
            foreach (var productId in productIds)
            {
                var stück = _stückFactory.ErzeugeStückMitArtikelDaten(productId);
                stück.DocumentName = documentName;
                // Every piece gets the trade "KTS" and the caller's document name.
                stück.Gewerk = "KTS";
                stückliste.Add(stück);
            }

            // The rules generator exists only when the constructor got a non-empty program data
            // folder.
            if (_projektStücklistenGeneratorFactory == null)
            {
                return stückliste;
            }

            return _projektStücklistenGeneratorFactory.ExecutePartListRules(stückliste);
        }
    }
}
