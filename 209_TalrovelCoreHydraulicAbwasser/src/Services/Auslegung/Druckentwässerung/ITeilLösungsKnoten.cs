/*
 * Node in a backtracking search that sizes pipe sections. Each node knows its section and its
 * position in the flow path, can pick the next available pipe, sums the pressure losses of the
 * sections sized so far, and reports whether the solution is complete.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal interface ITeilLösungsKnoten
    {
        int IndexDerTeilstreckeImFließweg { get; }
        DimensionierungsFließweg AktuellerDimensionierungsFließweg { get; }
        DimensionierungsTeilstrecke AktuelleDimensionierungsTeilstrecke { get; }
        bool IstLetzteTeilstreckeVonFließweg { get; }
        DimensionierungsTeilstrecke VorhergehendeDimensionierungsTeilstrecke { get; }
        void RegisterBacktrackReason(DimensionierungsException exception);
        void ClearBacktrackReason();
        bool IstRoot { get; }

        Druck SummiereBisherigeRohrDimensionierungsDruckverluste();
        /// <summary>
        /// The out predicate marks which earlier node the search falls back to when this step
        /// fails.
        /// </summary>
        ITeilLösungsKnoten FindeErsteLösungFürNächsteOffeneTeilstrecke(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, DimensionierungsParameter dimensionierungsParameter);
        bool WähleNächstesVerfügbaresRohr(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, DimensionierungsParameter dimensionierungsParameter);
        bool IstVollständigeLösung();
        void ResetAuswahl();
        int BerechneAnzahlBereitsDimensionierterTeilstrecken();
    }
}
