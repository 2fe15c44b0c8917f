/*
 * Checks every pressure reducer in a drinking-water design result against its selected product. It
 * returns one error message for each reducer whose required downstream supply pressure falls
 * outside the product's outlet pressure range. Execute gathers the messages from
 * ÜberprüfeDruckmindererAusgangsDruck, which builds a fresh list for each reducer, so no state is
 * shared between calls.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;


namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Validierungsregel zur Überprüfung, ob Druckminderer innerhalb des Versorgungssystems einen mindest hinterzudrückenden Versorgungsdruck haben.
    /// </summary>
    internal class DruckmindererValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DruckmindererValidierungsRegel"/>-Klasse.
        /// </summary>
        public DruckmindererValidierungsRegel()
            : base("DruckmindererValidierung", "Überprüft, ob Druckminderer korrekt verwendet werden.")
        {
        }

        /// <summary>
        /// Führt die Validierung für gegebene Druckminderer durch.
        /// </summary>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            // Only components that are DruckMinderer instances are checked, and a result without
            // any yields an empty list rather than null.
            foreach (DruckMinderer druckMinderer in trinkwasserAuslegungsErgebnis.Bauteile.OfType<DruckMinderer>())
            {
                messages.AddRange(ÜberprüfeDruckmindererAusgangsDruck(druckMinderer));
            }
            return messages;
        }

        /// <summary>
        /// Prüft innerhalb einer Druckregulierungseinheit, ob der mindest hinterzudrückende Versorgungsdruck innerhalb des Ausgangsseitigen Druckbereiches vom Druckminderer liegt.
        /// </summary>
        /// <param name="druckminderer">Der zu prüfende Druckminderer</param>
        internal IEnumerable<IMessage> ÜberprüfeDruckmindererAusgangsDruck(DruckMinderer druckminderer)
        {
            var messages = new List<IMessage>();

            // Wenn im Bauteil ein Produkt vorhanden ist wird manuell geprüft ob der Hinterdruck im Ausgangsseitigen Druckbereich liegt.
            if (druckminderer.Produkt != null)
            {
                // The bounds are the highest and lowest Y values of the product's outlet pressure
                // data.
                Druck maxYWert = druckminderer.Produkt.AusgangsseitigerDruck.MaximalerYWert;
                Druck minYWert = druckminderer.Produkt.AusgangsseitigerDruck.MinimalerYWert;
                // The required pressure is the computed minimum supply pressure of the reducer's
                // start component and is nullable. When it has no value, both comparisons are
                // false and no message is raised.
                var mindestVersorgungsdruck = druckminderer.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck;
                // Both bounds are inclusive. With a range of 2000 to 5000 hPa, a required 5500 hPa
                // lies above the maximum and raises the error, while exactly 5000 hPa passes.
                if (mindestVersorgungsdruck > maxYWert || mindestVersorgungsdruck < minYWert)
                {
                    // All three pressures are formatted in hPa for the message text.
                    DitaText druckFehlerTextItem = DitaTextFactory.TW_DruckmindererHinterdruck(mindestVersorgungsdruck.Value.GetGlobalDisplayStringInHPa(), minYWert.GetGlobalDisplayStringInHPa(), maxYWert.GetGlobalDisplayStringInHPa());
                    // The exception ties the message to this reducer, and the level marks it as an
                    // error rather than a warning.
                    IMessage druckFehlerTextItemMessage = MessageFactory.CreateMessage(new InvalidBauteilException(druckminderer, druckFehlerTextItem), MessageLevel.Error);
                    messages.Add(druckFehlerTextItemMessage);
                }
            }
            // Empty when the reducer has no product or the pressure lies within range.
            return messages;
        }
    }
}
