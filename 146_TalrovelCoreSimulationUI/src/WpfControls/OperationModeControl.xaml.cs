/*
 * When the button is clicked, applies a pressure difference typed by the user to the pump dialog's
 * view model. A valid number is clamped to the physical pump's pressure range and rounded. Text
 * that does not parse falls back to the actual operation point's pressure loss as a height in
 * centimetres, which is also written to the selected product.
 */
using System;
using System.Linq;
using Talrovel.Core.Simulation.UI.ViewModels;
using Talrovel.Material.TechnicalData.Pumpen;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class OperationModeControl : UserControl
    {
        private PumpDialogViewModel _pumpDialogViewModel;

        public OperationModeControl()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            _pumpDialogViewModel = (PumpDialogViewModel)DataContext;

            // Parses with the current culture. With MinP 100 and MaxP 600, an input of 750 becomes
            // 600 and 99.6 becomes 100.
            if (double.TryParse(DeltaPText.Text, out var deltaP))
            {
                if (_pumpDialogViewModel.SelectedPumpProduct.PhysicalPump is IPhysicalPump physicalPump)
                {
                    if (deltaP < physicalPump.MinP)
                    {
                        deltaP = physicalPump.MinP;
                    }

                    if (deltaP > physicalPump.MaxP)
                    {
                        deltaP = physicalPump.MaxP;
                    }
                }

                // Math.Round defaults to banker's rounding, so 250.5 becomes 250.
                _pumpDialogViewModel.ManualDeltaP = Math.Round(deltaP, 0);
            }
            else
            {
                // Single throws unless exactly one curve parameter set is present.
                var erg = _pumpDialogViewModel.CurveParameters.Single().ActualOperationPoint.Value.DruckVerlust.AsHeight().InCm;
                _pumpDialogViewModel.SelectedPumpProduct.DeltaP = erg;
                _pumpDialogViewModel.ManualDeltaP = _pumpDialogViewModel.CurveParameters.Single().ActualOperationPoint.Value.DruckVerlust.AsHeight().InCm;
            }
        }
    }
}
