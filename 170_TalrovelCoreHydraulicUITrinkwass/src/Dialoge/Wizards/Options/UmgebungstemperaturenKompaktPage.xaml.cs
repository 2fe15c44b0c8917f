/*
 * Click handlers that push fixed Celsius temperatures into the view model held in DataContext.
 * Each handler casts DataContext to UmgebungstemperaturenKompaktViewModel and calls the Pwc
 * setter, the Pwh setter or both for one of four groups: Verteilungsleitung, SteigFallleitung,
 * StockwerksVerteilungsleitung and Stockwerksleitung. The page keeps no state of its own, and a
 * later click just passes new values to the same setters.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
    public partial class UmgebungstemperaturenKompaktPage : UserControl
    {
        public UmgebungstemperaturenKompaktPage()
        {
            // Builds the visual tree from the XAML markup; it must run before the page can raise
            // any click events.
            InitializeComponent();
        }

        private void FreiverlegtBeheizt_OnClick(object sender, RoutedEventArgs e)
        {
            // A null DataContext makes the cast yield null, so the following call throws
            // NullReferenceException; any other type makes the cast throw InvalidCastException.
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            // Pwc and Pwh both get 22 °C here, whereas the Unbeheizt variant below gives them
            // different values.
            viewModel.SetVerteilungsleitungPwc(Temperatur.FromGradC(22));
            viewModel.SetVerteilungsleitungPwh(Temperatur.FromGradC(22));
        }

        private void FreiverlegtUnbeheizt_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the Beheizt preset, this one sets Pwc (15 °C) warmer than Pwh (10 °C).
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetVerteilungsleitungPwc(Temperatur.FromGradC(15));
            viewModel.SetVerteilungsleitungPwh(Temperatur.FromGradC(10));
        }

        /// <summary>
        /// The Schacht handlers use 23 °C plus their digit: Schacht0Pwc gives 23 and Schacht4Pwc
        /// gives 27. Each sets only the SteigFallleitung Pwc value and leaves Pwh untouched.
        /// </summary>
        private void Schacht4Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwc(Temperatur.FromGradC(27));
        }

        private void Schacht3Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwc(Temperatur.FromGradC(26));
        }

        private void Schacht2Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwc(Temperatur.FromGradC(25));
        }

        private void Schacht1Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwc(Temperatur.FromGradC(24));
        }

        private void Schacht0Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwc(Temperatur.FromGradC(23));
        }

        /// <summary>
        /// The Pwh Schacht handlers follow the same 23-plus-digit rule, from Schacht1Pwh at 24 °C
        /// to Schacht4Pwh at 27 °C, and set only the Pwh value.
        /// </summary>
        private void Schacht4Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwh(Temperatur.FromGradC(27));
        }

        private void Schacht3Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwh(Temperatur.FromGradC(26));
        }

        private void Schacht2Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwh(Temperatur.FromGradC(25));
        }

        private void Schacht1Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetSteigFallleitungPwh(Temperatur.FromGradC(24));
        }

        /// <summary>
        /// All three StockwerksVerteilungsleitung presets set Pwc and Pwh to the same value: 30 °C
        /// here, 27 °C for NiedrigeInstallationsdichte and 24 °C for FreiVerlegt.
        /// </summary>
        private void StockwerksVerteilungsleitungHoheInstallationsdichte_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksVerteilungsleitungPwc(Temperatur.FromGradC(30));
            viewModel.SetStockwerksVerteilungsleitungPwh(Temperatur.FromGradC(30));
        }

        private void StockwerksVerteilungsleitungNiedrigeInstallationsdichte_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksVerteilungsleitungPwc(Temperatur.FromGradC(27));
            viewModel.SetStockwerksVerteilungsleitungPwh(Temperatur.FromGradC(27));
        }

        private void StockwerksVerteilungsleitungFreiVerlegt_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksVerteilungsleitungPwc(Temperatur.FromGradC(24));
            viewModel.SetStockwerksVerteilungsleitungPwh(Temperatur.FromGradC(24));
        }

        /// <summary>
        /// Zirkulierend sets both Stockwerksleitung values to 27 °C; the two variants below keep
        /// Pwc at 24 °C and give Pwh 27 °C or 25 °C.
        /// </summary>
        private void StockwerksleitungZirkulierend_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksleitungPwc(Temperatur.FromGradC(27));
            viewModel.SetStockwerksleitungPwh(Temperatur.FromGradC(27));
        }

        private void StockwerksleitungZirkulierendThermischEntkoppelt_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksleitungPwc(Temperatur.FromGradC(24));
            viewModel.SetStockwerksleitungPwh(Temperatur.FromGradC(27));
        }

        private void StockwerksleitungNichtZirkulierend_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = (UmgebungstemperaturenKompaktViewModel)DataContext;
            viewModel.SetStockwerksleitungPwc(Temperatur.FromGradC(24));
            viewModel.SetStockwerksleitungPwh(Temperatur.FromGradC(25));
        }
    }
}
