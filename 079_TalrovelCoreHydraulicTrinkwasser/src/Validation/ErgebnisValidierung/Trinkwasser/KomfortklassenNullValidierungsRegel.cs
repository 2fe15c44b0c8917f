/*
 * Reports an error for every tap whose comfort class is Null (VDI 6003 level 1). For each such tap, it finds the
 * single comfort-class table listing the tap's symbol ID and takes the entry with the lowest class
 * key as the comparison. The message then puts that entry's minimum flow and discharge time beside
 * the tap's actual flow and discharge time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class KomfortklassenNullValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// The flow service and the component repository are only read during Execute.
        /// </summary>
        public KomfortklassenNullValidierungsRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IComponentRepository bauteilRepository)
            : base("Verbraucher mit Komfortklasse 0",
                    "Prüft auf Verbraucher mit Komfortklasse 0")
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
            _bauteilRepository = bauteilRepository;
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            // The filter is materialized once with ToArray before the loop builds one message per
            // matching path.
            var entnahmeFließwege = trinkwasserAuslegungsErgebnis.Fließwege
                .OfType<IPwcPwhEntnahmeFließweg>()
                .Where(fw => fw.Komfortklasse == AnforderungsstufeNachVdi6003.Null).ToArray();

            var messages = new List<IMessage>();
            foreach (var fw in entnahmeFließwege)
            {
                var messageBauteil = fw.GetVerbraucher().HauptBauteil;
                var verbraucherSymbolId = messageBauteil.BauteilSymbolId;
                // Single throws if no table, or more than one, lists the symbol ID.
                var komfortklasseTabelle = KomfortklassenErmittlungsRegel.GetAnforderungsstufenNachVdi6003Tabellen(_bauteilRepository)
                            .Single(r => r.SymbolIds.Contains(verbraucherSymbolId));
                var verbraucherTyp = komfortklasseTabelle.Vdi6003KomfortklassenVerbraucherTyp;

                // es ist absichtlich nicht verchiedene Nutzungsstufen anzuschreiben. es wird einfach das am meisten passende Komfortklasse als Vergleich angegeben
                var anforderungsstufe = komfortklasseTabelle.Komfortkriterien.Keys.OrderBy(k => k).First();
                // The criteria entry for the lowest key supplies both the required minimum flow
                // and the required discharge time.
                var krit = komfortklasseTabelle.Komfortkriterien[anforderungsstufe];
                var mindestentnahmeRate = krit.Mindestentnahmerate;
                // The format "0" rounds to whole seconds, so 14.6 s prints as "15 s".
                var sollAusstoßzeit = $"{ krit.Ausstoßzeit.TotalSeconds:0} s";
                var verbraucher = fw.GetVerbraucher();
                // The actual flow uses the same calculation mode from the options as the other
                // comfort-class rule.
                var aktuelleEntnahmerate = _ausstoßzeitErmittlungsService.BerechneZapfvolumenstrom(fw, options.StagnationBeiTerminierungsbauteilenValidierungsOptionen.AusstoßzeitBerechnungsArt);
                // With no discharge time on the path, the actual-time text stays empty instead of
                // failing.
                var istAusstoßzeit = "";
                if(fw.Austoßzeit != null )
                {
                    istAusstoßzeit = $"{ fw.Austoßzeit.Value.TotalSeconds:0} s";
                }
                var message = new InvalidBauteilException(verbraucher,
                            DitaTextFactory.VerbraucherHatKomfortKlasseNull(verbraucherTyp,
                                VolumenstromLhGlobalizer.Global.GetDisplayString(mindestentnahmeRate), sollAusstoßzeit, VolumenstromLhGlobalizer.Global.GetDisplayString(aktuelleEntnahmerate), istAusstoßzeit));
                // These cases are errors, while a flow that does not match its class is only a
                // warning.
                messages.Add(MessageFactory.CreateMessage(message, MessageLevel.Error));
            }

            return messages;
        }

    }
}
