using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions {
    /// <summary>
    /// Stellt Erweiterungsmethoden für das Auslegungsergebnis einer Heizungsanlage bereit.
    /// </summary>
    public static class HeizungsAuslegungsErgebnisExtensions {
        /// <summary>
        /// Ermittelt die Ketten aller Fließwege und auch verbleibender Teilstrecken, die keiner Teilstreckengruppe angehören.
        /// </summary>
        /// <param name="heizungsErgebnis"> Das Auslegungsergebnis einer Heizungsanlage. </param>
        /// <param name="inklusiveNichtAngebundenerBauteile"> Teilstrecken bzw Bauteile, die nirgendwo angebunden sind (zB Geschäftsräume). </param>
        /// <returns> Ketten aller Fließwege und auch verbleibender Teilstrecken, die keiner Teilstreckengruppe angehören. </returns>
        public static IEnumerable<IFluidTeilstreckenKette> ErmittleTeilstreckenKettenProFließweg( this IHeizungsAuslegungsErgebnis heizungsErgebnis, bool inklusiveNichtAngebundenerBauteile = false ) {
            List<FluidTeilstreckenKette> resultate = [];

            // The sources are materialized once so the later Except and SelectMany do not
            // enumerate them again.
            var fließwege = heizungsErgebnis.Fließwege.ToArray();
            var alleTeilstrecken = heizungsErgebnis.AlleTeilstrecken.ToArray();

            // Sections may appear in more than one flow-path chain, because flow paths are taken
            // whole and not deduplicated against each other.
            resultate.AddRange( fließwege.Select( fw => new FluidTeilstreckenKette( fw.Teilstrecken ) ) );

            // A section shared by several flow paths is removed only once; every other section
            // left over becomes its own single-section chain, so each section ends up in at least
            // one chain.
            var restlicheTeilstrecken = alleTeilstrecken.Except( fließwege.SelectMany( fw => fw.Teilstrecken ).Distinct() )
                .Where( ts => inklusiveNichtAngebundenerBauteile || !ts.IstTeilstreckeVonNichtAngebundenemBauteil() ).ToArray();

            resultate.AddRange( restlicheTeilstrecken.Select( ts => new FluidTeilstreckenKette( new[] { ts } ) ) );

            return resultate;
        }

        /// <summary>
        /// Ermittelt die Ketten aller Fließwege und auch verbleibender Teilstrecken, die keiner Teilstreckengruppe angehören.
        /// </summary>
        /// <param name="heizungsErgebnis"> Das Auslegungsergebnis einer Heizungsanlage. </param>
        /// <param name="istUnitTest"> Gibt an, ob diese Methode für einen Unit Test aufgerufen wird (Nur in Teststubs gesetzt). </param>
        /// <returns> Ketten aller Fließwege. </returns>
        public static List<Tuple<IThermischesVerteilsystem, IFluidTeilstreckenKette[]>> ErmittleTeilstreckenKettenProVerteilsystem( this IHeizungsAuslegungsErgebnis heizungsErgebnis, bool istUnitTest = false ) {
            List<Tuple<IThermischesVerteilsystem, IFluidTeilstreckenKette[]>> resultate = [];

            foreach ( var verteilsystem in heizungsErgebnis.ThermischeVerteilsysteme ) {
                // Sections of unconnected components are kept here only when the flag is set, so
                // it also controls which sections the result contains.
                var teilstreckenKetten = ErmittleTeilstreckenKettenProVerteilsystem( verteilsystem, istUnitTest );
                resultate.Add( new Tuple<IThermischesVerteilsystem, IFluidTeilstreckenKette[]>( verteilsystem, teilstreckenKetten ) );
            }

            return resultate;
        }

        /// <summary>
        /// Ermittelt die Ketten aller Fließwege und auch verbleibender Teilstrecken, die keiner Teilstreckengruppe angehören.
        /// </summary>
        /// <param name="verteilsystem"> Das thermische Verteilsystem dessen Teilstreckenketten ermittelt werden. </param>
        /// <param name="istUnitTest"> Gibt an, ob diese Methode für einen Unit Test aufgerufen wird (Nur in Teststubs gesetzt). </param>
        /// <returns> Ketten aller Fließwege. </returns>
        private static IFluidTeilstreckenKette[] ErmittleTeilstreckenKettenProVerteilsystem( IThermischesVerteilsystem verteilsystem, bool istUnitTest ) {
            List<FluidTeilstreckenKette> resultate = [];

            var fließwege = verteilsystem.Fließwege.ToArray();
            var alleTeilstrecken = verteilsystem.AlleTeilstrecken.ToArray();

            resultate.AddRange( fließwege.Select( fw => new FluidTeilstreckenKette( fw.Teilstrecken ) ) );

            // A hash set keeps the per-circuit lookups below cheap; it only decides which circuits
            // qualify, the circuits are then added whole.
            HashSet<Teilstrecke> restlicheTeilstrecken =
                new( alleTeilstrecken.Except( fließwege.SelectMany( fw => fw.Teilstrecken ).Distinct() ).Where( ts => istUnitTest || !ts.IstTeilstreckeVonNichtAngebundenemBauteil() ) );

            // A circuit is taken when any of its supply sections is still left over, and its whole
            // supply side becomes one chain, including sections already covered by a flow path.
            var vorlaufTeilstreckenAusHK = verteilsystem.HydraulischeKreise
                .Where( hk => hk.Vorlauf.Any(ts => restlicheTeilstrecken.Contains(ts) ) ).ToArray();
            var rücklaufTeilstreckenAusHK = verteilsystem.HydraulischeKreise
                .Where( hk => hk.Rücklauf.Any(ts => restlicheTeilstrecken.Contains(ts) ) ).ToArray();

            resultate.AddRange( vorlaufTeilstreckenAusHK.Select( hk => new FluidTeilstreckenKette( hk.Vorlauf ) ) );
            // The return side is reversed so the chain runs in the opposite order to how the
            // circuit lists it.
            resultate.AddRange( rücklaufTeilstreckenAusHK.Select( hk => new FluidTeilstreckenKette( hk.Rücklauf.Reverse() ) ) );

            // This second pass is computed against all chains built so far, so only sections
            // reached neither by a flow path nor by a circuit become single-section chains.
            var restlicheTeilstrecken2 = alleTeilstrecken.Except( resultate.SelectMany( fw => fw.Teilstrecken ).Distinct() )
                .Where( ts => istUnitTest || !ts.IstTeilstreckeVonNichtAngebundenemBauteil() ).ToArray();

            resultate.AddRange( restlicheTeilstrecken2.Select( ts => new FluidTeilstreckenKette( new[] { ts } ) ) );

            // Cast widens the element type to the interface the caller expects.
            return resultate.Cast<IFluidTeilstreckenKette>().ToArray();
        }

        /// <summary>
        /// Ermittelt Teilstreckenketten bestehend aus den verbleibenden Teilstrecken außerhalb von Verteilsystemen.
        /// </summary>
        /// <param name="heizungsErgebnis"> Das Auslegungsergebnis einer Heizungsanlage. </param>
        /// <param name="teilstreckenAußerhalbVerteilsystemen"> Gibt die Teilstrecken außerhalb von Verteilsystemen aus. </param>
        /// <param name="inklusiveNichtAngebundenerBauteile"> Teilstrecken bzw Bauteile, die nirgendwo angebunden sind (zB Geschäftsräume). </param>
        /// <returns> Ketten aller verbleibender Teilstrecken außerhalb von Verteilsystemen. </returns>
        public static IEnumerable<IFluidTeilstreckenKette> ErmittleTeilstreckenKettenProHydraulischerKreis( this IHeizungsAuslegungsErgebnis heizungsErgebnis,
            out FluidTeilstrecke[] teilstreckenAußerhalbVerteilsystemen, bool inklusiveNichtAngebundenerBauteile = false ) {
            List<IFluidTeilstreckenKette> resultate = [];

            // Every circuit contributes both a supply and a return chain here, whether or not its
            // sections also lie on a flow path.
            resultate.AddRange( heizungsErgebnis.ThermischeVerteilsysteme.SelectMany( ErmittleTeilstreckenKettenVonVerteilsystem ) );

            // The out array holds only the leftover sections, after the filter for unconnected
            // components, and is also appended as single-section chains.
            teilstreckenAußerhalbVerteilsystemen = heizungsErgebnis.Teilstrecken.Except( resultate.SelectMany( k => k.Teilstrecken ).Distinct() )
                .Where( ts => inklusiveNichtAngebundenerBauteile || !ts.IstTeilstreckeVonNichtAngebundenemBauteil() ).ToArray();

            resultate.AddRange( teilstreckenAußerhalbVerteilsystemen.Select( ts => new FluidTeilstreckenKette( new[] { ts } ) ) );

            return resultate;
        }

        /// <summary>
        /// Ermittelt Teilstreckenketten bestehend aus allen Teilstrecken eines Verteilsystems.
        /// Im Unterschied zur Methode ErmittleTeilstreckenKettenProVerteilsystem werden hier zusätzlich endständige Fließwege berücksichtigt.
        /// </summary>
        /// <param name="verteilsystem"> Das thermische Verteilsystem dessen Teilstreckenketten ermittelt werden. </param>
        /// <returns> Ketten aller Fließwege. </returns>
        private static IEnumerable<IFluidTeilstreckenKette> ErmittleTeilstreckenKettenVonVerteilsystem( IThermischesVerteilsystem verteilsystem ) {
            List<IFluidTeilstreckenKette> resultate = [];

            var hydraulischeKreise = verteilsystem.HydraulischeKreise.ToArray();

            // Circuits are taken in full, unlike the per-system method, which adds a circuit only
            // when it still has leftover sections.
            resultate.AddRange( hydraulischeKreise.Select( hk => new FluidTeilstreckenKette( hk.Vorlauf ) ) );
            resultate.AddRange( hydraulischeKreise.Select( hk => new FluidTeilstreckenKette( hk.Rücklauf.Reverse() ) ) );
            // Terminal flow paths are added after the circuits, so their sections can appear in a
            // circuit chain as well.
            resultate.AddRange( verteilsystem.EndständigeFließwege.Select( fw => new FluidTeilstreckenKette( fw.Teilstrecken ) ) );

            return resultate;
        }
    }
}
