/*
 * Preset buttons on this page write fixed temperature values into the
 * UmgebungstemperaturenKompaktViewModel held in DataContext. Each Click handler sets one pipe
 * category, and most set its PWC and PWH values together, so one click overwrites both fields. The
 * values are string literals, matching the string-typed view model properties. Every handler casts
 * DataContext directly, so the page must have that view model as its DataContext before any button
 * is clicked. A different type throws InvalidCastException, and null throws
 * NullReferenceException.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.DimensionierungsOptionen
{
    /// <summary>
    /// Interaction logic for UmgebungstemperaturenKompaktPage.xaml
    /// </summary>
    public partial class UmgebungstemperaturenKompaktPage : UserControl
    {
        public UmgebungstemperaturenKompaktPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Heated free-laid distribution pipes get the same preset, 22, for PWC and PWH.
        /// </summary>
        private void FreiverlegtBeheizt_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).VerteilungsleitungPwc = "22";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).VerteilungsleitungPwh = "22";
        }

        /// <summary>
        /// Unlike the heated preset, PWC and PWH differ here: PWC gets 15 and PWH gets 10.
        /// </summary>
        private void FreiverlegtUnbeheizt_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).VerteilungsleitungPwc = "15";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).VerteilungsleitungPwh = "10";
        }

        /// <summary>
        /// The PWC riser presets step by one per shaft number: Schacht4 gives 27, then 26, 25 and
        /// 24, down to Schacht0, which gives 23.
        /// </summary>
        private void Schacht4Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwc = "27";
        }

        private void Schacht3Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwc = "26";
        }

        private void Schacht2Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwc = "25";
        }

        private void Schacht1Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwc = "24";
        }

        private void Schacht0Pwc_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwc = "23";
        }

        /// <summary>
        /// The PWH riser buttons go from Schacht4 to Schacht1 and map to 27 down to 24, the same
        /// values as the matching PWC buttons.
        /// </summary>
        private void Schacht4Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwh = "27";
        }

        private void Schacht3Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwh = "26";
        }

        private void Schacht2Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwh = "25";
        }

        private void Schacht1Pwh_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).SteigFallleitungPwh = "24";
        }

        /// <summary>
        /// The three floor distribution presets get lower in this order: high installation density
        /// gives 30, low density gives 27 and free-laid gives 24. Each preset sets PWC and PWH to
        /// the same value.
        /// </summary>
        private void StockwerksVerteilungsleitungHoheInstallationsdichte_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwc = "30";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwh = "30";
        }

        private void StockwerksVerteilungsleitungNiedrigeInstallationsdichte_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwc = "27";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwh = "27";
        }

        private void StockwerksVerteilungsleitungFreiVerlegt_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwc = "24";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksVerteilungsleitungPwh = "24";
        }

        /// <summary>
        /// A circulating floor pipe sets both media to 27. The thermally decoupled variant below
        /// keeps PWH at 27 but lowers PWC to 24.
        /// </summary>
        private void StockwerksleitungZirkulierend_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwc = "27";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwh = "27";
        }

        private void StockwerksleitungZirkulierendThermischEntkoppelt_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwc = "24";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwh = "27";
        }

        /// <summary>
        /// A non-circulating floor pipe pairs PWC 24 with PWH 25, the only floor pipe preset whose
        /// PWH value is neither 24 nor 27.
        /// </summary>
        private void StockwerksleitungNichtZirkulierend_OnClick(object sender, RoutedEventArgs e)
        {
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwc = "24";
            ((UmgebungstemperaturenKompaktViewModel) this.DataContext).StockwerksleitungPwh = "25";
        }
    }
}
