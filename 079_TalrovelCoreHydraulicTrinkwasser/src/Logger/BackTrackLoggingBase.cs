/*
 * Defines the logging calls that the backtracking pipe-sizing search makes: the chosen options,
 * flow path and section details, each partial solution, each reason to go back, reserved pressure
 * losses and the final result. Callers hold a BackTrackLoggingBase, so a concrete logger can be
 * swapped without changing the search. DummyBackTrackLogging discards every call. Its only action
 * is to increment LineCounter from the public string WriteLine, so its count covers that overload
 * alone.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.XmlSerialization;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
    /// <summary>
    /// Several abstract members are internal, so only types in this assembly can derive a concrete
    /// logger. Outside code can call the public members but cannot override the internal ones.
    /// </summary>
    public abstract class BackTrackLoggingBase : IDisposable
    {
        /// <summary>
        /// The setter is protected, so only derived loggers advance the count, while callers can
        /// read how many lines were counted.
        /// </summary>
        public int LineCounter { get; protected set; }

        internal abstract void LoggeEingestellteOptionen(TrinkwasserDimensionierungsOptionen optionen,
                                                        IEnumerable<TrinkwasserDimensionierungsConstraint> constraints,
                                                        Medium mediumErsterFließweg);

        internal abstract void LoggeFließwegUndTeilstreckenDetails(IEnumerable<IFluidFließweg> fließwege,
                                                                           Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre);

        internal abstract void LoggeTeilstreckenDetails(IEnumerable<Teilstrecke>[] teilstreckenFolgen,
                                                                Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
                                                                Medium? fließwegMedium);

        internal abstract void LoggeErgebnis(DimensionierungsFließwegCollection dimensionierungsFließwegCollection);

        internal abstract void LoggeTeilLösung(IDimensionierungsFließweg[] dimensionierungsFließwege,
                                                                ITeilLösungsKnoten teilLösungsKnoten);

        /// <summary>
        /// The constraint id is passed apart from the message text, so an implementation can record
        /// which constraint caused the step back next to the formatted reason.
        /// </summary>
        internal abstract void LoggeBackTrackGrund(ITeilLösungsKnoten teilLösungsKnoten, string constraintId, string format, params object[] arguments);

        /// <summary>
        /// The three WriteLine overloads differ only in the context passed first: a
        /// partial-solution node, nothing, or a sized pipe section.
        /// </summary>
        internal abstract void WriteLine(ITeilLösungsKnoten teilLösungsKnoten, string format, params object[] arguments);

        public abstract void WriteLine(string format, params object[] arguments);

        internal abstract void WriteLine(DimensionierungsTeilstrecke teilstrecke, string format, params object[] arguments);

        /// <summary>
        /// Abstract, so each logger decides what, if anything, it releases when disposed.
        /// </summary>
        public abstract void Dispose();

        public abstract void LoggeReservierteDrücke(IDictionary<IFluidFließweg, DruckVerlust> proFließwegReservierteDruckverluste,
                                                     IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen);

        public abstract void LoggeFließwegDruckverluste(IEnumerable<IFluidFließweg> fließwege);
    }
    /// <summary>
    /// Silent logger: every method body is empty except the public string WriteLine, which counts
    /// calls without formatting or storing the text.
    /// </summary>
    public class DummyBackTrackLogging : BackTrackLoggingBase
    {
        internal override void LoggeEingestellteOptionen(TrinkwasserDimensionierungsOptionen optionen, IEnumerable<TrinkwasserDimensionierungsConstraint> constraints, Medium mediumErsterFließweg)
        {}

        internal override void LoggeFließwegUndTeilstreckenDetails(IEnumerable<IFluidFließweg> fließwege, Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {}

        internal override void LoggeTeilstreckenDetails(IEnumerable<Teilstrecke>[] teilstreckenFolgen, Dictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Medium? fließwegMedium)
        {}

        internal override void LoggeErgebnis(DimensionierungsFließwegCollection dimensionierungsFließwegCollection)
        {}

        internal override void LoggeTeilLösung(IDimensionierungsFließweg[] dimensionierungsFließwege, ITeilLösungsKnoten teilLösungsKnoten)
        {}
       
        internal override void LoggeBackTrackGrund(ITeilLösungsKnoten teilLösungsKnoten, string constraintId, string format, params object[] arguments)
        {}

        internal override void WriteLine(ITeilLösungsKnoten teilLösungsKnoten, string format, params object[] arguments)
        {}

        public override void WriteLine(string format, params object[] arguments)
        {
            // Counts only calls to this overload, because the node and section overloads leave
            // LineCounter unchanged. For example, two calls here and one with a node give a count
            // of 2.
            LineCounter++;
        }

        internal override void WriteLine(DimensionierungsTeilstrecke teilstrecke, string format, params object[] arguments)
        {}

        /// <summary>
        /// There is nothing to release, since the dummy holds no writer or other resource.
        /// </summary>
        public override void Dispose()
        {}

        public override void LoggeReservierteDrücke(IDictionary<IFluidFließweg, DruckVerlust> proFließwegReservierteDruckverluste, IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen)
        {}

        public override void LoggeFließwegDruckverluste(IEnumerable<IFluidFließweg> fließwege)
        {}
    } 
}
