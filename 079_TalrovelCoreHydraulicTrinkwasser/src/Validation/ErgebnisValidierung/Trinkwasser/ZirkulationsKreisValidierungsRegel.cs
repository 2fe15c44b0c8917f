/*
 * Abstract base for circulation rules. Execute walks every pressure stage, each of its circulation
 * systems and each system's circuits, and calls the system-level Validate, which is empty unless
 * overridden, before the circuit-level Validate that subclasses must supply. All messages are
 * collected in that order. PrüfeBauteilAnzahl is a helper for subclasses: it counts the parts of
 * one type in a circuit and builds a message through the overridable CreateMessage when the count
 * exceeds a limit.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public abstract class ZirkulationsKreisValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        protected ZirkulationsKreisValidierungsRegel(string name, string description) : base(name, description)
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();

            foreach (var druckstufe in trinkwasserErgebnis.Druckstufen)
            {
                foreach (var zirkulationsanlage in druckstufe.ZirkulationsAnlagen)
                {
                    // Both explicit casts throw InvalidCastException if an element does not
                    // implement the target interface.
                    messages.AddRange(Validate((IZirkulationsAnlage)zirkulationsanlage));

                    foreach (var kreis in zirkulationsanlage.ZirkulationsKreise)
                    {
                        messages.AddRange(Validate((IZirkulationsKreis)kreis));
                    }
                }
            }
            return messages;
        }

        public abstract IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis);

        public virtual IEnumerable<IMessage> Validate(IZirkulationsAnlage zirkulationsAnlage)
        {
            return Enumerable.Empty<IMessage>();
        }

        public IEnumerable<IMessage> PrüfeBauteilAnzahl<TBauteil>(IZirkulationsKreis zirkulationskreis, int maxCount)
            where TBauteil : IRohrnetzBauteil
        {
            // The matching parts are copied into an array once, so the count and the first element
            // come from the same snapshot.
            var filteredBauteile = zirkulationskreis.Bauteile.OfType<TBauteil>().ToArray();
            // Reaching the limit is allowed: with maxCount 2, two matching parts yield nothing,
            // while three yield one message that carries 2, 3 and the first part's display name.
            if (filteredBauteile.Length > maxCount)
            {
                yield return CreateMessage<TBauteil>(zirkulationskreis, filteredBauteile.First().DisplayName, maxCount, filteredBauteile.Length);
            }
        }

        protected virtual IMessage CreateMessage<TBauteil>(IZirkulationsKreis zirkulationskreis, string description, int maxCount, int bauteilCount)
            where TBauteil : IRohrnetzBauteil
        {
            // The limit and the actual count are passed to the text as strings, and the message is
            // tied to the whole circuit, not to single parts.
            var ditatext = DitaTextFactory.MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(description, maxCount.ToString(), bauteilCount.ToString());
            return MessageFactory.CreateMessage(new InvalidZirkulationsKreisException(zirkulationskreis, ditatext));
        }
    }
}
