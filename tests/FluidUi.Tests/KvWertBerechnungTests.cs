/*
 * Tests the kv editor functions and the kv calculation dialog. A scripted viewer stands in for the
 * window: it makes the entries and presses OK only when the command allows it. The editor
 * functions then return the calculated kv. A second test reads the dialog's validation text for
 * one column through its indexer.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Xunit;

namespace FluidUi.Tests
{
    public class KvWertBerechnungTests
    {
        /// <summary>Plays the user of the kv dialog: makes the entries, then presses OK if it is enabled.</summary>
        private class UserDialogViewer : IDialogViewer<KvWertBerechnungDialogViewModel>
        {
            private readonly Action<KvWertBerechnungDialogViewModel> _eingabe;

            public UserDialogViewer(Action<KvWertBerechnungDialogViewModel> eingabe) => _eingabe = eingabe;

            public KvWertBerechnungDialogViewModel ViewModel { get; } = new KvWertBerechnungDialogViewModel();

            public bool ShowDialog() => ShowDialog(ViewModel);

            /// <summary>
            /// This overload works on the view model it is given, so it is not necessarily the
            /// ViewModel property.
            /// </summary>
            public bool ShowDialog(KvWertBerechnungDialogViewModel viewModel)
            {
                // The dialog window sets the close action when it opens.
                viewModel.CloseAction = () => { };
                _eingabe(viewModel);
                // Invalid entries disable OK; returning false makes the dialog count as cancelled,
                // and nothing is executed.
                if (!viewModel.OkCommand.CanExecute(null))
                    return false;
                viewModel.OkCommand.Execute(null);
                // DialogResult is nullable, and only an explicit true counts as accepted.
                return viewModel.DialogResult == true;
            }
        }

        [Fact]
        public void Kv_value_is_calculated_from_flow_and_pressure_loss()
        {
            var functions = new KvWertEditorFunctions(new UserDialogViewer(vm =>
            {
                vm.IsKvWertBerechnen = true;
                vm.VolumenstromInM3PerHourString = "8";
                vm.DruckVerlustInBarString = "4";
            }));

            // The 2.5 m³/h passed in is the starting value; the entries made by the scripted user
            // replace it, and the result is nullable.
            var kv = functions.ShowKvWertBerechnungDialog(KvWert.FromM3ProH(2.5));

            // kv = V / sqrt(dp) = 8 m³/h / sqrt(4 bar)
            Assert.NotNull(kv);
            // 8 / sqrt(4) = 8 / 2 = 4.
            Assert.Equal(4.0, kv.Value.InM3ProH, 6);
        }

        [Fact]
        public void Pressure_loss_outside_its_inclusive_range_is_reported()
        {
            // The range check is exercised with the calculation mode switched on.
            var vm = new KvWertBerechnungDialogViewModel { IsKvWertBerechnen = true };
            const string spalte = nameof(KvWertBerechnungDialogViewModel.DruckVerlustInBarString);

            vm.DruckVerlustInBarString = "1000";
            // The indexer returns the error text for the named property; empty means 1000 bar is
            // accepted, so the bound lies between 1000 and 2000 inclusive of 1000.
            Assert.True(string.IsNullOrEmpty(vm[spalte]));

            vm.DruckVerlustInBarString = "2000";
            Assert.False(string.IsNullOrEmpty(vm[spalte]));
        }
    }
}
