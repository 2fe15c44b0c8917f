/*
 * Picks the product for a component from its product series, based on the section's nominal size.
 * ErmittleProdukt resets the component's applied-rule text and turns each series entry into a
 * product through the technical data repository. It keeps only IArmatur entries that allow the
 * medium and pass the optional predicate, then hands them to BestimmeArmatur. BestimmeArmatur
 * first honors a fixed Datanorm link, then looks for an exact nominal size, then for a larger or
 * smaller size if the component type's attribute allows it. It appends a reason text to
 * AngewandteAuslegungsRegeln for each choice. If nothing is chosen, the product is cleared and an
 * exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Services.Extensions;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

// ReSharper disable PossibleMultipleEnumeration

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Services.Auslegung;

using Hydraulic = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Hydraulic;

public class ProduktErmittlungsRegel : IProduktErmittlungsRegel
{
    private readonly IMessageCollection _messageCollection;
    /// <summary>
    /// Used when the component's type carries no ProduktErmittlungsVerhaltenAttribute; its flags
    /// then come from the attribute's own default values.
    /// </summary>
    private readonly ProduktErmittlungsVerhaltenAttribute _defaultProduktErmittlungsVerhalten;
    private readonly IProductData _productData;

    public ProduktErmittlungsRegel(IProductData productData, IMessageCollection messageCollection)
    {
        _productData = productData;
        _messageCollection = messageCollection;
        _defaultProduktErmittlungsVerhalten = new ProduktErmittlungsVerhaltenAttribute();
    }

    public void ErmittleProdukt(IBauteilMitZuDimensionierendemProdukt bauteil,
        int teilstreckenNennweite,
        Medium medium,
        Temperatur? fluidTemperatur,
        bool validateMedium = true,
        Predicate<IArmatur> isPossibleProduct = null)
    {
        // Cleared first so the reason texts appended later describe only this run.
        bauteil.AngewandteAuslegungsRegeln = string.Empty;

        // With no product series the method returns without changing the current product and
        // without throwing.
        var produktfolge = bauteil.TryGetProduktfolge(_productData.ProduktfolgeProvider);
        if (produktfolge == null) return; //No Produktfolge -> No Produkt -> NO Problem

        // Precondition: the component must also implement IBauteilMitDatanormLink. Entries that
        // yield no IArmatur are dropped by OfType. The medium check is skipped when validateMedium
        // is false.
        var produkte = produktfolge
                      .Select(prod => ((IBauteilMitDatanormLink)bauteil).GetProdukt(_productData.TechnischeDatenRepository, prod,
                           bauteil.GetProduktType()))
                      .OfType<IArmatur>().Where(armatur => !validateMedium || armatur.IsMediumAllowed(medium))
                      .Where(armatur => isPossibleProduct == null || isPossibleProduct(armatur));
        var armatur = BestimmeArmatur(bauteil, teilstreckenNennweite, medium, produkte);

        if (armatur != null)
        {
            bauteil.SetProdukt(armatur);
        }
        else
        {
            //kein Produkt ermittelt
            bauteil.SetProdukt(null);
            // SetProdukt(null) runs before the throw so the component does not keep a product from
            // an earlier run.
            throw new InvalidProductDataException(
                DitaTextFactory.EsKonnteKeinPassendesProduktErmitteltWerden(bauteil.DisplayName,
                    teilstreckenNennweite.ToString()).Text);
        }
    }

    private IArmatur BestimmeArmatur(IBauteilMitZuDimensionierendemProdukt bauteil, int teilstreckenNennweite,
        Medium medium, IEnumerable<IArmatur> produkte)
    {
        // Materialized once so the repeated FirstOrDefault, Count and LastOrDefault calls below do
        // not repeat the repository lookups.
        produkte = produkte.ToArray();

        // With a fixed link the nominal size is ignored and the first filtered product wins; if
        // filtering left nothing, null is returned and ErmittleProdukt throws.
        if (bauteil.Merkmale.FestgelegterDatanormLink != null)
        {
            bauteil.AngewandteAuslegungsRegeln +=
                Hydraulic.GetGrundBauteilMitFestgelegterNennweite(bauteil.DisplayName);

            return produkte.FirstOrDefault();
        }

        //Nennweite vorhanden
        var armatur = produkte.FirstOrDefault(armatur => ((IArmaturMitNennweite)armatur).Nennweite == teilstreckenNennweite);

        if (armatur != null)
        {
            // The reason text depends on whether there was a choice; with a single candidate, the
            // "fixed or only one available" text is used instead.
            bauteil.AngewandteAuslegungsRegeln += produkte.Count() > 1
                ? Hydraulic.GetGrundBauteilInTeilstreckenNennweite(bauteil.DisplayName)
                : Hydraulic.GetGrundFestgelegtOderNur1BauteilVerfügbar(bauteil.DisplayName);
        }
        else
        {
            // Passing true makes inherited attributes count; SingleOrDefault throws if more than
            // one such attribute is found.
            var verhalten = bauteil.GetType().GetCustomAttributes(true)
                                   .OfType<ProduktErmittlungsVerhaltenAttribute>().SingleOrDefault()
                         ?? _defaultProduktErmittlungsVerhalten;
            if (verhalten.ErlaubeNennweitenVergrößerung)
            {
                // versuche kleinste größere Nennweite
                armatur = produkte.FirstOrDefault(armatur => ((IArmaturMitNennweite)armatur).Nennweite > teilstreckenNennweite);
                if (armatur != null)
                    bauteil.AngewandteAuslegungsRegeln += produkte.Count() > 1
                        ? Hydraulic.GetGrundBauteilInNächstGrößererDimension(bauteil.DisplayName)
                        : Hydraulic.GetGrundFestgelegtOderNur1BauteilVerfügbar(bauteil.DisplayName);
            }

            // Shrinking is tried only when enlarging is not allowed or found nothing.
            if (armatur == null && verhalten.ErlaubeNennweitenVerkleinerung)
            {
                // versuche nächst kleinere Nennweite
                armatur = produkte.LastOrDefault(armatur => ((IArmaturMitNennweite)armatur).Nennweite < teilstreckenNennweite);
                if (armatur != null)
                {
                    bauteil.AngewandteAuslegungsRegeln += produkte.Count() > 1
                        ? Hydraulic.GetGrundBauteilInNächstKleinererDimension(bauteil.DisplayName)
                        : Hydraulic.GetGrundFestgelegtOderNur1BauteilVerfügbar(bauteil.DisplayName);
                    // The smaller product is still used, but an error-level message is recorded
                    // with CanDeleteBauteil set to false.
                    _messageCollection.Add(
                        new InvalidBauteilException(bauteil,
                                DitaTextFactory.BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(
                                    bauteil.DisplayName)) { CanDeleteBauteil = false },
                        MessageLevel.Error);
                }
            }
        }

        // Null here means no exact, larger or smaller size was accepted; ErmittleProdukt then
        // clears the product and throws.
        return armatur;
    }
}
