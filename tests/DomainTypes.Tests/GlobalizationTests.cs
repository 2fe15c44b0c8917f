/*
 * Checks the globalizers that show and take quantities in the unit of a measurement system. It
 * covers display strings in metric, US and imperial units, text input stored through the matching
 * factory, null handling, precision steps, and a globalizer without a settings entry.
 */
using System;
using System.Globalization;
using System.Threading;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Xunit;

namespace DomainTypes.Tests
{
    public class GlobalizationTests
    {
        public GlobalizationTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void Globalizer_shows_a_value_in_the_unit_of_the_measurement_system()
        {
            var länge = Länge.FromMeter(1.25);
            // 1.25 m in millimetres, with one decimal.
            Assert.Equal("1250.0 mm", länge.GetGlobalDisplayStringInMm());
            // 1250 mm ÷ 25.4 = 49.21 in.
            Assert.Equal("49.21 in.", new LängeMmGlobalizer(() => länge) { MeasurementSystem = MeasurementSystem.UsCustomary }.ToString());
            // 35 × 9/5 + 32 = 95 °F.
            Assert.Equal("95.0 °F", new TemperaturGlobalizer { MeasurementSystem = MeasurementSystem.Imperial }.GetDisplayString(Temperatur.FromGradC(35)));
            // 10 l ÷ 3.7854 = 2.64 US gal.
            Assert.Equal("2.64 US gal", new VolumenLtrGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary }.GetDisplayString(Volumen.FromLtr(10)));
        }

        [Fact]
        public void Text_entered_in_the_system_unit_is_stored_through_the_matching_factory()
        {
            Länge gespeichert = Länge.Zero;
            var globalizer = new LängeCmGlobalizer(() => gespeichert, v => gespeichert = v) { MeasurementSystem = MeasurementSystem.Imperial };
            globalizer.StringValue = "10";
            // Under imperial units the centimetre globalizer reads "10" as inches: 10 × 0.0254 m =
            // 0.254 m.
            Assert.Equal(0.254, gespeichert.InMeter, 9);
            // A non-nullable target cannot take null.
            Assert.Throws<InvalidOperationException>(() => globalizer.DoubleValue = null);

            Länge? optional = Länge.Zero;
            var nullable = new LängeCmGlobalizer(() => optional, v => optional = v);
            nullable.StringValue = "";
            // For a nullable target, empty text stores null, which reads back as an empty string.
            Assert.Null(optional);
            Assert.Equal(string.Empty, nullable.StringValue);
        }

        [Theory]
        [InlineData(Precision.Minus2, "1250")]
        [InlineData(Precision.Plus2, "1250.000")]
        public void Precision_moves_the_decimals_of_the_unit_format(Precision precision, string erwartet)
        {
            // LängeMm formats with one decimal ({0:MM1}); Minus2 stops at zero decimals.
            Assert.Equal(erwartet, LängeMmGlobalizer.Global.GetStringValue(Länge.FromMeter(1.25), precision));
        }

        [Fact]
        public void Globalizer_without_settings_entry_fails()
        {
            // Without a settings entry, GetUnit throws a plain Exception naming the globalizer
            // class.
            var ex = Assert.Throws<Exception>(() => new OhneEinstellungGlobalizer().GetUnit());
            Assert.Contains("OhneEinstellungGlobalizer", ex.Message);
        }

        private class OhneEinstellungGlobalizer : Globalizer<Länge>
        {
            /// <summary>
            /// Supplies only Clone, passing the new instance through OnClone.
            /// </summary>
            public override IGlobalizer Clone(MeasurementSystem newSystem) => OnClone(new OhneEinstellungGlobalizer { MeasurementSystem = newSystem });
        }
    }
}
