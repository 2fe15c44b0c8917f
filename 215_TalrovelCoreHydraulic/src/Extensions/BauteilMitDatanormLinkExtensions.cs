/*
 * Extension helpers that resolve product data for components from the technical data repository.
 * SetProduktMitProduktErmittlungsAttribut either delegates to a service built by the factory named
 * in the component's ProduktErmittlungsServiceAttribute, or looks the product up directly using
 * the type found by GetProduktType. The GetProdukt and GetProdukte wrappers turn
 * ProduktNotFoundException and InvalidProductDataException into InvalidBauteilException with
 * CanDeleteBauteil set to false, so callers receive a component-related error instead of a raw
 * data error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Messages.Contracts;


namespace Talrovel.Core.Hydraulic.Extensions
{
	public static class BauteilMitDatanormLinkExtensions
	{
		/// <remarks>
		/// Wird von Nachjustierung genutzt. Deshalb wirft diese Methode im Gegensatz zu <see cref="GetProdukt(IBauteilMitDatanormLink, ITechnischeDatenRepository, DatanormLink, Type)"/>
		/// auch bei der Modifikation mit ungültigen Datanorm-Einträgen keine Exception.
		/// </remarks>
		public static void SetProduktMitProduktErmittlungsAttribut(this IBauteilMitDatanormLink bauteil, ITechnischeDatenRepository technischeDatenRepository, DatanormLink datanormLink)
		{
			// The lookup includes inherited attributes, so an attribute on a base class also
			// applies to derived components.
			var produktErmittlungsServiceAttribute = bauteil.GetType().GetCustomAttribute<ProduktErmittlungsServiceAttribute>(true);
			if (produktErmittlungsServiceAttribute != null)
			{
				// The factory type must have a public parameterless constructor and derive from
				// ProduktErmittlungsServiceFactory, otherwise Activator or the cast throws.
				var service = ((ProduktErmittlungsServiceFactory)Activator.CreateInstance(produktErmittlungsServiceAttribute.ProduktErmittlungsServiceFactoryType))
					.Create();
				service.SetProdukt(technischeDatenRepository, bauteil, datanormLink);
			}
			else
			{
				// Without the attribute, the component must implement IBauteilMitProdukt, or this
				// cast throws InvalidCastException.
				var bauteilMitProdukt = (IBauteilMitProdukt)bauteil;
				// A null link clears the product, and unlike GetProdukt the repository call is not
				// wrapped here.
				bauteilMitProdukt.SetProdukt(datanormLink == null
					? null
					: technischeDatenRepository.GetProdukt(datanormLink, bauteilMitProdukt.GetProduktType()));
			}
		}

		public static Type GetProduktType(this IBauteilMitProdukt bauteil)
		{
			// Several public properties named Produkt can be found, for example a typed one
			// declared next to a general IProdukt one. In that case the first whose type is not
			// IProdukt wins, so the specific product type is returned. If none exists, First
			// throws InvalidOperationException.
			var produktProperties = bauteil.GetType().GetProperties().Where(p => p.Name == "Produkt").ToArray();

			return (produktProperties.Length > 1
					   ? produktProperties.First(p => p.PropertyType != typeof(IProdukt))
					   : produktProperties.First()).PropertyType;
		}

		public static IProdukt GetProdukt(this IBauteilMitDatanormLink bauteil, ITechnischeDatenRepository technischeDatenRepository, DatanormLink datanormLink, Type type)
		{
			try
			{
				return technischeDatenRepository.GetProdukt(datanormLink, type);
			}
			catch (ProduktNotFoundException ex)
			{
				// This overload keeps the repository exception as the inner exception.
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(ProduktNotFoundException)), ex) { CanDeleteBauteil = false };
			}
			catch (InvalidProductDataException ex)
			{
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(InvalidProductDataException)), ex) { CanDeleteBauteil = false };
			}
		}

		public static TProdukt GetProdukt<TProdukt>(this IBauteilMitDatanormLink bauteil, ITechnischeDatenRepository technischeDatenRepository, DatanormLink datanormLink) where TProdukt : IProdukt
		{
			try
			{
				return technischeDatenRepository.GetProdukt<TProdukt>(datanormLink);
			}
			catch (ProduktNotFoundException ex)
			{
				// The generic overloads pass null as the inner exception, so only the message text
				// of the original error is carried over.
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(ProduktNotFoundException)), null) { CanDeleteBauteil = false };
			}
			catch (InvalidProductDataException ex)
			{
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(InvalidProductDataException)), null) { CanDeleteBauteil = false };
			}
		}

		/// <summary>
		/// Same translation for the list of products of a whole product sequence, attached to a
		/// pipe network component.
		/// </summary>
		public static IEnumerable<TProduct> GetProdukte<TProduct>(this IRohrnetzBauteil bauteil, ITechnischeDatenRepository technischeDatenRepository, Produktfolge produktfolge) where TProduct : class, IProdukt
		{
			try
			{
				return technischeDatenRepository.GetProdukte<TProduct>(produktfolge);
			}
			catch (ProduktNotFoundException ex)
			{
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(ProduktNotFoundException)), null) { CanDeleteBauteil = false };
			}
			catch (InvalidProductDataException ex)
			{
				throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(InvalidProductDataException)), null) { CanDeleteBauteil = false };
			}
		}
	}
}
