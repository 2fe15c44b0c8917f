/*
 * Looks up products by catalogue link across all registered data providers and caches the result
 * for each link. Lookups by link go through a cache keyed by the link's string form; its factory
 * asks every provider and drops null entries. The typed GetProdukt overloads fetch all products
 * for the link, filter them by type and pick the first match in provider order. GetProdukteHelper
 * throws ProduktNotFoundException for a link with no products, and GetProduktHelper throws when
 * products exist but none has the expected type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Collections;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Properties;

namespace Talrovel.Material.TechnicalData.Repositories
{
  public class TechnischeDatenRepository :
    ITechnischeDatenRepository
  {
    #region Private Fields

    private readonly ITechnischeDatenProvider[] _technischeDatenProviders;

    private readonly Cache<string, IProdukt[]> _getProduktCache = new Cache<string, IProdukt[]>();

    #endregion Private Fields

    #region Public Constructors

    public TechnischeDatenRepository(ITechnischeDatenProvider[] technischeDatenProviders)
    {
      _technischeDatenProviders = technischeDatenProviders;

      // Opens a caching block on the product cache at construction; the returned IDisposable is
      // not stored.
      CreateProduktCachingBlock();
    }

    private IDisposable CreateProduktCachingBlock()
    {
      return _getProduktCache.CreateCachingBlock();
    }

    #endregion Public Constructors

    public IEnumerable<TProdukt> GetAlleProdukte<TProdukt>()
      where TProdukt : class, IProdukt
    {
      // Lazy and uncached: every enumeration asks all providers again.
      var produkts = _technischeDatenProviders
        .SelectMany(datenProvider => datenProvider
          .GetAlleProdukte()
          .OfType<TProdukt>());

      return produkts;
    }

    public IProdukt GetProdukt(DatanormLink datanormLink, Type type = null)
    {
      if (type == null)
      {
        type = typeof(IProdukt);
      }

      var produkteInklNichtAbgeleiteten = GetProdukte(new[] { datanormLink });

      // IsInstanceOfType lets a product also match a base class or interface of type.
      var produkte = produkteInklNichtAbgeleiteten.Where(p => type.IsInstanceOfType(p)).ToArray();

      return GetProduktHelper(
        datanormLink,
        type,
        produkteInklNichtAbgeleiteten.FirstOrDefault(),
        produkte);
    }

    public TProdukt GetProdukt<TProdukt>(DatanormLink datanormLink)
      where TProdukt : IProdukt
    {
      var produkteInklNichtAbgeleiteten = GetProdukte(new[] { datanormLink });

      var produkte = produkteInklNichtAbgeleiteten.OfType<TProdukt>().Cast<IProdukt>().ToArray();

      return (TProdukt) GetProduktHelper(
        datanormLink,
        typeof(TProdukt),
        produkteInklNichtAbgeleiteten.FirstOrDefault(),
        produkte);
    }

    private static IProdukt GetProduktHelper(DatanormLink datanormLink, Type erwarteterTyp, IProdukt gefundenesProdukt, IProdukt[] produkteVonTyp)
    {
      if (gefundenesProdukt == null)
      {
        throw new ProduktNotFoundException(string.Format(
          Resources.TechnischeDatenRepository_ProductNotFound,
          datanormLink.HerstellerId,
          datanormLink.ArtikelId));
      }

      if (!produkteVonTyp.Any())
      {
        throw new ProduktNotFoundException(string.Format(
          Resources.TechnischeDatenRepository_ProductTypeMismatch,
          datanormLink,
          gefundenesProdukt.GetType().Name,
          erwarteterTyp.Name));
      }

      // Example: if the link yields P1 of type X and P2 of type Y and Y is requested, P2 is
      // returned. Asking for a type neither has raises the mismatch message naming X.
      return produkteVonTyp.First();
    }

    public IProdukt[] GetProdukte(IEnumerable<DatanormLink> datanormLinks)
    {
      return GetProdukteHelper(datanormLinks).ToArray();
    }

    private IEnumerable<IProdukt> GetProdukteHelper(IEnumerable<DatanormLink> datanormLinks)
    {
      var produkteInklNichtAbgeleiteten = new List<IProdukt>();

      foreach (var datanormLink in datanormLinks)
      {
        // Results for each link are cached under datanormLink.ToString(), so two links with the
        // same string share one entry.
        var gefundeneProdukte = _getProduktCache.GetValue(
        datanormLink.ToString(),
        () =>
        {
          var produkte = _technischeDatenProviders
            .SelectMany(provider => provider.TryGetProdukte(datanormLink))
            .Where(p => p != null)
            .ToArray();

          return produkte;
        });

        produkteInklNichtAbgeleiteten.AddRange(gefundeneProdukte);

        // Throws on the first link without products, so later links are not looked up and nothing
        // is returned for the earlier ones.
        if (!gefundeneProdukte.Any())
        {
          throw new ProduktNotFoundException(string.Format(
            Resources.TechnischeDatenRepository_ProductNotFound,
            datanormLink.HerstellerId,
            datanormLink.ArtikelId));
        }
      }

      return produkteInklNichtAbgeleiteten;
    }

    public IEnumerable<TProdukt> GetProdukte<TProdukt>(IEnumerable<DatanormLink> datanormLinks)
      where TProdukt : class, IProdukt
    {
      return GetProdukte(datanormLinks).OfType<TProdukt>();
    }

    public IEnumerable<object> GetProdukte(DatanormLink datanormLink)
    {
      // Uses the same key and factory as GetProdukteHelper, so both share cache entries, but this
      // overload returns an empty result instead of throwing.
      return _getProduktCache.GetValue(
        datanormLink.ToString(),
        () =>
        {
          var produkte = _technischeDatenProviders
            .SelectMany(provider => provider.TryGetProdukte(datanormLink))
            .Where(p => p != null)
            .ToArray();

          return produkte;
        });
    }
  }
}
