/*
 * Turns datanorm links into component objects of one requested type. For each link, the
 * technical-data repository supplies the product. The link is then rebuilt as an ArticleLink, and
 * the product goes to the converter registered for that type. Each link is handled on its own: any
 * failure is printed to the console and only drops that link, so the result can hold fewer
 * components than links given. The converter table is built once per instance, and the fresh-water
 * station converter shares this instance's repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.ComponentData.Converters;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;

namespace Talrovel.Material.ComponentData
{
    public class ComponentDataMaterial : IComponentData
    {
        private readonly ITechnischeDatenRepository _technischeDatenRepository;

        /// <summary>
        /// A component type with no entry here makes the indexer in Convert throw
        /// KeyNotFoundException; GetComponent catches it, so links of such a type simply yield
        /// nothing.
        /// </summary>
        private readonly Dictionary<ComponentType, IComponentConverter> _converters;
        public ComponentDataMaterial(ITechnischeDatenRepository technischeDatenRepository)
        {
            _technischeDatenRepository = technischeDatenRepository;

            _converters = new Dictionary<ComponentType, IComponentConverter>
            {
                {ComponentType.DreiWegeMischer, new DreiWegeMischerConverter()},
                {ComponentType.Rohr, new RohrConverter()},
                {ComponentType.Winkel, new WinkelConverter()},
                {ComponentType.ThermoTank, new ThermoTankConverter()},
                {ComponentType.FrischwasserStation, new ThermoBoxConverter(technischeDatenRepository)},
                {ComponentType.Pumpe, new PumpenConverter()},
            };
        }

        private ComponentBase Convert(IProdukt produkt, ComponentType componentType, ArticleLink articleLink)
        {
            var converter = _converters[componentType];

            return converter.Convert(articleLink, produkt);
        }

        private ComponentBase GetComponent(ComponentType componentType, DatanormLink datanormLink)
        {
            // Catches every exception from lookup or conversion: unknown link, missing converter,
            // or the InvalidOperationException wrapped by ComponentConverter. The error is printed
            // and turned into null.
            try
            {
                var produkt = _technischeDatenRepository.GetProdukt<IProdukt>(datanormLink);

                return Convert(produkt, componentType, ToArticleLink(datanormLink));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);

                return null;
            }
        }

        private static ArticleLink ToArticleLink(DatanormLink datanormLink)
        {
            return new ArticleLink(datanormLink.HerstellerId, datanormLink.ArtikelId);
        }

        public ComponentBase[] GetComponents(ComponentType componentType, DatanormLink[] datanormLinks)
        {
            // ToArray runs the lazy sequence here, so all lookups happen in this call; for
            // example, three links with one failing give a two-element array.
            return GetComponentsAsEnumerable(componentType, datanormLinks).ToArray();
        }

        private IEnumerable<ComponentBase> GetComponentsAsEnumerable(ComponentType componentType,
            DatanormLink[] datanormLinks)
        {
            foreach (var datanormLink in datanormLinks)
            {
                var component = GetComponent(componentType, datanormLink);

                // Null also arrives without an error when the repository's product is not the type
                // the converter expects, so such links are skipped silently too.
                if (component != null)
                    yield return component;
            }
        }
    }
}
