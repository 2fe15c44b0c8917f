/*
 * Declares product lookups by DatanormLink: all products of one type, one by link and runtime or
 * generic type, many by links, and all objects for one link.
 */
namespace Talrovel.Material.TechnicalData.Repositories
{
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes;

    public interface ITechnischeDatenRepository
    {
        IEnumerable<TProdukt> GetAlleProdukte<TProdukt>() where TProdukt:class, IProdukt;
        IProdukt GetProdukt(DatanormLink datanormLink, System.Type type);
        TProdukt GetProdukt<TProdukt>(DatanormLink datanormLink) where TProdukt : IProdukt;

        IEnumerable<TProdukt> GetProdukte<TProdukt>(IEnumerable<DatanormLink> datanormLinks) where TProdukt : class, IProdukt;

        IEnumerable<object> GetProdukte(DatanormLink datanormLink);
    }
}
