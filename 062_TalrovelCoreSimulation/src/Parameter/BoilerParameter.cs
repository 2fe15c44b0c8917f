/*
 * Defines serializable parameter sets for a simulation: boiler, pump and simulation settings, all
 * derived from an empty common base. Each set copies its values from a source with Assign or
 * AssignFromPump. Its Equals override treats double values within 0.001 as equal. PumpParameter
 * also writes its values back into a configured pump product, limited to what the physical pump
 * allows. SimulationParameter converts to and from a contract model through Assign and Save.
 * ParameterDiff pairs an original and a current parameter set with a link and a handle, so a
 * before/after state of any parameter kind can be carried together.
 */
using System;
using System.Linq;

namespace Talrovel.Core.Simulation.Parameter {

    [System.Serializable]
    public class BoilerParameter : ParameterBase {
        #region Fields (2)

        /// <summary>
        /// Defaults for new instances; Assign and Equals both cover exactly these two fields, so a
        /// new field must be added to both.
        /// </summary>
        public double MaxTempDiff = 5;
        public double Tww = 60;

        #endregion Fields

        #region Methods (3)

        // Public Methods (3) 

        /// <summary>
        /// Assigns the specified pa.
        /// </summary>
        /// <param name="pa">The pa.</param>
        public void Assign(BoilerParameter pa) {
            Tww = pa.Tww;
            MaxTempDiff = pa.MaxTempDiff;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) {
            var p = obj as BoilerParameter;
            if (p == null) {
                return false;
            }
            // Doubles are compared within a tolerance, so Tww 60 and 60.0005 count as equal, while
            // 60 and 60.002 do not.
            return (Math.Abs(p.Tww - Tww) < 0.001 &&
                    Math.Abs(p.MaxTempDiff - MaxTempDiff) < 0.001);
        }

        /// <summary>
        /// The hash is constant, so any two instances that Equals treats as equal within tolerance
        /// always share a hash code, at the cost of every instance landing in the same hash bucket.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                return 0;
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Empty base that lets ParameterDiff and other code hold any of the parameter kinds through
    /// one type.
    /// </summary>
    [System.Serializable]
    public abstract class ParameterBase { }

    /// <summary>
    /// All properties are get-only and set once in the constructor, so a diff is a fixed snapshot
    /// of an original and a current parameter set.
    /// </summary>
    [System.Serializable]
    public class ParameterDiff {
        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDiff" /> class.
        /// </summary>
        /// <param name="datanormLink">The datanorm link.</param>
        /// <param name="cadHandle">The cad handle.</param>
        /// <param name="original">The original.</param>
        /// <param name="current">The current.</param>
        public ParameterDiff(Talrovel.Common.Domaintypes.DatanormLink datanormLink, string cadHandle, ParameterBase original, ParameterBase current) {
            DatanormLink = datanormLink;
            CadHandle = cadHandle;
            Original = original;
            Current = current;
        }

        #endregion Constructors

        #region Properties (4)

        /// <summary>
        /// Gets the cad handle.
        /// </summary>
        public string CadHandle { get; }
        /// <summary>
        /// Gets the current.
        /// </summary>
        public ParameterBase Current { get; }
        /// <summary>
        /// Gets the datanorm link.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get; }
        /// <summary>
        /// Gets the original.
        /// </summary>
        public ParameterBase Original { get; }

        #endregion Properties
    }

    /// <summary>
    /// Für Einstellungen der Umwälzpumpen
    /// </summary>
    [Serializable]
    public class PumpParameter : ParameterBase {
        #region Constructors (1)

        public PumpParameter() {
        }

        #endregion Constructors

        #region Events (1)

        /// <summary>
        /// Raised only by AssignFromPump; Copy2Pump and construction do not raise it.
        /// </summary>
        public event EventHandler ParamaterChanged;

        #endregion Events

        #region Properties (3)

        /// <summary>
        /// Private setters mean that, after construction, AssignFromPump is the only method here
        /// that changes these values.
        /// </summary>
        public double DeltaP { get; private set; }
        public string LevelId { get; private set; } = string.Empty;

        public Talrovel.Material.TechnicalData.Pumpen.PumpOperationMode PumpMode { get; private set; } = Talrovel.Material.TechnicalData.Pumpen.PumpOperationMode.DeltaPConstant;

        #endregion Properties

        #region Methods (4)

        // Public Methods (4) 

