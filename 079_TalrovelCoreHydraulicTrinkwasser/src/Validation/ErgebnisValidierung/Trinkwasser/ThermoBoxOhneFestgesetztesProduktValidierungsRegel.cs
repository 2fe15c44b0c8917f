/*
 * Reports an error for every heat-transfer box that has a product but no fixed catalogue link, and
 * attaches the message to the box's cold-water inlet. Boxes without any product are passed over.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public class ThermoBoxOhneFestgesetztesProduktValidierungsRegel()
    : TrinkwasserErgebnisValidierungsRegel("Validierung, ob der Thermobox ein konkretes Produkt zugewiesen wurde", "Es wird überprüft, ob der Thermobox ein konkretes Produkt zugewiesen wurde")
{
    public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
    {
        var messages = new List<IMessage>();

        var thermoBoxen = trinkwasserAuslegungsErgebnis.Bauteile.OfType<ThermoBox>();
        foreach (var thermoBox in thermoBoxen)
        {
            // Only boxes with a product are checked, since the product name goes into the message
            // text.
            if (thermoBox.Produkt is null)
                continue;
            // A box with a fixed link gets no message. Each remaining box gets exactly one error.
            if (thermoBox.Merkmale.FestgelegterDatanormLink is null)
                messages.Add(MessageFactory.CreateMessage(
                    new TwKtsAuslegungsMessage(thermoBox.PwcEingang, DitaTextFactory.ThermoBoxOhneProdukt(
                        thermoBox.Produkt.Produktname,
                        Temperatur.FromGradC(75).GetGlobalDisplayStringInGradC())),
                    MessageLevel.Error));
        }

        return messages;
    }
}
