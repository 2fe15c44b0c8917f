/*
 * Loads two value converters from the UI assembly by reflection and feeds them hand-built analysis
 * results of a cold-water flow divider. Ergebnis fixes the design flow at 0.4 l/s and the
 * turbulence point at 0.6 l/s, and varies the through-flow, the ring flow and the WC data. One
 * test reads the downstream flow as text, the other the brush colour.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// 170's splitter converters: a flow divider's downstream flow (through-flow plus ring flow) in l/s, and its status colour.
    /// </summary>
    public class PwcStrömungsteilerConverterTests
    {
        // the converters are internal to 170, as its XAML uses them
        private static IValueConverter Converter(string name) => (IValueConverter)System.Activator.CreateInstance(typeof(TrinkwasserUI).Assembly.GetType(
            "Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PwcStrömungsteiler." + name), true);

        /// <summary>
        /// Converter looks the type up by full name in the PwcStrömungsteiler namespace and lets
        /// Activator use a non-public constructor.
        /// </summary>
        private static IValueConverter VsNachgeschaltet() => Converter("PwcStrömungsteilerAnalyseResultToVsNachgeschaltet");

        // design flow 0.4 l/s below the turbulence point 0.6 l/s
        private static PwcStrömungsteilerAnalyseResult Ergebnis(Volumenstrom? durchgang, Volumenstrom? ring, WcVerbraucherDaten wc = null) => new PwcStrömungsteilerAnalyseResult(
            "STT1", null, Volumenstrom.FromLtrProSek(0.4), Volumenstrom.FromLtrProSek(0.6), durchgang, ring, null, wc, 15, 15,
            default, null, null, default, default, null, null, null);

        [Fact]
        public void The_downstream_flow_is_the_through_flow_plus_the_ring_flow_and_empty_while_either_is_unknown()
        {
            var converter = VsNachgeschaltet();

            // 0.3 + 0.2 l/s gives "0.50": two decimals, with the invariant culture's decimal
            // point.
            var text = converter.Convert(Ergebnis(Volumenstrom.FromLtrProSek(0.3), Volumenstrom.FromLtrProSek(0.2)), typeof(string), null, CultureInfo.InvariantCulture);

            Assert.Equal("0.50", text);
            // With the ring flow null the sum is unknown, and the converter returns an empty
            // string rather than a number.
            Assert.Equal(string.Empty, converter.Convert(Ergebnis(Volumenstrom.FromLtrProSek(0.3), null), typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void A_divider_whose_largest_wc_draws_more_than_its_turbulence_point_shows_red_else_green()
        {
            var converter = Converter("PwcStrömungsteilerAnalyseResultToColorBrushConverter");
            // The WC's first flow is 0.8 l/s, above the 0.6 l/s turbulence point that Ergebnis
            // sets, which is what turns the divider red.
            var wc = new WcVerbraucherDaten(new VerbraucherDaten(Volumenstrom.FromLtrProSek(0.8), Volumenstrom.FromLtrProSek(0.1), null), 8, 1);
            Color Farbe(object ergebnis) => ((SolidColorBrush)converter.Convert(ergebnis, typeof(Brush), null, CultureInfo.InvariantCulture)).Color;

            // With no WC data the divider shows LimeGreen.
            Assert.Equal(Colors.LimeGreen, Farbe(Ergebnis(null, null)));
            Assert.Equal(Colors.Red, Farbe(Ergebnis(null, null, wc)));
        }
    }
}
