/*
 * Tests the hydraulic balancing options panel built over view models converted from the default
 * heating options, with a second converted copy as its defaults and an empty component list. One
 * test shows an edited thermostat valve authority reaching the calculation options only after
 * SaveModel. The other shows LoadModel building the list of control deviations from the value
 * currently stored in the options.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Heizung.Converters;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HeatingUi.Tests
{
    /// <summary>
    /// A heating options panel built as 104's HeatingOptionsViewModelFactory builds it (that factory's network-section panel
    /// needs WPF's Dispatcher, so it only builds here), on the options converted from the calculation options: a value
    /// edited in the panel reaches, once the dialog's OK saves the panel, the calculation options the trade converts back.
    /// </summary>
    public class HeatingOptionsPanelTests
    {
        [Fact]
        public void Die_im_Abgleichpanel_bestätigte_Thermostatventilautorität_steht_in_den_Berechnungsoptionen()
        {
            var optionen = HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults);
            // A separate conversion, so the defaults are other objects than the view models the
            // panel edits.
            var vorgaben = new DefaultHydraulicOptionen(HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults));
            var panel = new HydraulischerAbgleichOptionenEditorPanelViewModel(optionen, vorgaben, () => Array.Empty<IRohrnetzBauteil>());

            panel.LoadModel();
            // Checks that 37 differs from the loaded value, else the final equality would prove
            // nothing.
            Assert.NotEqual(37.0, panel.ThermostatVentilautorität, 6);
            panel.ThermostatVentilautorität = 37.0;
            // Setting the panel property alone leaves the calculation options unchanged; the
            // SaveModel call below writes it through.
            Assert.NotEqual(37.0, HeizungsOptionenViewModelToOptionenConverter.ConvertToBerechnungsOptions(optionen).AbgleichOptions.ThermostatVentilautorität.InProzent, 6);
            panel.SaveModel();

            var berechnungsOptionen = HeizungsOptionenViewModelToOptionenConverter.ConvertToBerechnungsOptions(optionen);
            Assert.Equal(37.0, berechnungsOptionen.AbgleichOptions.ThermostatVentilautorität.InProzent, 6);
        }

        [Fact]
        public void Eine_zweistellige_Regeldifferenz_wird_gewählt_und_bleibt_nach_dem_nächsten_Laden_nicht_in_der_Auswahl()
        {
            var optionen = HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults);
            var vorgaben = new DefaultHydraulicOptionen(HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults));
            var panel = new HydraulischerAbgleichOptionenEditorPanelViewModel(optionen, vorgaben, () => Array.Empty<IRohrnetzBauteil>());

            // A two-digit deviation is stored before loading, so LoadModel lists "10K" first,
            // ahead of "1K" and "2K".
            optionen.HeizungsHydraulischerAbgleichOptionenViewModel.RegelDifferenz = 10;
            panel.LoadModel();
            Assert.Equal(new[] { "10K", "1K", "2K" }, panel.AvailableRegelDifferenzen);
            panel.RegelDifferenz = "1K";
            // Picking 1K and then 10K stores 10 in the model, so the two-digit entry stays
            // selectable while it is in the list.
            panel.RegelDifferenz = "10K";
            Assert.Equal(10.0, panel.Model.RegelDifferenz, 6);

            // After the stored value becomes 2, reloading drops 10K and lists the stored 2K first,
            // then 1K, without a second 2K.
            optionen.HeizungsHydraulischerAbgleichOptionenViewModel.RegelDifferenz = 2;
            panel.LoadModel();
            Assert.Equal(new[] { "2K", "1K" }, panel.AvailableRegelDifferenzen);
        }
    }
}
