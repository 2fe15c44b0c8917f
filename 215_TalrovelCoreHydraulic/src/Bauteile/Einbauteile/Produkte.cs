/*
 * Assigns a product to a component that carries a Datanorm link. If the component's class has the
 * attribute, a factory it names creates a service that sets the product. Otherwise the product is
 * fetched from the technical data repository, which needs the concrete product type that
 * GetProduktType reads from the public "Produkt" property by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Exceptions;
using Talrovel.Core.BauteilLibrary.BauteilPersistierung;
using Talrovel.Core.BauteilLibrary.Bauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Produktdaten;
using Talrovel.Core.Produktdaten.Exception;
using Talrovel.Core.Produktdaten.Repositories;
using Talrovel.Core.Produktfolgen.Repositories;
using Talrovel.Core.Produktfolgen.Validations;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Interface für eine Klasse deren "Produkt"-Property anderenfalls nicht eindeutig zugeordnet werden kann.
    /// </summary>
    public interface IBauteilMitProdukt
    {
        /// <summary>
        /// Eigen-Produkt
        /// </summary>
        IProdukt Produkt { get; }

        void SetProdukt(IProdukt produkt);
    }

    public static class BauteilMitProduktExtensions
    {
        /// <summary>
        /// Setzt das entsprechende Produkt bei Bauteilen mit einem Datanormlink, entweder über den im ProduktErmittlungsServiceAttribute angegebenen Service oder über das technische Datenrepository.
        /// </summary>
        public static void SetProduktMitProduktErmittlungsAttribut(this IBauteilMitDatanormLink bauteil, ITechnischeDatenRepository technischeDatenRepository, DatanormLink datanormLink)
        {
            // Passing true also finds the attribute when it sits on a base class.
            var attribute = bauteil.GetType().GetCustomAttribute<ProduktErmittlungsServiceAttribute>(true);
            if (attribute != null)
            {
                // The factory type needs a public parameterless constructor and must be castable
                // to ProduktErmittlungsServiceFactory, or this line throws.
                var factory = (ProduktErmittlungsServiceFactory)Activator.CreateInstance(attribute.ProduktErmittlungsServiceFactoryType);
                var service = factory.Create();
                service.SetProdukt(technischeDatenRepository, bauteil, datanormLink);
            }
            else
            {
                // Without the attribute, the component must also implement IBauteilMitProdukt,
                // else the cast throws InvalidCastException.
                var bauteilMitProdukt = (IBauteilMitProdukt)bauteil;
                // A null link clears the product instead of querying the repository.
                bauteilMitProdukt.SetProdukt(datanormLink != null
                    ? technischeDatenRepository.GetProdukt(datanormLink, bauteilMitProdukt.GetProduktType())
                    : null);
            }
        }

        public static Type GetProduktType(this IBauteilMitProdukt bauteil)
        {
            // A property that hides the inherited Produkt with a narrower type shows up as a
            // second entry with the same name.
            var properties = bauteil.GetType().GetProperties().Where(p => p.Name == "Produkt").ToArray();

            // With two matches, the one not typed IProdukt wins, so the more specific type is
            // used. With no match, First throws.
            return (properties.Length > 1
                ? properties.First(p => p.PropertyType != typeof(IProdukt))
                : properties.First()).PropertyType;
        }
    }
}
