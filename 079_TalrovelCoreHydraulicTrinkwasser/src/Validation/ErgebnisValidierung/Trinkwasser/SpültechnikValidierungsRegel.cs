/*
 * Runs a fixed set of checks on a finished drinking-water design and gathers their findings into
 * one message sequence. Execute reads the sections, the flow paths, the flush systems and the
 * components that carry control features from the design result once, then hands each check only
 * the slice it needs. Every check returns a list it has already filled, so all checks run while
 * Execute builds its result, and Concat only joins them in the order they are chained. The checks
 * share no state, except that the control-count checks and the CAN bus check receive the same
 * component array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser {
    
    
    internal class SpültechnikValidierungsRegel : TrinkwasserErgebnisValidierungsRegel {
        
        /// <summary>
        /// Upper limit of bus participants that one added master may serve; the CAN bus check
        /// multiplies it by the number of added masters.
        /// </summary>
        public const int MaxSlavesProMaster = 62;
        
        public SpültechnikValidierungsRegel() : 
                base("Spültechnik Validierung", "Prüft den korrekten Einsatz der Spültechnik") {
        }
        
        [SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options) {
            // Sections and control-feature components are copied into arrays once, so the several
            // checks that read them do not enumerate the design result again.
            var teilstrecken = ((IAuslegungsErgebnis) trinkwasserAuslegungsErgebnis).Teilstrecken.ToArray();
            var bauteileUndBeziehungen = ((IAuslegungsErgebnis) trinkwasserAuslegungsErgebnis).Bauteile.OfType<IBauteilMitRegelungsMerkmalen>().ToArray();
            // Each Validiere call runs when its argument is evaluated, and each call returns an
            // eager list, so no check is deferred until the caller enumerates. The five control
            // names passed here must match the cases in CreateMessage, or that method throws once
            // a component with that control type has none added.
            return ValidiereAVentilAnzahl(Enumerable.OfType<ISpülAnlagenFließweg>(trinkwasserAuslegungsErgebnis.Fließwege)).Concat(ValidiereVerwendeteSymbole(trinkwasserAuslegungsErgebnis)).Concat(ValidierePwcTeilstreckenTemperatur(teilstrecken)).Concat(ValidiereMessarmaturen(teilstrecken)).Concat(ValidiereAbsperrungenVorSpülventilBoderC(teilstrecken)).Concat(ValidiereTemperaturgeführteSpüleinrichtungen(Enumerable.OfType<IEntnahmeFließweg>(trinkwasserAuslegungsErgebnis.Fließwege))).Concat(ValidiereDruckstufenAnzahl(trinkwasserAuslegungsErgebnis.SpülAnlagen)).Concat(ValidiereRegelungsAnzahl(bauteileUndBeziehungen, "Timerset")).Concat(ValidiereRegelungsAnzahl(bauteileUndBeziehungen, "Logic")).Concat(ValidiereRegelungsAnzahl(bauteileUndBeziehungen, "Leckageset")).Concat(ValidiereRegelungsAnzahl(bauteileUndBeziehungen, "Slave")).Concat(ValidiereRegelungsAnzahl(bauteileUndBeziehungen, "Master")).Concat(ValidiereZulässigeCanBusTeilnehmerAnzahl(bauteileUndBeziehungen));
        }
        
        private IEnumerable<IMessage> ValidiereTemperaturgeführteSpüleinrichtungen(IEnumerable<IEntnahmeFließweg> entnahmeFließwege) {
            List<IMessage> messages = new List<IMessage>();
            
            // Keeps only flow paths whose consumer's main component is a flush component, and
            // pairs the consumer with its path so both are at hand below.
            foreach (var eintrag in entnahmeFließwege.Where(fw => fw.GetVerbraucher().HauptBauteil is ISpülBauteil).Select(fw => new { SpülBauteil = fw.GetVerbraucher(), Fließweg = fw })) {
                // The cast requires the consumer's features to be EntnahmeSpülventilMerkmale; any
                // other feature type throws InvalidCastException. An error is raised only when the
                // valve is temperature-led and no component on the whole flow path has a
                // temperature-measuring symbol.
                if (((EntnahmeSpülventilMerkmale)eintrag.SpülBauteil.Merkmale).SpülventilMerkmale.IsTemperaturGeführt && !((IFließweg)eintrag.Fließweg).Bauteile.Any(b => this.HasTemperaturSensor(b.BauteilSymbolId))) {
                    messages.Add(MessageFactory.CreateMessage(new MissingTemperatureSensorException(eintrag.Fließweg, DitaTextFactory.FehlenderTemperaturSensorImSpuelFliessweg()), Talrovel.Messages.Contracts.MessageLevel.Error));
                }
            }

            return messages;
        }
        
        /// <summary>
        /// Looks the symbol id up in the default component repository and reports whether the
        /// symbol's flags include temperature measurement.
        /// </summary>
        private bool HasTemperaturSensor(string componentId) { 
            // Components without a symbol id, or with an id the repository does not know, count as
            // having no sensor rather than failing.
            if (string.IsNullOrEmpty(componentId)) {
                return false;
            }
            
            IComponent component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(componentId));
            if (component == null) {
                return false;
            }
            
            return component.Symbol.Flags.Contains("temperaturemeasurement");
        }
        
        /// <summary>
        /// An iterator, so it runs only when enumerated; ValidiereRegelungsAnzahl enumerates it at
        /// once.
        /// </summary>
        internal virtual IEnumerable<IMessage> PrüfeRegelungsAnzahl(IBauteilMitRegelungsMerkmalen[] regelungsBauteile, string regelung) {
            // Collects every component whose control type contains the given name, such as
            // "Master".
            var bauteile = regelungsBauteile.Where(v => v.GetRegelungsMerkmale().RegelungsTyp.Contains(regelung)).ToArray();
            
            // With no such component there is nothing to require, so no message.
            if (!bauteile.Any()) yield break;
                
            // A missing added flag (null) falls back to the component default. A single component
            // with the control added is enough to suppress the warning. For example, three
            // Timerset valves with flags false, null (default false) and true give a count of 1,
            // so no message is produced.
            if (bauteile.Count(v => v.GetRegelungsMerkmale().IsRegelungHinzugefügt ?? v.GetRegelungsMerkmale().IsRegelungHinzugefügtDefault) > 0) yield break;

            // Reached only when matching components exist and none has the control added; one
            // warning then names all of them.
            var ditaText = CreateMessage(regelung);
            yield return MessageFactory.CreateMessage(
                new TrinkwasserBauteileHygieneException(bauteile, ditaText),
                Talrovel.Messages.Contracts.MessageLevel.Warning);
        }
        
        /// <summary>
        /// Each section is walked in installation order, and a B or C flush valve is flagged only
        /// if no manual shut-off comes before it in that section.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereAbsperrungenVorSpülventilBoderC(params Teilstrecke[] teilstrecken) {
            var messages = new List<IMessage>();
            foreach (var ts in teilstrecken) {
                var absperrungGesehen = false;
                foreach (var bt in ts.Einbauteile) {
                   // Once a manual shut-off has been seen, the flag stays true for the rest of the
                   // section, so later valves are skipped.
                   absperrungGesehen = absperrungGesehen || bt is IManuellesAbsperrBauteil;
                   
                   if (absperrungGesehen) continue;
                   // For example, parts [pipe, valve B, shut-off] give a warning on valve B, while
                   // [shut-off, valve B] give none.
                   if (bt.HauptBauteil is EntnahmeSpülventilB || bt.HauptBauteil is EntnahmeSpülventilC) {
                       messages.Add(
                           MessageFactory.CreateMessage(
                               new TrinkwasserBauteileHygieneException(
                                   bt, 
                                   DitaTextFactory.Spueltechnik_FehlendeAbsperrung()),
                               Talrovel.Messages.Contracts.MessageLevel.Warning));
                       // Only the first unprotected B or C valve of a section is reported; the
                       // rest of that section is not examined.
                       break;
                   }
                }
            }
            return messages;
        }
        
        internal virtual IEnumerable<IMessage> ValidiereAVentilAnzahl(IEnumerable<ISpülAnlagenFließweg> spülFließwege) {
            // Paths without an A valve are ignored, and the rest are grouped by their A valve
            // instance. Each valve that appears in more than one flush path gives one error naming
            // that valve.
            return spülFließwege
                .Where(fw => fw.SpülventilA != null)
                .GroupBy(fw => fw.SpülventilA)
                .Where(gruppe => gruppe.Count() > 1)
                .Select(gruppe => new {gruppe, ditaText = DitaTextFactory.AVentilInMehrAlsEinemSpuelFliessweg(gruppe.Key.DisplayName)})
                .Select(a => MessageFactory.CreateMessage(new InvalidBauteilException(a.gruppe.Key, a.ditaText), Talrovel.Messages.Contracts.MessageLevel.Error))
                .ToList();
        }
        
        /// <summary>
        /// Adds the messages of the per-system overload for every flush system; an empty sequence
        /// gives an empty list.
        /// </summary>
        internal virtual IEnumerable<IMessage> ValidiereDruckstufenAnzahl(IEnumerable<ISammelSpülAnlage> spülAnlagen) {
            var messages = new List<IMessage>();
            foreach(var spülAnlage in spülAnlagen) {
                messages.AddRange(ValidiereDruckstufenAnzahl(spülAnlage));
            }
            return messages;
        }
        
        internal virtual IEnumerable<IMessage>  ValidiereMessarmaturen(IEnumerable<Teilstrecke> teilstrecken) {
            // A measuring fitting is collected only if its control type contains "Hs2" and its
            // symbol id is exactly "MESSARMATUR".
            var messarmaturen = teilstrecken.SelectMany(ts => ts.Bauteile).OfType<Messarmatur>().Where(messarmatur => messarmatur.Merkmale.RegelungsTyp.Contains("Hs2")).Where(x => x.BauteilSymbolId == "MESSARMATUR").ToArray();
            var messages = new List<IMessage>();

            // All matching fittings share one warning instead of one warning each.
            if (messarmaturen.Any()) {
                var ex = new TrinkwasserBauteileHygieneException(messarmaturen, DitaTextFactory.Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden());
                messages.Add(MessageFactory.CreateMessage(ex, Talrovel.Messages.Contracts.MessageLevel.Warning));
            }
            return messages;
        }
        
        internal virtual IEnumerable<IMessage> ValidierePwcTeilstreckenTemperatur(IEnumerable<Teilstrecke> teilstrecken) {
            // A section counts only if it carries water, has a length above zero, is not flushed,
            // is not circulating and has a known ambient temperature strictly above 25 °C. A
            // section at exactly 25 °C, or without an ambient temperature, is not reported.
            var ungespüllteTrinkwasserTeilstreckenÜber25Grad = teilstrecken.Where(ts => ts.Medium == Medium.Wasser && ts.Länge > Talrovel.Common.Domaintypes.Geometrie.Länge.Zero &&
                                                                                        ts.AuslegungsFall.GetTrinkwasserDaten().IstGespült == false &&
                                                                                        ts.IstZirkulierend == false && ts.UmgebungsTemperatur.HasValue &&
                                                                                        ts.UmgebungsTemperatur.Value > Temperatur.FromGradC(25)).ToArray();
            if (ungespüllteTrinkwasserTeilstreckenÜber25Grad.Any()) {
                // The text gets the number of affected sections and the 25 °C limit, formatted for
                // display.
                DitaText message = DitaTextFactory.Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(ungespüllteTrinkwasserTeilstreckenÜber25Grad.Length.ToString(),
                    Temperatur.FromGradC(25).GetGlobalDisplayStringInGradC());
                
                var ex = new TrinkwasserTeilstreckeHygieneException(ungespüllteTrinkwasserTeilstreckenÜber25Grad, message);
                // One informational message covers all affected sections; with none, an empty
                // array is returned.
                return new[] { MessageFactory.CreateMessage(ex, Talrovel.Messages.Contracts.MessageLevel.Information) };
            }
            return Array.Empty<IMessage>();
        }
        
        internal virtual IEnumerable<IMessage>  ValidiereRegelungsAnzahl(IBauteilMitRegelungsMerkmalen[] regelungsBauteile, string regelung) {
            // ToList forces the lazy check, so it runs here, inside Execute, instead of when the
            // caller enumerates.
            return  PrüfeRegelungsAnzahl(regelungsBauteile, regelung).ToList();
        }

        /// <summary>
        /// Prüft die verwendeten Bauteile im Netz auf veraltete Symbole.
        /// </summary>
        /// <param name="ergebnis">Das zu prüfende Ergebnis.</param>
        /// <returns>Eine Liste der Messages.</returns>
        internal virtual IEnumerable<IMessage> ValidiereVerwendeteSymbole(ITrinkwasserAuslegungsErgebnis ergebnis) {
            // A result without a section list gives no messages.
            if (((IAuslegungsErgebnis) ergebnis).Teilstrecken == null) return Enumerable.Empty<IMessage>();
            
            // Only neutral components whose symbol id is exactly LOGIC, MASTER or SLAVE count as
            // outdated symbols.
            var veralteteBauteile = ((IAuslegungsErgebnis) ergebnis).Teilstrecken.SelectMany(ts => ts.Bauteile.OfType<NeutralesBauteil>()).Where(bauteil => new [] { "LOGIC", "MASTER", "SLAVE" }.Contains(bauteil.BauteilSymbolId)).ToArray();
            var messages = new List<IMessage>();

            // All outdated components are grouped into a single error.
            if (veralteteBauteile.Any()) {
                var message = DitaTextFactory.Spueltechnik_VeralteteSymbole();
                var ex = new InvalidBauteilException(veralteteBauteile, message);
                messages.Add(MessageFactory.CreateMessage(ex, Talrovel.Messages.Contracts.MessageLevel.Error));
            }
            
            return messages;
        }
        
        /// <summary>
        /// Prüft ob die zulässige Anzahl an Slaves pro Master auf der Anlage überschritten ist.
        /// </summary>
        /// <param name="regelungsBauteile">Alle Regelungsbauteile in der Anlage.</param>
        /// <returns>Eine Liste der Messages.</returns>
        internal virtual IEnumerable<IMessage> ValidiereZulässigeCanBusTeilnehmerAnzahl(IBauteilMitRegelungsMerkmalen[] regelungsBauteile) {
            // Only masters and slaves whose added flag is explicitly true count here. Unlike
            // PrüfeRegelungsAnzahl, a null flag does not fall back to the component default.
            var master = regelungsBauteile.Where(b => b.GetRegelungsMerkmale().RegelungsTyp.Contains("Master") && b.GetRegelungsMerkmale().IsRegelungHinzugefügt == true).ToArray();
            var slaves = regelungsBauteile.Where(b => b.GetRegelungsMerkmale().RegelungsTyp.Contains("Slave") && b.GetRegelungsMerkmale().IsRegelungHinzugefügt == true).ToArray();
            // Hygiene flushes and double-connection valves whose control type contains "Master"
            // are counted as bus participants whether or not their control is added.
            var masterUndSlaveRegelung = regelungsBauteile.OfType<Hygienespülung>().Where(b => b.GetRegelungsMerkmale().RegelungsTyp.Contains("Master")).Cast<IBauteilMitRegelungsMerkmalen>().ToArray();
            var masterUndSlaveRegelungDoppelD = regelungsBauteile.OfType<EntnahmeSpülventilMitDoppelAnschluss>().Where(b => b.GetRegelungsMerkmale().RegelungsTyp.Contains("Master")).Cast<IBauteilMitRegelungsMerkmalen>().ToArray();
            var theoretischerMasterUndSlavesVonRegelungsbauteil = slaves.Concat(masterUndSlaveRegelung).Concat(masterUndSlaveRegelungDoppelD);
            
            // Each double-connection valve counts as two participants. For example, 100 slaves, 10
            // hygiene flushes and 8 double valves give 100 + 10 + 16 = 126.
            int anzTeilnehmerCanBus = slaves.Length + masterUndSlaveRegelung.Length + (2*masterUndSlaveRegelungDoppelD.Length);
            // With two added masters the limit is 2 × 62 = 124, so the 126 above raises a warning.
            // With no added master the limit is 0, and any participant triggers it.
            int maxAnzSlaves = master.Length * MaxSlavesProMaster;
            var messages = new List<IMessage>();
            
            if (anzTeilnehmerCanBus > maxAnzSlaves)
            {
                // The warning names the counted participants, but not the masters.
                messages.Add(MessageFactory.CreateMessage(new TrinkwasserBauteileHygieneException(theoretischerMasterUndSlavesVonRegelungsbauteil, DitaTextFactory.Spueltechnik_ZuVieleTeilnehmerFuerCANBus(anzTeilnehmerCanBus.ToString(), master.Length.ToString())), Talrovel.Messages.Contracts.MessageLevel.Warning));
            }

            return messages;
        }
        
        /// <summary>
        /// Maps each control name used in Execute to its missing-control text.
        /// </summary>
        private DitaText CreateMessage(string regelung) {
            switch (regelung) {
                case "Timerset":
                    return DitaTextFactory.Spueltechnik_KeinVentilMitTimerset();
                case "Logic":
                    return DitaTextFactory.Spueltechnik_KeinVentilMitLogic();
                case "Leckageset":
                    return DitaTextFactory.Spueltechnik_KeinVentilMitLeckageset();
                case "Slave":
                    return DitaTextFactory.Spueltechnik_FehlenderSlave();
                case "Master":
                    return DitaTextFactory.Spueltechnik_FehlenderMaster();
                default:
                    // Any other control name is rejected here; this runs only when a matching
                    // component without an added control is found.
                    throw new ArgumentException("Unbekannte Regelung für Validierung", nameof(regelung));
            }
        }
        
        private IEnumerable<IMessage>  ValidiereDruckstufenAnzahl(ISammelSpülAnlage sammelSpülAnlage) {
            // A flush system whose paths all share one pressure stage, or that has no paths at
            // all, is accepted.
            if (sammelSpülAnlage.SpülFließwege.Select(fw => fw.Druckstufe).Distinct().Count() <= 1) {
                return Enumerable.Empty<IMessage>();
            }

            DitaText ditaText = DitaTextFactory.MehrAlsEineDruckstufeInSpuelAnlage();
            // The error lists each section of the system's flush paths once, even when several
            // paths share it.
            var spuelSpueleinrichtungen = sammelSpülAnlage.SpülFließwege.SelectMany(fw => fw.Teilstrecken).Distinct();
            return new[] { MessageFactory.CreateMessage(new InvalidTeilstreckenException(spuelSpueleinrichtungen, ditaText), Talrovel.Messages.Contracts.MessageLevel.Error) };
        }
    }
}
