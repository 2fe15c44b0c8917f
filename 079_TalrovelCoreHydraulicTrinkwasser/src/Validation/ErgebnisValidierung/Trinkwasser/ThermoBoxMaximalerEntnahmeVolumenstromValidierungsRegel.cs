/*
 * Flags each heat-transfer box on a drinking-water section when its product cannot supply the
 * section's peak flow plus any circulation flow. Execute walks the drinking-water sections and
 * reads the peak and circulation operating cases of the section. It hands both flows to
 * ValidiereThermoBoxProdukt, which compares them with the product's maximum and returns at most
 * one error per box.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public class ThermoBoxMaximalerEntnahmeVolumenstromValidierungsRegel()
    : TrinkwasserErgebnisValidierungsRegel(
        "Validierung, ob der maximale Entnahmevolumenstrom für die Thermobox eingehalten wird",
        "Es wird überprüft, ob der maximale Entnahmevolumenstrom für die Thermobox eingehalten wird.")
{
    public override IEnumerable<IMessage> Execute(
        ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
        TrinkwasserOptionen options)
    {
        var messages = new List<IMessage>();

        var trinkwasserTeilstrecken = trinkwasserAuslegungsErgebnis
            .Teilstrecken.Where(ts => ts.Medium == Medium.Trinkwasser);

        foreach (var trinkwasserTeilstrecke in trinkwasserTeilstrecken)
        {
            foreach (var thermoBox in trinkwasserTeilstrecke.Bauteile.OfType<ThermoBox>())
            {
                // Without a product there is no maximum to compare against, so the box is skipped
                // before ValidiereThermoBoxProdukt would dereference it.
                if (thermoBox.Produkt == null)
                {
                    continue;
                }

                // Both operating cases belong to the section rather than the box, so every box on
                // the same section is checked against the same flows.
                var tsSpitze =
                    trinkwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(
                        BetriebsFall.Entnahme);
                var tsZirkulation =
                    trinkwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(
                        BetriebsFall.PwhZirkulation);
                // The peak flow is unwrapped with .Value and must therefore be present. The
                // circulation flow stays nullable because a section may carry none.
                var spitzenVolumenstrom = tsSpitze.GetTrinkwasserDaten().Volumenstrom.Value;
                var zirkulationsVolumenstrom = tsZirkulation.GetTrinkwasserDaten().Volumenstrom;

                var message = ValidiereThermoBoxProdukt(
                    thermoBox, spitzenVolumenstrom, zirkulationsVolumenstrom);

                if (message is not null)
                {
                    messages.Add(message);
                }
            }
        }

        return messages;
    }

    private IMessage? ValidiereThermoBoxProdukt(
        ThermoBox thermoBox,
        Volumenstrom spitzenVolumenstrom,
        Volumenstrom? zirkulationsVolumenstrom)
    {
        // The governing flow is peak plus circulation when circulation exists, e.g. 20 l/min peak
        // and 4 l/min circulation give 24 l/min; otherwise it is the peak alone.
        var massgebenderVolumenstrom = zirkulationsVolumenstrom.HasValue
            ? spitzenVolumenstrom + zirkulationsVolumenstrom.Value
            : spitzenVolumenstrom;

        // The comparison is strict: a product whose maximum equals the governing flow passes.
        if (thermoBox.Produkt.MaximalerEntnahmeVolumenstrom
            < massgebenderVolumenstrom)
        {
            // The message shows maximum, peak, circulation and governing flow in l/min. A missing
            // circulation flow or a null display string becomes an empty text.
            return MessageFactory.CreateMessage(
                new UngültigesBauteilProduktException(
                    thermoBox,
                    DitaTextFactory.ThermoBoxMaximaleEntnahmeUeberschritten(
                        VolumenstromLminGlobalizer.Global.GetDisplayString(
                            thermoBox.Produkt.MaximalerEntnahmeVolumenstrom) ?? "",
                        VolumenstromLminGlobalizer.Global.GetDisplayString(
                            spitzenVolumenstrom) ?? "",
                        zirkulationsVolumenstrom.HasValue
                            ? VolumenstromLminGlobalizer.Global.GetDisplayString(
                                zirkulationsVolumenstrom.Value) ?? ""
                            : "",
                        VolumenstromLminGlobalizer.Global.GetDisplayString(
                            massgebenderVolumenstrom) ?? "")),
                MessageLevel.Error
            );
        }

        return null;
    }
}