        /// <param name="pa">The pa.</param>
        public void AssignFromPump(Talrovel.Material.TechnicalData.Pumpen.EingestelltesPumpenProdukt pa) {
            LevelId = pa.PumpLevelId;
            DeltaP = pa.DeltaP;
            PumpMode = pa.PumpOperationMode;

            // Raised after all three values are set, so handlers see a consistent state; with no
            // subscribers the null-conditional call does nothing.
            ParamaterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Copy2Pump(Talrovel.Material.TechnicalData.Pumpen.EingestelltesPumpenProdukt pa) {
            // The stored level is kept only if the physical pump has a level with that ID; if none
            // matches, the product's level becomes null.
            pa.PumpLevelId = pa.PhysicalPump.Levels.SingleOrDefault(l => l.ID == LevelId)?.ID;
            // DeltaP is clamped to the pump's range: with MinP 1 and MaxP 8, a value of 10 becomes
            // 8, 0.5 becomes 1, and 5 stays 5.
            if (DeltaP > pa.PhysicalPump.MaxP) {
                pa.DeltaP = pa.PhysicalPump.MaxP;
            } else if (DeltaP < pa.PhysicalPump.MinP) {
                pa.DeltaP = pa.PhysicalPump.MinP;
            } else {
                pa.DeltaP = DeltaP;
            }

            // The mode is copied only when the physical pump supports it; otherwise the product
            // keeps whatever mode it already had.
            if (PumpMode == Talrovel.Material.TechnicalData.Pumpen.PumpOperationMode.CharacteristicLine) {
                if (pa.PhysicalPump.AvailablePumpOperatingModes == Talrovel.Material.TechnicalData.Pumpen.AvailablePumpOperatingModes.CharacteristicLine ||
                    pa.PhysicalPump.AvailablePumpOperatingModes == Talrovel.Material.TechnicalData.Pumpen.AvailablePumpOperatingModes.Both) {
                    pa.PumpOperationMode = PumpMode;
                }
            }

            if (PumpMode == Talrovel.Material.TechnicalData.Pumpen.PumpOperationMode.DeltaPConstant) {
                if (pa.PhysicalPump.AvailablePumpOperatingModes == Talrovel.Material.TechnicalData.Pumpen.AvailablePumpOperatingModes.DeltaPConstant ||
                    pa.PhysicalPump.AvailablePumpOperatingModes == Talrovel.Material.TechnicalData.Pumpen.AvailablePumpOperatingModes.Both) {
                    pa.PumpOperationMode = PumpMode;
                }
            }
        }

        public override bool Equals(object obj) {
            var p = obj as PumpParameter;
            if (p == null) {
                return false;
            }

            // Level IDs are compared exactly, DeltaP within 0.001, and the mode by value.
            return (((p.LevelId == LevelId) && (Math.Abs(p.DeltaP - DeltaP) < 0.001)) && (p.PumpMode == PumpMode));
        }

        public override int GetHashCode() {
            unchecked {
                // DeltaP is left out of the hash because values that are equal within tolerance
                // could hash differently, which would break the Equals/GetHashCode contract.
                return (LevelId?.GetHashCode() ?? 0) ^ PumpMode.GetHashCode();
            }
        }

        #endregion Methods
    }

    [Serializable]
    public class SimulationParameter : ParameterBase {
        #region Fields (4)

        /// <summary>
        /// Twwa and Twza are integers and compared exactly, while the two V values are doubles
        /// compared within tolerance.
        /// </summary>
        public int Twwa = 50;
        public int Twza = 30;
        public double VMax = 1;
        public double VMaxFlushingSystem = 3;

        #endregion Fields
        #region Methods (5)

        // Public Methods (5) 

        /// <param name="parameter">The parameter.</param>
        public void Assign(Talrovel.Core.Simulation.Contracts.Model.simulationParameter parameter) {
            // A null contract model leaves all current values unchanged instead of resetting them.
            if (parameter == null) {
                return;
            }

            Twwa = parameter.twwa;
            Twza = parameter.twza;
            VMax = parameter.vmax;
            VMaxFlushingSystem = parameter.vmaxflushingsystem;
        }

        /// <summary>
        /// Assigns the specified pa.
        /// </summary>
        /// <param name="pa">The pa.</param>
        public void Assign(SimulationParameter pa) {
            Twwa = pa.Twwa;
            Twza = pa.Twza;
            VMax = pa.VMax;
            VMaxFlushingSystem = pa.VMaxFlushingSystem;
        }

        public override bool Equals(object obj) {
            var p = obj as SimulationParameter;
            if (p == null) {
                return false;
            }

            return (((p.Twwa == Twwa) && (p.Twza == Twza)) && ((Math.Abs(p.VMax - VMax) < 0.001) && (Math.Abs(p.VMaxFlushingSystem - VMaxFlushingSystem) < 0.001)));
        }

        public override int GetHashCode() {
            unchecked {
                // Only the exactly compared integer fields feed the hash, so instances that are
                // equal within tolerance on the doubles still hash alike.
                return Twwa.GetHashCode() ^ Twza.GetHashCode();
            }
        }

        /// <summary>
        /// Builds a new contract object from the current fields, the reverse of the contract-model
        /// Assign overload, so Save followed by Assign reproduces the same values.
        /// </summary>
        public Talrovel.Core.Simulation.Contracts.Model.simulationParameter Save() {
            var temp = new Talrovel.Core.Simulation.Contracts.Model.simulationParameter {
                twwa = Twwa,
                twza = Twza,
                vmax = VMax,
                vmaxflushingsystem = VMaxFlushingSystem
            };
            return temp;
        }

        #endregion Methods
    }
}
