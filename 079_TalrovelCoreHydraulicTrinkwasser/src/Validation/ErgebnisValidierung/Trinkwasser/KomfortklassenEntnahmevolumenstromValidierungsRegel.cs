/*
 * Warns about taps whose discharge time would allow a different comfort class than the one
 * currently assigned. Execute picks the level I, II and III taps that have a discharge time. For each,
 * BerechneKomfortklasseNachAusstoßZeit derives the class that time would allow from the
 * comfort-class tables in the component repository. When it differs from the assigned class, the
 * warning gives both classes, the minimum flow the table asks for and the actual flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class KomfortklassenEntnahmevolumenstromValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// Both services are only read in Execute and BerechneKomfortklasseNachAusstoßZeit, so the
        /// rule keeps no state between runs.
        /// </summary>
        public KomfortklassenEntnahmevolumenstromValidierungsRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IComponentRepository bauteilRepository)
            : base("Entnahmevolumenstrom zu klein für möglichen Komfortklassen",
                    "Prüft, ob Entnahmevolumenstrom zu klein ist für möglichen Komfortklassen")
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
            _bauteilRepository = bauteilRepository;
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            // Only paths with level I, II or III (VDI 6003 levels 2 to 4) are checked; paths with any other class never
            // produce a warning here.
            var entnahmeFließwege = trinkwasserAuslegungsErgebnis.Fließwege
                .OfType<IPwcPwhEntnahmeFließweg>()
                .Where(fw => fw.Komfortklasse == AnforderungsstufeNachVdi6003.I ||
                             fw.Komfortklasse == AnforderungsstufeNachVdi6003.II ||
                             fw.Komfortklasse == AnforderungsstufeNachVdi6003.III);

            var messages = new List<IMessage>();
            foreach (var fw in entnahmeFließwege)
            {
                // A path without a discharge time cannot be ranked, so it is skipped with no
                // message.
                if (fw.Austoßzeit != null)
                {
                    var verbraucherSymbolId = fw.GetVerbraucher().HauptBauteil.BauteilSymbolId;
                    var komfortklasseAnhandAusstossZeit = BerechneKomfortklasseNachAusstoßZeit(verbraucherSymbolId, fw.Austoßzeit.Value);
                    var aktuelleKomfortKlasse = fw.Komfortklasse;
                    // Equal classes mean the flow fits the class, so no warning is raised.
                    if (aktuelleKomfortKlasse != komfortklasseAnhandAusstossZeit)
                    {
                        var anmeldeentnahmerate = _ausstoßzeitErmittlungsService.BerechneZapfvolumenstrom(fw, options.StagnationBeiTerminierungsbauteilenValidierungsOptionen.AusstoßzeitBerechnungsArt);
                        // The flow is truncated, not rounded, to two decimals in l/s: 0.129 l/s
                        // becomes 0.12 l/s.
                        var normalizedAnmeldeentnahmerate = Volumenstrom.FromLtrProSek(Math.Truncate(100 * anmeldeentnahmerate.InLtrProSek) / 100);
                        // Single throws unless exactly one table lists the symbol ID, so each tap
                        // type must occur in exactly one table.
                        var komfortKlasseNachVDIGlobalized = KomfortklassenErmittlungsRegel.GetAnforderungsstufenNachVdi6003Tabellen(_bauteilRepository)
                                    .Single(r => r.SymbolIds.Contains(verbraucherSymbolId))
                                    .Komfortkriterien[komfortklasseAnhandAusstossZeit]
                                    .Mindestentnahmerate.GetGlobalDisplayStringInLs();

                        // CanDeleteBauteil is false, so the message cannot be used to remove the
                        // tap.
                        var message = new
                            InvalidBauteilException(fw.GetVerbraucher(),
                            DitaTextFactory.EntnahmeKleinerAlsMöglicheKomfortklassen(aktuelleKomfortKlasse.ToString(), 
                                                                                        komfortklasseAnhandAusstossZeit.ToString(), 
                                                                                        komfortKlasseNachVDIGlobalized, 
                                                                                        normalizedAnmeldeentnahmerate.GetGlobalDisplayStringInLs())) 
                        { CanDeleteBauteil = false };

                        messages.Add(MessageFactory.CreateMessage(message, MessageLevel.Warning));
                    }
                }
            }
            return messages;
        }

        /// <summary>
        /// Flattens the criteria of every table listing the symbol ID and keeps the classes whose
        /// discharge time is at least the given one. For example, entries of 20 s, 15 s and 10 s
        /// with an actual time of 12 s keep the first two and return the second.
        /// </summary>
        AnforderungsstufeNachVdi6003 BerechneKomfortklasseNachAusstoßZeit(string verbraucherSymbolId, TimeSpan ausstoßzeit)
        {
            var sorted = KomfortklassenErmittlungsRegel.GetAnforderungsstufenNachVdi6003Tabellen(_bauteilRepository)
                        .Where(bt => bt.SymbolIds.Contains(verbraucherSymbolId))
                        .Select(bt => new { bauteil = bt, asstufen = bt.Komfortkriterien })
                        .SelectMany(a => a.asstufen, (a, kl) => new { a, kl })
                        .Where(a => a.kl.Value.Ausstoßzeit >= ausstoßzeit)
                        .Select(a => a.kl.Key)
                        .ToArray();

            // The result depends on the order in which the criteria are enumerated, because the
            // last kept entry wins. With no match it returns Null (level 1).
            return sorted.Any() ? sorted.Last() : AnforderungsstufeNachVdi6003.Null;
        }

    }
}
