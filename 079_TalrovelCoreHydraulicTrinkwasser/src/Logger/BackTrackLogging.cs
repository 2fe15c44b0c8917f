/*
 * Turns the progress of the automatic pipe-size search into an indented text trace written through
 * a wrapped logger. A run is traced by first writing the settings, then flows, offered pipe sizes
 * and pressure budgets. After that comes one line per accepted partial solution and per rejected
 * candidate, and finally the overall result with its counters. Every line passes through one
 * private writer, which also increments LineCounter. Two counters are shared across calls,
 * accepted partial solutions and rejections per constraint id; they only grow and are read when
 * the result is written. The options method leaves one indent level open that the result method
 * closes first, so using one without the other shifts all later indentation by one level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.Logger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
    /// <summary>
    /// Holds counters for one search run; nothing here resets them, so a second run on the same
    /// instance adds to the earlier counts.
    /// </summary>
    public class BackTrackLogging : BackTrackLoggingBase
    {
        /// <summary>
        /// Receives every written line and is disposed together with this object.
        /// </summary>
        private readonly Talrovel.Core.Hydraulic.Services.Logger.ILogger _logger;

        /// <summary>
        /// Rejections per constraint id. A key is created on the first rejection for that id, so
        /// constraints that never rejected a candidate do not appear in the summary.
        /// </summary>
        private readonly Dictionary<string, int> _backtrackingZähler = new Dictionary<string, int>();

        public BackTrackLogging( Talrovel.Core.Hydraulic.Services.Logger.ILogger logger )
        {
            _logger = logger;
        }

        /// <summary>
        /// Returns zero for ids that never caused a rejection.
        /// </summary>
        private int GetBackTrackCount( string constraintName )
        {
            return _backtrackingZähler.TryGetValue( constraintName, out var backTrackCount )
                ? backTrackCount
                : 0;
        }

        /// <summary>
        /// Example: rejections for ids A, A and B leave A=2 and B=1, and GetTotalBackTrackCount
        /// then returns 3.
        /// </summary>
        private void IncrementBackTrackCount( string constraintName )
        {
            if ( _backtrackingZähler.TryGetValue( constraintName, out var backTrackCount ) )
                backTrackCount += 1;
            else
                backTrackCount = 1;

            _backtrackingZähler[constraintName] = backTrackCount;
        }

        private int GetTotalBackTrackCount()
        {
            return _backtrackingZähler.Values.Sum();
        }

        /// <summary>
        /// Incremented once per accepted partial solution. The final result reuses the current
        /// value as its label without incrementing it.
        /// </summary>
        private int TeilLösungsZähler { get; set; }

        public Talrovel.Core.Hydraulic.Services.Logger.ILogger Logger => _logger;

        /// <summary>
        /// Single route to the wrapped logger, so LineCounter counts every line, including those
        /// written through the public WriteLine overloads.
        /// </summary>
        private void LoggerWriteLine( string format, params object[] arguments )
        {
            LineCounter++;
            Logger.WriteLine( format, arguments );
        }

        private void Indent()
        {
            Logger.Indent();
        }

        private void Unindent()
        {
            Logger.Unindent();
        }

        internal override void LoggeEingestellteOptionen(TrinkwasserDimensionierungsOptionen optionen,
            IEnumerable<TrinkwasserDimensionierungsConstraint> constraints, Medium mediumErsterFließweg )
        {
            // Builds the start header as one sentence that lists the main switches, so a single
            // line shows how the run was configured.
            var text = new StringBuilder( "****** Start Dimensionierung" );

            if ( !optionen.DruckVerlustÜberprüfen )
                text.Append( " OHNE Überprüfung von einzuhaltenden Druckverlusten" );

            // Factor details only make sense when the factor is used; otherwise the header just
            // notes that no factor applies.
            if ( optionen.DimensionierungsFaktorBerücksichtigen )
            {
                // The factor is evaluated for the medium of the first flow path only and printed
                // as a whole percentage.
                text.Append(
                    $" mit Dimensionierungsfaktor {optionen.GetDimensionierungsFaktor( mediumErsterFließweg ).InProzent:F0}" );
                text.Append( optionen.DynamischerDimensionierungsFaktor ? ", dynamisch angepasster Wert" : ", konstanter Wert" );
                text.Append( optionen.ErlaubeUnterdimensionierungFallsBestMatch
                    ? ", Unterdimensionierung erlaubt"
                    : ", Unterdimensionierung NICHT erlaubt" );
                text.Append( optionen.FestgelegteTeilstreckenMitRealDruckRechnen
                    ? ", Sonderbehandlung für feste Nennweiten"
                    : ", KEINE Sonderbehandlung für feste Nennweiten" );
            }
            else
                text.Append( " ohne Dimensionierungsfaktor" );

            LoggerWriteLine( text.ToString() );

            if ( optionen.NennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren )
                LoggerWriteLine( "Mit Option 'Stockwerks- und Einzelzuleitungen für 2 m/s bemessen' aktiviert" );

            if ( optionen.NennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner )
                LoggerWriteLine( "Mit Option 'Hauptverteilungsleitungen tendenziell kleiner' aktiviert" );

            // Circulation settings for both cold and hot water are written only when the first
            // path carries circulation or heating water.
            if ( mediumErsterFließweg == Medium.PWH_C || mediumErsterFließweg == Medium.Heizung )
            {
                LoggeZirkulationsOptionen( optionen.PwcImZirkulationsDimensionierungsOptionen, Medium.PWC );
                LoggeZirkulationsOptionen( optionen.PwhImZirkulationsDimensionierungsOptionen, Medium.PWH );
            }

            // Opens the level that nests the constraint list and the velocity limits under the
            // header.
            Indent();

            // Disabled constraints are left out, so the list shows only the rules that can reject
            // candidates in this run.
            var constraintIds = string.Join( ";", constraints.Where( constraint => constraint.IsEnabled ).Select( constraint => constraint.ConstraintId ) );
            LoggerWriteLine( "Constraints: {0}", constraintIds );

            // Needed only as the ref argument below. Its value carries over from one call to the
            // next and is never printed.
            var dimensionierungsGrund = default( FließgeschwindigkeitenDimensionierungsGrund );
            if ( optionen.FließGeschwindigkeitÜberprüfen )
            {
                LoggerWriteLine( "Werte für maximale Fließgeschwindigkeit:" );
                Indent();
                foreach ( var mediumOptionen in optionen.MediumOptionen )
                {
                    LoggerWriteLine( "Medium = {0}", mediumOptionen.Medium );
                    Indent();
                    foreach ( TeilstreckenTypDimensionierungOptionen teilstreckenTypDimensionierungOptionen in
                             mediumOptionen.Options )
                    {
                        var maxFließGeschwindigkeit =
                            teilstreckenTypDimensionierungOptionen.GetMaxFließgeschwindigkeit( optionen.NennweitenBerechnungsOptionen,
                                mediumOptionen.Medium,
                                out dimensionierungsGrund );
                        // Converts the stored type string back into a section type to ask whether
                        // that type is sized by velocity alone; if so, the line gets a suffix
                        // saying so.
                        bool ausschließlichNachFließG = optionen.NennweitenBerechnungsOptionen
                            .GetAusschließlichNachFließgeschwindigkeitDimensionieren(
                                TeilstreckenTypConverter.FromFullString( teilstreckenTypDimensionierungOptionen.TeilstreckenTypAsString ),
                                mediumOptionen.Medium );
                        LoggerWriteLine( "{0}: {1:F1} m/s{2}",
                            teilstreckenTypDimensionierungOptionen.TeilstreckenTypAsString,
                            maxFließGeschwindigkeit.InMeterProSec,
                            ausschließlichNachFließG ? ", ausschließlich nach Fließgeschwindigkeit" : string.Empty );
                    }

                    Unindent();
                }

                Unindent();
            }
            else
                LoggerWriteLine( "Fließgeschwindigkeiten werden IGNORIERT" );

            // Closes the constraint level and opens a new one. LoggeErgebnis removes that level
            // first, so everything traced in between sits one level under the start header.
            Unindent();
            Indent();
        }

        /// <summary>
        /// Writes one block per drinking-water medium; the admixture factor line appears only when
        /// that factor is taken into account.
        /// </summary>
        private void LoggeZirkulationsOptionen( ZirkulationsDimensionierungsOptionen zirkulationsOptionen, Medium medium )
        {
            LoggerWriteLine( $"*** {medium}-Zirkulationsoptionen" );
            Indent();
            LoggerWriteLine( $"Max. Spreizung: {zirkulationsOptionen.MaximalZulässigeSpreizung.InKelvin:F1} K" );
            LoggerWriteLine( $"Max. Zirkulations-Fließg. für DN <= DN20: {zirkulationsOptionen.MaxFließgeschwindigkeitFürKleinerDn20.InMeterProSec:F2} m/s" );
            LoggerWriteLine( $"RWert: {zirkulationsOptionen.RWertFürZirkulationsleitungen.InHPaProM:F2} hPa/m" );
            LoggerWriteLine( $"Zirkulation, minimaler Druckverlust, thermisch: {zirkulationsOptionen.MinimalerDruckverlustThermischesRegulierventil.InHPa:F2} hPa" );
            if ( zirkulationsOptionen.BeimischfaktorBerücksichtigen )
                LoggerWriteLine( $"Beimischfaktor: {zirkulationsOptionen.Beimischfaktor.InProzent:F2}" );
            Unindent();
        }

        internal override void LoggeFließwegUndTeilstreckenDetails( IEnumerable<IFluidFließweg> fließwege,
            Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre )
        {
            // Materialised once because the three following passes each enumerate the paths again.
            IFluidFließweg[] lösungsListe = fließwege as IFluidFließweg[] ?? fließwege.ToArray();

            LoggeVolumenströme(lösungsListe);

            LoggeVerfügbareNennweiten( lösungsListe, verfügbareTeilstreckenRohre );

            LoggeVerfügbareRohrreibungsDruckdifferenz( lösungsListe );
        }

        /// <summary>
        /// Variant for plain section sequences. Unlike the path variant, it writes no
        /// pressure-budget line.
        /// </summary>
        internal override void LoggeTeilstreckenDetails( IEnumerable<Teilstrecke>[] teilstreckenFolgen,
            Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Medium? fließwegMedium )
        {
            LoggeVolumenströme( teilstreckenFolgen, fließwegMedium );

            LoggeVerfügbareNennweiten( teilstreckenFolgen, verfügbareTeilstreckenRohre );
        }

        /// <summary>
        /// Groups flow lines by path, one indent level deeper than the path name.
        /// </summary>
        private void LoggeVolumenströme( IEnumerable<IFluidFließweg> fließwege )
        {
            LoggerWriteLine( "Volumenströme pro Fließweg und Teilstrecke:" );

            Indent();
            foreach ( var fließweg in fließwege )
            {
                LoggerWriteLine( fließweg.GetNameUndId() + ": " );
                Indent();
                LoggeVolumenströme( fließweg.Teilstrecken, fließweg.Medium );
                Unindent();
            }

            Unindent();
        }

        /// <summary>
        /// Same grouping as the path variant, but sequences have no name, so each group gets a
        /// fixed label.
        /// </summary>
        private void LoggeVolumenströme( IEnumerable<Teilstrecke>[] teilstreckenFolgen,
            Medium? fließwegMedium )
        {
            LoggerWriteLine( "Volumenströme pro Teilstreckenfolge:" );

            Indent();
            foreach ( var teilstreckenFolge in teilstreckenFolgen )
            {
                LoggerWriteLine( "Teilstreckenfolge: " );

                Indent();
                LoggeVolumenströme( teilstreckenFolge, fließwegMedium );
                Unindent();
            }

            Unindent();
        }

        /// <summary>
        /// Innermost level shared by both grouping variants: one line per section.
        /// </summary>
        private void LoggeVolumenströme( IEnumerable<Teilstrecke> teilstrecken, Medium? fließwegMedium )
        {
            foreach ( var teilstrecke in teilstrecken )
            {
                // For hot drinking water, the circulation operating case is shown; every other
                // medium shows the design case.
                var teilstreckenDatenDesBetriebsFalls = fließwegMedium == Medium.PWH
                    ? teilstrecke.GetTeilstreckenDatenDesBetriebsFalls( BetriebsFall.PwhZirkulation )
                    : teilstrecke.AuslegungsFall;

                var teilstreckenVolumenstromDetails = teilstreckenDatenDesBetriebsFalls.TryGetErgebnis<ITeilstreckenVolumenstromDetails>(out var details);

                // Uses the result's own text when detailed flow results are attached; otherwise it
                // prints the bare flow in l/s with two decimals.
                if ( teilstreckenVolumenstromDetails )
                {
                    LoggerWriteLine( "Teilstrecke: {0}. {1}", teilstrecke.GetNameUndId(), details.ToString() );
                }
                else
                {
                    LoggerWriteLine( "Teilstrecke: {0}. Auslegung: {1:F2} l/s.", teilstrecke.GetNameUndId(),
                        teilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().Volumenstrom.Value.InLtrProSek );
                }
            }
        }

        private void LoggeVerfügbareNennweiten( IEnumerable<IFluidFließweg> fließwege,
            Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre )
        {
            LoggerWriteLine( "Verfügbare Nennweiten pro Fließweg und Teilstrecke:" );

            Indent();
            foreach ( var fließweg in fließwege )
            {
                LoggeVerfügbareNennweiten( fließweg.Teilstrecken, verfügbareTeilstreckenRohre,
                    fließweg.GetNameUndId() + ": " );
            }

            Unindent();
        }

        private void LoggeVerfügbareNennweiten( IEnumerable<Teilstrecke>[] teilstreckenFolgen,
            Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre )
        {
            LoggerWriteLine( "Verfügbare Nennweiten pro Teilstreckenfolge:" );

            Indent();
            foreach ( var teilstreckenFolge in teilstreckenFolgen )
            {
                LoggeVerfügbareNennweiten( teilstreckenFolge, verfügbareTeilstreckenRohre,
                    "Teilstreckenfolge: " );
            }

            Unindent();
        }

        /// <summary>
        /// Puts all sections of one path or sequence on a single line. Example: sections TS1 and
        /// TS2 offering 15, 20 and 20 give "TS1:15,20,25-style" lists such as "TS1:15,20, TS2:20,",
        /// each size followed by a comma.
        /// </summary>
        private void LoggeVerfügbareNennweiten( IEnumerable<Teilstrecke> teilstrecken,
            Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
            string zeilenAnfang
        )
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append( zeilenAnfang );
            foreach ( var teilstrecke in teilstrecken )
            {
                var stringBuilderPerTeilstrecke = new StringBuilder();
                // A section without an entry in the dictionary still appears, with an empty size
                // list.
                if ( verfügbareTeilstreckenRohre.TryGetValue( teilstrecke, out var rohre ) )
                {
                    foreach ( var rohr in rohre )
                        stringBuilderPerTeilstrecke.Append( rohr.Nennweite + "," );
                }

                stringBuilder.Append(
                    $"{teilstrecke.GetNameUndId()}:{stringBuilderPerTeilstrecke} " );
            }

            LoggerWriteLine( stringBuilder.ToString() );
        }

        private void LoggeVerfügbareRohrreibungsDruckdifferenz( IEnumerable<IFluidFließweg> fließwege )
        {
            LoggerWriteLine( "Verfügbare Rohrreibungsdruckdifferenz pro Fließweg:" );

            Indent();
            foreach ( var fließweg in fließwege )
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append( fließweg.GetNameUndId() + ": " );
                // Shows the budget both in total and per metre of path length. Example: 300 hPa
                // over 60 m prints "300.0 hPa == 5.0 hPa/m".
                stringBuilder.Append( $"{fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa:F1} hPa " +
                                      $"== {( fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa / fließweg.Länge.InMeter ):F1} hPa/m" );

                LoggerWriteLine( stringBuilder.ToString() );
            }

            Unindent();
        }

        /// <summary>
        /// Must follow LoggeEingestellteOptionen: the leading Unindent closes the level that method
        /// left open, and the closing calls bring indentation back to where it was before the start
        /// header.
        /// </summary>
        internal override void LoggeErgebnis( DimensionierungsFließwegCollection dimensionierungsFließwegCollection )
        {
            Unindent();
            LoggerWriteLine( "****** Fazit Dimensionierung:" );
            Indent();
            Indent();
            LoggeGesamtLösung( dimensionierungsFließwegCollection.DimensionierungsFließwege );
            Unindent();
            LoggerWriteLine( "Gültige Teillösungen: {0}", TeilLösungsZähler );
            // Sum over all constraint ids, so it equals the sum of the per-constraint lines
            // written below.
            LoggerWriteLine( "Insgesamt verworfen: {0}", GetTotalBackTrackCount() );

            LoggerWriteLine( $"Verworfen nach Constraint-Typ:" );

            Indent();
            // One line per constraint that rejected at least one candidate.
            foreach ( var constraintName in _backtrackingZähler.Keys )
            {
                LoggerWriteLine( "{0}: {1}", constraintName, GetBackTrackCount( constraintName ) );
            }

            Unindent();

            Unindent();

            LoggerWriteLine( "****** Ende Dimensionierung" );
        }

        /// <summary>
        /// Writes every path with all of its sections, by passing no node and asking for all paths.
        /// </summary>
        private void LoggeGesamtLösung( IDimensionierungsFließweg[] dimensionierungsFließwege )
        {
            Indent();
            LoggeTeilLösung( dimensionierungsFließwege, null, ausgabeAllerFließwege: true );
            Unindent();
        }

        /// <summary>
        /// Called for each accepted partial solution; the counter is incremented before writing, so
        /// the first one is numbered 1.
        /// </summary>
        internal override void LoggeTeilLösung( IDimensionierungsFließweg[] dimensionierungsFließwege,
            ITeilLösungsKnoten teilLösungsKnoten )
        {
            TeilLösungsZähler++;

            // Writes the line one level shallower than the surrounding backtrack lines and then
            // restores the level, so accepted steps stand out in the trace.
            Unindent();
            LoggeTeilLösung( dimensionierungsFließwege, teilLösungsKnoten, ausgabeAllerFließwege: false );
            Indent();
        }

        private void LoggeTeilLösung( IDimensionierungsFließweg[] dimensionierungsFließwege,
            ITeilLösungsKnoten teilLösungsKnoten, bool ausgabeAllerFließwege )
        {
            // In full output this prefix gets its own line; in partial output it starts the single
            // path line.
            var anfangsTeillösungsString = $"Teillösung {TeilLösungsZähler}: ";

            if ( ausgabeAllerFließwege )
                LoggerWriteLine( anfangsTeillösungsString );

            // A root node has no chosen section yet, so nothing is written for it. A null node
            // means full output.
            if ( teilLösungsKnoten == null || !teilLösungsKnoten.IstRoot )
            {
                foreach ( IDimensionierungsFließweg dimensionierungsFließweg in dimensionierungsFließwege )
                {
                    // Matches the path the node is currently sizing; it is always false in full
                    // output because the node is null.
                    bool aktuellerKnoten = teilLösungsKnoten != null &&
                                           teilLösungsKnoten.AktuellerDimensionierungsFließweg ==
                                           dimensionierungsFließweg;
                    if (aktuellerKnoten || ausgabeAllerFließwege)
                    {
                        var teilstreckenDetails = new StringBuilder();
                        int teilstreckenCounter = 0;
                        DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke = null;
                        // Appends details per section. For the current path it stops at the node's
                        // current section, so a partial solution shows only the sizes chosen so
                        // far.
                        foreach (DimensionierungsTeilstrecke dimensionierungsTeilstrecke in dimensionierungsFließweg.Teilstrecken)
                        {
                            aktuelleDimensionierungsTeilstrecke = dimensionierungsTeilstrecke;
                            TrinkwasserTeilstrecke trikwasserTeilstrecke = dimensionierungsTeilstrecke.Teilstrecke;
                            teilstreckenCounter++;

                            DruckVerlust teilstreckenDruckverlust = trikwasserTeilstrecke.AuslegungsFall
                                .GetTrinkwasserDaten().RohrDimensionierungsDruckverluste;
                            teilstreckenDetails.Append( BerechneTeilstreckenDetails(
                                trikwasserTeilstrecke,
                                teilstreckenCounter,
                                teilstreckenDruckverlust,
                                dimensionierungsFließweg.FluidFließweg.Medium ) );

                            // Breaks after appending, so the current section is included and is
                            // also the last one summed below.
                            if ( aktuellerKnoten && teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke ==
                                 dimensionierungsTeilstrecke )
                            {
                                break;
                            }
                        }

                        // Sums dimensioning losses up to and including the last visited section;
                        // in full output the loop completed, so this covers the whole path.
                        var dimensionierungsDruckverluste =
                            dimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(
                                aktuelleDimensionierungsTeilstrecke );
                        var aktuellerKnotenString = !aktuellerKnoten
                            ? string.Empty
                            : $" {teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.TeilstreckenId}, ";

                        // Example: a path with 5 sections whose node is at the third prints
                        // "TS3/5"; in full output the count always equals the total.
                        string dimensionierungsFließwegString = $"{dimensionierungsFließweg.FluidFließweg.GetNameUndId()}, " +
                                                                $"TS{teilstreckenCounter}/{dimensionierungsFließweg.Teilstrecken.Length}, " +
                                                                $"{aktuellerKnotenString}" +
                                                                $"Verlust={dimensionierungsDruckverluste.InHPa:F1} hPa, " +
                                                                $"Verfügbar={dimensionierungsFließweg.FluidFließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa:F1} hPa, " +
                                                                $"Reserviert={dimensionierungsFließweg.ReservierterDruckVerlust.InHPa:F1} hPa, " +
                                                                $"DNs(DV): {teilstreckenDetails}";

                        var druckStringDesAndderenApparateDruckverlustes = string.Empty;
                        // The flow pressure is added only in full output and only for draw-off
                        // paths.
                        if ( ausgabeAllerFließwege &&
                             dimensionierungsFließweg.FluidFließweg is IEntnahmeFließweg entnahmeFließweg )
                        {
                            var druck = entnahmeFließweg.GetFließdruck();
                            druckStringDesAndderenApparateDruckverlustes = $". Fließdruck={druck.InHPa:F1} hPa";
                        }

                        if (ausgabeAllerFließwege)
                        {
                            LoggerWriteLine( dimensionierungsFließwegString + druckStringDesAndderenApparateDruckverlustes );
                        }
                        else
                        {
                            LoggerWriteLine( anfangsTeillösungsString + dimensionierungsFließwegString );
                        }
                    }

                    // Stops after the current path, so a partial solution writes exactly one path
                    // line and skips the paths after it.
                    if ( aktuellerKnoten )
                        break;
                }
            }
        }

        /// <summary>
        /// Formats one section as "number:DN(friction/rest/branch zeta/reducer zeta);". Example:
        /// number 3, DN 20, 12.0 hPa passed in and 9.5 hPa friction give "3:20(9.5/2.5/…/…);".
        /// </summary>
        private string BerechneTeilstreckenDetails( Teilstrecke teilstrecke, int teilstreckenCounter,
            DruckVerlust teilstreckenDruckverlust, Medium? fließwegMedium )
        {
            // Chooses the operating case the same way as the flow lines: circulation for hot
            // drinking water, design case otherwise.
            var betriebsFallDaten = fließwegMedium == Medium.PWH
                ? teilstrecke.GetTeilstreckenDatenDesBetriebsFalls( BetriebsFall.PwhZirkulation )
                : teilstrecke.AuslegungsFall;

            // Zeta-Wert
            ZetaWert zetaWertSumme = teilstrecke.Einbauteile
                .OfType<Reduzierstück>()
                .Sum( r => r.GetZetaWert( betriebsFallDaten.Fließrichtung ) );

            var druckVerlustBeiRohrreibung = betriebsFallDaten.GetTrinkwasserDaten().DruckVerlustAusRohrreibung;
            // Everything in the passed loss that is not pipe friction.
            var druckVerlustAusMischventilen = teilstreckenDruckverlust - druckVerlustBeiRohrreibung;

            return $"{teilstreckenCounter}:{teilstrecke.Rohr.Nennweite}" +
                   $"({druckVerlustBeiRohrreibung.InHPa:F1}" +
                   $"/{druckVerlustAusMischventilen.InHPa:F1}" +
                   $"/{betriebsFallDaten.GetTrinkwasserDaten().ZetaWerteAusVerzweigungsSegmenten.Value:F1}" +
                   $"/{zetaWertSumme.Value:F1});";
        }

        /// <summary>
        /// Full loss report per path, independent of any search node. Every section is visited, so
        /// the counter ends at the total and the line always reads "TSn/n".
        /// </summary>
        public override void LoggeFließwegDruckverluste( IEnumerable<IFluidFließweg> fließwege )
        {
            foreach ( var fließweg in fließwege )
            {
                StringBuilder stringBuilder = new StringBuilder();
                int teilstreckenCounter = 0;
                // Starts at zero and accumulates each section's dimensioning loss, so "Verlust" is
                // the sum over the whole path.
                DruckVerlust fließwegDruckverlust = DruckVerlust.Zero;
                foreach ( FluidTeilstrecke teilstrecke in fließweg.Teilstrecken )
                {
                    // Viewed as a plain section so it can use the operating-case lookup and the
                    // shared detail formatter.
                    Teilstrecke trikwasserteilstrecke = teilstrecke;
                    var teilstreckenDatenDesBetriebsFalls = fließweg.Medium == Medium.PWH
                        ? trikwasserteilstrecke.GetTeilstreckenDatenDesBetriebsFalls( BetriebsFall.PwhZirkulation )
                        : trikwasserteilstrecke.AuslegungsFall;
                    teilstreckenCounter++;

                    DruckVerlust teilstreckenDruckverlust = teilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten()
                        .RohrDimensionierungsDruckverluste;
                    stringBuilder.Append( BerechneTeilstreckenDetails(
                        teilstrecke,
                        teilstreckenCounter,
                        teilstreckenDruckverlust,
                        fließweg.Medium ) );
                    fließwegDruckverlust += teilstreckenDruckverlust;
                }

                string befund = $"{fließweg.GetNameUndId()}, " +
                                $"TS{teilstreckenCounter}/{fließweg.Teilstrecken.Count()}, " +
                                $"Verlust={fließwegDruckverlust.InHPa:F1} hPa, " +
                                $"Verfügbar={fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa:F1} hPa, " +
                                $"DNs(DV): {stringBuilder}";

                var druckStringDesAndderenApparateDruckverlustes = string.Empty;
                // Draw-off paths additionally show the flow pressure at the draw-off point.
                if ( fließweg is IEntnahmeFließweg entnahmeFließweg )
                {
                    var druck = entnahmeFließweg.GetFließdruck();
                    druckStringDesAndderenApparateDruckverlustes = $". Fließdruck={druck.InHPa:F1} hPa";
                }

                LoggerWriteLine( befund + druckStringDesAndderenApparateDruckverlustes );
            }
        }

        /// <summary>
        /// Counts the rejection before writing it, so the counters already include this rejection
        /// when the line appears.
        /// </summary>
        internal override void LoggeBackTrackGrund( ITeilLösungsKnoten teilLösungsKnoten, string constraintId,
            string format,
            params object[] arguments )
        {
            IncrementBackTrackCount( constraintId );
            // Prefixes the reason with the constraint id and then adds the node position through
            // the overload below.
            WriteLine( teilLösungsKnoten, "BackTrack wegen " + constraintId + " " + format, arguments );
        }

        /// <summary>
        /// Prefixes the message with the node's position as "path;index(TS number);DN size: ".
        /// Example: zero-based index 2, section number 7 and DN 25 give "Name;3(TS7);DN25: ".
        /// </summary>
        internal override void WriteLine( ITeilLösungsKnoten teilLösungsKnoten, string format, params object[] arguments )
        {
            // The size part is left out while the current section has no pipe assigned yet.
            var nennweitenString = teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Rohr != null
                ? $";DN{teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Rohr.Nennweite}"
                : string.Empty;

            string helpstring = $"{teilLösungsKnoten.AktuellerDimensionierungsFließweg.FluidFließweg.GetNameUndId()};" +
                                $"{teilLösungsKnoten.IndexDerTeilstreckeImFließweg + 1}(TS{teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenNummer})" +
                                $"{nennweitenString}: ";

            WriteLine( helpstring + format, arguments );
        }

        /// <summary>
        /// Shorter prefix for messages about one section without a search node: only its number and
        /// pipe size.
        /// </summary>
        internal override void WriteLine( DimensionierungsTeilstrecke teilstrecke, string format, params object[] arguments )
        {
            string helpString =
                $"TS{teilstrecke.Teilstrecke.Merkmale.TeilstreckenNummer};" +
                $"DN{teilstrecke.Teilstrecke.Rohr.Nennweite}: ";

            WriteLine( helpString + format, arguments );
        }

        /// <summary>
        /// Disposes the wrapped logger because this class holds the only reference passed in.
        /// </summary>
        public override void Dispose()
        {
            _logger?.Dispose();
        }

        /// <summary>
        /// Public entry for free text, also used by the prefixed overloads, so every line is
        /// counted.
        /// </summary>
        public override void WriteLine( string format, params object[] arguments )
        {
            LoggerWriteLine( format, arguments );
        }

        /// <summary>
        /// One line per path that has a reserved loss. Paths missing from the first dictionary are
        /// not written, even if they appear in the second.
        /// </summary>
        public override void LoggeReservierteDrücke(
            IDictionary<IFluidFließweg, DruckVerlust> proFließwegReservierteDruckverluste,
            IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen )
        {
            WriteLine( "Reservierte Drücke pro Fließweg:" );

            foreach ( var keyValuePair in proFließwegReservierteDruckverluste )
            {
                IFluidFließweg fließweg = keyValuePair.Key;

                string befund;
                // For draw-off paths, shows flow pressure against the required minimum. Example:
                // 1500 hPa and 1000 hPa give a difference of 500.0 hPa.
                if ( fließweg is IEntnahmeFließweg entnahmeFließweg )
                {
                    var druck = entnahmeFließweg.GetFließdruck();
                    var mindestFließDruck = entnahmeFließweg.GetMindestFließDruck();
                    befund = $"Fließdruck: {druck.InHPa:F1} hPa. " +
                             $"MindestFließdruck: {mindestFließDruck.InHPa:F1} hPa. " +
                             $"Differenz: {( druck - mindestFließDruck ).InHPa:F1} hPa.";
                }
                else
                {
                    // For other paths, splits the losses: apparatus losses without pipes and zeta
                    // values, summed pipe friction, and the single-resistance part.
                    var druckverlust = fließweg.GetDruckverlustOhneRohreUndZetaWerte();
                    var druckverlustRohrreibung = fließweg.Teilstrecken.Sum(
                        t => t.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung );
                    // Single resistances are the summed dimensioning losses minus the summed
                    // friction. Example: 40 hPa total and 30 hPa friction give 10.0.
                    var rohrDimensionierungsDruckverluste = fließweg.Teilstrecken.Sum(
                                                                t =>
                                                                    t.AuslegungsFall.GetTrinkwasserDaten()
                                                                        .RohrDimensionierungsDruckverluste ) -
                                                            druckverlustRohrreibung;
                    befund = $"Verfügbar: {fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa:F1} hPa. " +
                             $"Druckverluste: Rohre: {druckverlustRohrreibung.InHPa:F1} hPa; " +
                             $"Einzelw.: {rohrDimensionierungsDruckverluste.InHPa:F1} " +
                             $"Apparate: {druckverlust.InHPa:F1} hPa.";
                }

                // The current loss of components sized afterwards is shown only when that
                // dictionary is given and holds an entry for this path.
                string addtdl = druckverlusteVonNachträglichAusgelegtenBauteilen == null ||
                                !druckverlusteVonNachträglichAusgelegtenBauteilen.TryGetValue( fließweg,
                                    out var druckverlustAndererBauteile )
                    ? string.Empty
                    : $"Aktuell: {druckverlustAndererBauteile.InHPa:F1} hPa. ";

                // Puts the reserved amount first, then the optional current value, then the
                // medium-specific breakdown.
                WriteLine( "{0}: Reserviert: {1:F1} hPa. {2}{3}",
                    fließweg.GetNameUndId(), keyValuePair.Value.InHPa,
                    addtdl,
                    befund );
            }
        }
    }
}
