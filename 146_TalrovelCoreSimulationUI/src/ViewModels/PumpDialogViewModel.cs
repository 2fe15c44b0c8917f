using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Simulation.UI.ViewModels
{
    /// <summary>
    /// View model of the <see cref="WpfDialogs.PumpDialog"/>: edits a copy of the simulation pump's settings,
    /// which <see cref="Commit"/> writes back to the pump.
    /// </summary>
    public class PumpDialogViewModel : ViewModel
    {
        private IEnumerable<CurveParameters> _curveParameters;

        public PumpDialogViewModel(SimulationPump pump, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            MaterialRepository = materialRepository;
            ManufacturerRepository = manufacturerRepository;
            SelectedPumpProduct = new EingestelltesPumpenProdukt();
            SelectedPumpProduct.Assign(pump.Pump);
            SelectedPumpProduct.PropertyChanged += (s, e) => UpdateCurveParameters();
            UpdateCurveParameters();
        }

        public IMaterialRepository MaterialRepository { get; }

        public IManufacturerRepository ManufacturerRepository { get; }

        /// <summary>
        /// The edited copy of the pump's product and settings.
        /// </summary>
        public EingestelltesPumpenProdukt SelectedPumpProduct { get; }

        /// <summary>
        /// The pressure difference typed by the user (hPa).
        /// </summary>
        public double ManualDeltaP
        {
            get => SelectedPumpProduct.DeltaP;
            set
            {
                SelectedPumpProduct.DeltaP = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The pump curve with its target and current operation point.
        /// </summary>
        public IEnumerable<CurveParameters> CurveParameters
        {
            get => _curveParameters;
            private set
            {
                _curveParameters = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes the edited settings to the pump.
        /// </summary>
        public void Commit(SimulationPump pump)
        {
            pump.Pump.Assign(SelectedPumpProduct);
        }

        private void UpdateCurveParameters()
        {
            var pump = SelectedPumpProduct;
            var current = new BetriebsPunkt(Volumenstrom.FromLtrProH(pump.CurrentOperationPoint.VolumenstromInLiterProH),
                DruckVerlust.FromHeight(Länge.FromCm(pump.CurrentOperationPoint.FörderHöheInCm)));
            CurveParameters = new[]
            {
                new CurveParameters(pump.PhysicalPump, null, null, null,
                    new BetriebsPunkt(Volumenstrom.FromLtrProH(pump.TargetOperationPoint.VolumenstromInLiterProH),
                        DruckVerlust.FromHeight(Länge.FromCm(pump.TargetOperationPoint.FörderHöheInCm))),
                    current, null, null, current, Druck.Zero,
                    null, null, null, null, null, null, null, -1, null, false, null, false)
            };
        }
    }
}
