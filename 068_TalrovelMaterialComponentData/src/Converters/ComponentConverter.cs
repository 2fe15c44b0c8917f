/*
 * ComponentConverter is the shared base for typed converters. It checks that the product is of
 * TSource, turns the article link back into a DatanormLink, and hands both to the subclass's
 * ConvertInternal. An exception thrown during conversion is rethrown as InvalidOperationException
 * with the manufacturer id, article number and target type name. DreiWegeMischerConverter is one
 * such subclass: it builds a three-way mixer from kvs value, nominal width and connections.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Material.ComponentData.Converters
{
    public abstract class ComponentConverter<TSource> : IComponentConverter where TSource : IProdukt
    {
        public ComponentBase Convert(ArticleLink articleLink, IProdukt produkt)
        {
            try
            {
                // A product of any other type yields null rather than an exception, and callers
                // rely on that to filter mismatches.
                if (produkt is TSource componentDaten)
                    return ConvertInternal(new DatanormLink(articleLink.ManufacturerId, articleLink.ArticleNumber),
                        componentDaten);

                return null;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(
                    $"Conversion of article {articleLink.ManufacturerId} {articleLink.ArticleNumber} to {typeof(TSource).Name} failed.", e);
            }
        }

        protected abstract ComponentBase ConvertInternal(DatanormLink datanormLink, TSource produkt);
    }

    public class DreiWegeMischerConverter : ComponentConverter<IRegelungsArmaturMitAntrieb>
    {
        protected override ComponentBase ConvertInternal(DatanormLink datanormLink, IRegelungsArmaturMitAntrieb produkt)
        {
            // The kvs value is passed in m³/h; connections come from the shared GetAnschlüsse
            // extension.
            return new DreiWegeMischer(datanormLink, produkt.KvsWert.Value.InM3ProH, produkt.Nennweite, produkt.GetAnschlüsse());
        }
    }
}
