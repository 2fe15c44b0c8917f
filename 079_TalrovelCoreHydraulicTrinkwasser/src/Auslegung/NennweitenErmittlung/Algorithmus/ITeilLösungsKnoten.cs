using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    /// <summary>
    /// A node in the backtracking search, binding one section of a flow path to a pipe choice.
    /// </summary>
    internal interface ITeilLösungsKnoten
    {
        /// <summary>
        /// Position of the current section within the current flow path's section array.
        /// </summary>
        int IndexDerTeilstreckeImFließweg { get; }

        IDimensionierungsFließweg AktuellerDimensionierungsFließweg { get; }

        DimensionierungsTeilstrecke AktuelleDimensionierungsTeilstrecke { get; }

        bool IstLetzteTeilstreckeVonFließweg { get; }

        /// <summary> Ist null, wenn die TE am ersten Index steht.</summary>
        DimensionierungsTeilstrecke VorhergehendeDimensionierungsTeilstrecke { get; }

        /// <summary>Loggt eine Zeile für den Backtracking-Rücksprung, welche den Grund dafür darstellt.</summary>
        /// <param name="constraintId">Die ID der Regel, welche im BackTracking zum Zurückspringen führt, aus ConstraintIds</param>
        /// <param name="format">Das Format im .Net-Stil für den string.format Aufruf - Die Angabe von Argumenten mit {n} ist möglich und wird unterstützt.</param>
        /// <param name="arguments">Die Parameter für die übermittelte Formatangabe. es können die üblichen Arguments-Inhalte übergeben werden.</param>
        void LoggeBackTrackGrund(string constraintId, string format, params object[] arguments);

        /// <summary>
        /// The logger that receives the backtrack reasons written by LoggeBackTrackGrund.
        /// </summary>
        BackTrackLoggingBase Logger { get; }

        /// <summary>Gibt an, ob die Position der LösungsKandidates im Fließweg eine Randposition ist.</summary>
        bool IstRoot { get; }

        /// <summary>
        /// Summiert alle bisherigen Rohrdimensionierungsdruckverluste summierst alle bisherigen Rohrdimensionierungsdruckverluste auf,
        /// und gibt diese inkl. des Rohrdimensionierungsdruckverlusts der akutell aktiven Teilstrecke zurück (sofern eine Rohrwahl getroffen wurde., und der Druckverlust befüllt ist).
        /// Bei einem reinen Rücksprungs-Durchlauf wird der Druckverlust inkl. dem letztenTreffer zurückgegeben (wenn die Teilstrecke bereits durchlaufen wurde).
        /// </summary>
        Druck SummiereBisherigeRohrDimensionierungsDruckverluste();

        /// <summary>
        /// Counts the sizing problems found during the search.
        /// </summary>
        DimensionierungsProblemeZähler ProblemeZähler { get; }

        /// <summary>
        /// Gibt die neue Teillösung wenn gefunden zurück, andernfalls NULL
        /// Das Backtracking-Delegate gibt an, wieviel an Lösungen wieder entfernt werden muss.
        /// </summary>
        ITeilLösungsKnoten FindeErsteLösungFürNächsteOffeneTeilstrecke(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

        /// <summary>
        /// True gibt an, dass die TE einen Schritt vorgerückt und nicht die Root TE war.
        /// Die Methode sollte nur im Einstiegsknoten aufgerufen werden, in dem Daten zurückgesetzt werden, falls eine neue Variante gewählt wird.
        /// Dies stoppt beim Einstiegsknoten im Prinzip.
        /// </summary>
        bool WähleNächstesVerfügbaresRohr(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

        /// <summary>
        /// True gibt an, dass die TE bereits ausgewählt war, und die Reihe an ihr, bzw. bereits auf false gesetzt.
        /// </summary>
        bool IstVollständigeLösung();

        /// <summary>
        /// Setzt alles zurück, stellt so den vollkommen unausgelegten Zustand wieder her.
        /// </summary>
        void ResetAuswahl();

        /// <summary>
        /// Number of sections that already have a pipe chosen, used to see how far the search has
        /// got.
        /// </summary>
        int BerechneAnzahlBereitsDimensionierterTeilstrecken();
    }
}
