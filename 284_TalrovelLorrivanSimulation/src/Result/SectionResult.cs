/*
 * The computed state of one section in one flushing step: the hydraulic figures the Hardy Cross
 * run gives (HardyCrossEngine) and the water exchanged, which SectionVolumeCalculation adds
 * through Flush. Fresh (clean) water counts as exchanged; the totals are carried from step to step
 * by FlushingStepResult.ApplyFlushedVolumes.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Result
{
    [Serializable]
    public class SectionResult : ISectionResult
    {
        private Temperatur _mediumTemperature;

        public SectionResult(PartId id, Volumenstrom volumenstrom, bool turbulent, FlowDirection direction, Volumen inhalt,
            DruckVerlust lxR, DruckVerlust z, DruckVerlust deltaPApparate, DruckVerlust deltaPDruckmindererDea, DruckVerlust deltaPGesamt,
            Druck pressureReducerOutputPressure, Druck eingangsDruck, Druck ausgangsdruck, bool isCirculating, double reynolds,
            Temperatur mediumTemperature, Temperatur? fixOutputTemperature)
        {
            Id = id;
            Volumenstrom = volumenstrom;
            Turbulent = turbulent;
            Direction = direction;
            Inhalt = inhalt;
            LxR = lxR;
            Z = z;
            DeltaPApparate = deltaPApparate;
            DeltaPDruckmindererDea = deltaPDruckmindererDea;
            DeltaPGesamt = deltaPGesamt;
            PressureReducerOutputPressure = pressureReducerOutputPressure;
            EingangsDruck = eingangsDruck;
            Ausgangsdruck = ausgangsdruck;
            IsCirculating = isCirculating;
            Reynolds = reynolds;
            _mediumTemperature = mediumTemperature;
            FixOutputTemperature = fixOutputTemperature;
        }

        public PartId Id { get; }
        public Volumenstrom Volumenstrom { get; }
        public bool Turbulent { get; }
        public FlowDirection Direction { get; }
        public Volumen Inhalt { get; }
        public DruckVerlust LxR { get; }
        public DruckVerlust Z { get; }
        public DruckVerlust DeltaPApparate { get; }
        public DruckVerlust DeltaPDruckmindererDea { get; }
        public DruckVerlust DeltaPGesamt { get; }
        public Druck PressureReducerOutputPressure { get; }
        public Druck EingangsDruck { get; }
        public Druck Ausgangsdruck { get; }
        public bool IsCirculating { get; }
        public double Reynolds { get; }
        public Temperatur? FixOutputTemperature { get; }

        public Temperatur MediumTemperature => FixOutputTemperature ?? _mediumTemperature;

        public bool IncludedInTheFlushingProcess => Volumenstrom > Volumenstrom.Zero;

        public bool FullyFlushed { get; internal set; }

        public Volumen CirculationSystemTakingOutVolume { get; set; }

        /// <summary>Fresh water that entered the section in this step.</summary>
        public Volumen Spülvolumen => SpülvolumenInOut + SpülvolumenOutIn;

        /// <summary>All water (old and fresh) that passed the section in this step.</summary>
        public Volumen Spülvolumen4Sequenz { get; set; }

        public Volumen SpülvolumenInOut { get; private set; }
        public Volumen SpülvolumenOutIn { get; private set; }

        public Volumen SpülvolumenTotal => SpülvolumenTotalInOut + SpülvolumenTotalOutIn;
        public Volumen SpülvolumenTotalInOut { get; set; }
        public Volumen SpülvolumenTotalOutIn { get; set; }

        /// <summary>Share of the content exchanged in this step (0 to 1).</summary>
        public double WasserAustausch => Inhalt > Volumen.Zero ? Math.Min(1.0, Spülvolumen / Inhalt) : 0;

        /// <summary>Share of the content exchanged up to this step (0 to 1).</summary>
        public double WasserAustauschTotal => Inhalt > Volumen.Zero ? Math.Min(1.0, SpülvolumenTotal / Inhalt) : 0;

        /// <summary>How many times the content was exchanged in this step; none for a section without content.</summary>
        public double? Wasserwechselrate => Inhalt > Volumen.Zero ? Spülvolumen / Inhalt : null;

        public double? WasserwechselrateTotal => Inhalt > Volumen.Zero ? SpülvolumenTotal / Inhalt : null;

        /// <summary>
        /// Lets <paramref name="volume"/> of water of the given kind flow through the section; the water
        /// in the section takes the inflowing temperature in proportion to the volume.
        /// </summary>
        public void Flush(FlowDirection direction, Volumen volume, WaterType waterType, SimulationParams simulationParams, Temperatur inflowTemperature)
        {
            if (volume <= Volumen.Zero)
                return;

            Spülvolumen4Sequenz += volume;

            if (Inhalt > Volumen.Zero && !double.IsNaN(inflowTemperature.InGradC))
            {
                var share = Math.Min(1.0, volume / Inhalt);
                _mediumTemperature = Temperatur.FromGradC(_mediumTemperature.InGradC + (inflowTemperature.InGradC - _mediumTemperature.InGradC) * share);
            }

            if (waterType != WaterType.Clean)
                return;

            if (direction == FlowDirection.Forward)
            {
                SpülvolumenInOut += volume;
                SpülvolumenTotalInOut += volume;
            }
            else
            {
                SpülvolumenOutIn += volume;
                SpülvolumenTotalOutIn += volume;
            }

            if (SpülvolumenTotal >= Inhalt * simulationParams.TargetWaterChangeFactor)
                FullyFlushed = true;
        }

        /// <summary>
        /// Takes over what the same section exchanged up to the step before.
        /// </summary>
        internal void ApplyFlushedVolumes(SectionResult previous)
        {
            SpülvolumenTotalInOut = previous.SpülvolumenTotalInOut;
            SpülvolumenTotalOutIn = previous.SpülvolumenTotalOutIn;
            FullyFlushed = previous.FullyFlushed;
        }

        public override string ToString()
        {
            return $"{nameof(SectionResult)} Id='{Id}', V={Volumenstrom.InLtrProH:F0} l/h, {Direction}";
        }
    }
}
