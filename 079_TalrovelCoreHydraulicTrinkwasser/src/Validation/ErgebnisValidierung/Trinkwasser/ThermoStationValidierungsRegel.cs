/*
 * Checks heat-transfer stations in two independent passes, whose messages Execute concatenates.
 * The flow pass compares each station's product maximum draw-off with the design-case flow of
 * every drinking-water section containing the station. The connection pass looks for stations with
 * circulation that appear on no circulation section. Both passes are internal and accept the
 * general design result, so they can be called on their own.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public class ThermoStationValidierungsRegel()
    : TrinkwasserErgebnisValidierungsRegel(
        "Validiert Thermostation",
        "Es wird überprüft, ob Thermostationen korrekt verwendet werden.")
{
    public override IEnumerable<IMessage> Execute(
        ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
        TrinkwasserOptionen options)
    {
        var messages = new List<IMessage>();

        // Flow errors always come before connection errors in the returned list.
        messages.AddRange(ValidiereMaxPwhEntnahmeVolumenstrom(auslegungsErgebnis));
        messages.AddRange(ValidierePwhcIstAngeschlossenBeiThermostationMitZirkulation(auslegungsErgebnis));

        return messages;
    }

    internal IEnumerable<IMessage> ValidiereMaxPwhEntnahmeVolumenstrom(
        IAuslegungsErgebnis auslegungsErgebnis)
    {
        var messages = new List<IMessage>();

        var trinkwasserTeilstrecken = auslegungsErgebnis
            .Teilstrecken.Where(t => t.Medium == Medium.Trinkwasser);

        foreach (var teilstrecke in trinkwasserTeilstrecken)
        {
            // A station listed on several drinking-water sections is checked once per section, so
            // it can receive more than one message.
            foreach (var thermoStation in teilstrecke.Bauteile.OfType<ThermoStation>())
            {
                var message = ValidiereMaxPwhEntnahmeVolumenstrom(
                    thermoStation, teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value);

                if (message is not null)
                {
                    messages.Add(message);
                }
            }
        }

        return messages;
    }

    private IMessage? ValidiereMaxPwhEntnahmeVolumenstrom(
        ThermoStation thermoStation,
        Volumenstrom auslegungsVolumenstrom)
    {
        IMessage? message = null;
        // The null-conditional tolerates a null station. A station without a product yields no
        // message.
        var thermoStationProdukt = thermoStation?.Produkt;
        if (thermoStationProdukt is not null)
        {
            var maxEntnahmeVolumenstrom = thermoStationProdukt.MaximaleEntnahme;
            // The comparison is strict: with a maximum of 1.2 l/s, a design flow of 1.2 l/s passes
            // and 1.3 l/s gives an error.
            if (auslegungsVolumenstrom > maxEntnahmeVolumenstrom)
            {
                message = MessageFactory.CreateMessage(
                    new InvalidBauteilException(thermoStation,
                        DitaTextFactory
                            .ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(
                                auslegungsVolumenstrom.GetGlobalDisplayStringInLs(),
                                maxEntnahmeVolumenstrom.
                                    GetGlobalDisplayStringInLs())), MessageLevel.Error);
            }
        }

        return message;
    }

    internal IEnumerable<IMessage> ValidierePwhcIstAngeschlossenBeiThermostationMitZirkulation(
        IAuslegungsErgebnis auslegungsErgebnis)
    {
        var messages = new List<IMessage>();

        // Only the variant with circulation is checked in this pass.
        var thermoStationenMitZirkulation = auslegungsErgebnis
            .Bauteile.OfType<ThermoStationMitZirkulation>();
        foreach (var thermoStation in thermoStationenMitZirkulation)
        {
            // A station counts as connected when at least one circulation section lists it among
            // its components. Drinking-water sections containing it do not count.
            var zirkulationsTeilstreckenMitBauteil = auslegungsErgebnis.Teilstrecken.
                Any(ts => ts.Medium == Medium.PWH_C && ts.Bauteile.Contains(thermoStation));
            if (!zirkulationsTeilstreckenMitBauteil)
            {
                var exception = new InvalidBauteilException(
                    thermoStation, DitaTextFactory.ThermostationZirkulationNichtAngeschlossen());
                messages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
            }
        }

        return messages;
    }
}
