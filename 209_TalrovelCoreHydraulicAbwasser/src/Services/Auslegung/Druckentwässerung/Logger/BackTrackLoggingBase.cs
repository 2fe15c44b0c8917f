/*
 * Declares the logging hooks that the pressure-drainage pipe-sizing backtracking search uses,
 * together with a logger that does nothing. The abstract base fixes one signature per kind of
 * trace output: flow-path and section setup, partial solutions, backtrack reasons, reserved
 * pressures, final results, and free-form lines. DummyBackTrackLogging overrides every abstract
 * member with an empty body, except the public WriteLine, which increments LineCounter. That lets
 * the search call the hooks unconditionally without checking whether tracing is on.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Constraints;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    /// <summary>
    /// Logging interface for the pipe-sizing backtracking search. The search calls these hooks at
    /// each step, and subclasses decide whether and where the output goes.
    /// </summary>
    internal abstract class BackTrackLoggingBase : IDisposable
    {
        /// <summary>
        /// Takes the flow paths plus a map from each section to the array of pipes it may choose
        /// from.
        /// </summary>
        internal abstract void LoggeFließwegUndTeilstreckenDetails(
            IEnumerable<IDruckentwässerungsFließweg> fließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre);

        /// <summary>
        /// Takes the same section-to-pipes map as above, but pairs it with section sequences, one
        /// enumerable per array element, instead of flow paths.
        /// </summary>
        internal abstract void LoggeTeilstreckenDetails(
            IEnumerable<Teilstrecke>[] teilstreckenFolgen,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre);

        internal abstract void LoggeErgebnis(DimensionierungsFließweg[] dimensionierungsFließwegCollection);

        /// <summary>
        /// Receives the full flow-path array next to the node under test, so an implementation can
        /// show the node in the context of all paths.
        /// </summary>
        internal abstract void LoggeTeilLösung(DimensionierungsFließweg[] dimensionierungsFließwege,
            ITeilLösungsKnoten teilLösungsKnoten);

        /// <summary>
        /// Records why a partial solution was rejected. constraintId is the ConstraintId of the
        /// constraint that failed.
        /// </summary>
        internal abstract void LoggeBackTrackGrund(ITeilLösungsKnoten teilLösungsKnoten,
            string constraintId, string format, params object[] arguments);

        /// <summary>
        /// The three WriteLine overloads share the format-plus-arguments shape. They differ in the
        /// context object they receive and in visibility: only the plain overload is public.
        /// </summary>
        internal abstract void WriteLine(ITeilLösungsKnoten teilLösungsKnoten,
            string format, params object[] arguments);

        public abstract void WriteLine(string format, params object[] arguments);

        internal abstract void WriteLine(DimensionierungsTeilstrecke teilstrecke,
            string format, params object[] arguments);

        /// <summary>
        /// Dispose is abstract, so each subclass decides for itself what, if anything, it has to
        /// release.
        /// </summary>
        public abstract void Dispose();
        /// <summary>
        /// Counts the lines written so far. Only subclasses can change it.
        /// </summary>
        public int LineCounter { get; protected set; }

        /// <summary>
        /// Both dictionaries map a flow path to a pressure loss. The first holds the loss reserved
        /// per path, the second the losses of components that are sized afterwards.
        /// </summary>
        public abstract void LoggeReservierteDrücke(
            IDictionary<IDruckentwässerungsFließweg, DruckVerlust> proFließwegReservierteDruckverluste,
            IDictionary<IDruckentwässerungsFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen);

        public abstract void LoggeFließwegDruckverluste(IEnumerable<IDruckentwässerungsFließweg> fließwege);

        /// <summary>
        /// detailedOutput defaults to false here. Callers that use the base type get this default.
        /// </summary>
        public abstract void LoggeLösung(VollständigeLösung lösung, bool detailedOutput = false);
    }

    /// <summary>
    /// No-op logger used when no trace is wanted. The only thing it keeps is LineCounter, which the
    /// public WriteLine overload advances.
    /// </summary>
    internal class DummyBackTrackLogging : BackTrackLoggingBase
    {
        internal override void LoggeFließwegUndTeilstreckenDetails(IEnumerable<IDruckentwässerungsFließweg> fließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
        }

        internal override void LoggeTeilstreckenDetails(IEnumerable<Teilstrecke>[] teilstreckenFolgen,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
        }

        internal override void LoggeErgebnis(DimensionierungsFließweg[] dimensionierungsFließwegCollection)
        {
        }

        internal override void LoggeTeilLösung(DimensionierungsFließweg[] dimensionierungsFließwege,
            ITeilLösungsKnoten teilLösungsKnoten)
        {
        }

        internal override void LoggeBackTrackGrund(ITeilLösungsKnoten teilLösungsKnoten, string constraintId,
            string format, params object[] arguments)
        {
        }

        internal override void WriteLine(ITeilLösungsKnoten teilLösungsKnoten, string format,
            params object[] arguments)
        {
        }

        /// <summary>
        /// Only this overload counts lines. The internal WriteLine overloads and the Logge methods
        /// leave LineCounter unchanged.
        /// </summary>
        public override void WriteLine(string format, params object[] arguments)
        {
            // Only counts the call. The format and arguments are never formatted, so a malformed
            // format string raises nothing here.
            LineCounter += 1;
        }

        internal override void WriteLine(DimensionierungsTeilstrecke teilstrecke, string format,
            params object[] arguments)
        {
        }

        /// <summary>
        /// Holds no resources, so disposing it any number of times has no effect.
        /// </summary>
        public override void Dispose()
        {
        }

        public override void LoggeReservierteDrücke(
            IDictionary<IDruckentwässerungsFließweg, DruckVerlust> proFließwegReservierteDruckverluste,
            IDictionary<IDruckentwässerungsFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen)
        {
        }

        public override void LoggeFließwegDruckverluste(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
        }

        /// <summary>
        /// Ignores both the solution and the detail flag, so passing a null solution raises nothing
        /// here.
        /// </summary>
        public override void LoggeLösung(VollständigeLösung lösung, bool detailedOutput = false)
        {
        }
    }
}
