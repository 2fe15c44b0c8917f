/*
 * Checks the domain quantity types: unit conversion, formatting with default and explicit codes,
 * and parsing through their type converters. It also checks the error messages for unknown codes,
 * value ranges, tolerant comparison and hashing, and conversions into US and imperial units.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Xunit;

namespace DomainTypes.Tests
{
    public class DomainQuantityTests
    {
        public DomainQuantityTests()
        {
            // Invariant culture puts a decimal point in every expected string; xUnit runs this
            // constructor before each test.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void Quantities_convert_between_units_and_format_with_their_default_unit()
        {
            var länge = Länge.FromMilliMeter(1500);
            Assert.Equal(1.5, länge.InMeter, 9);
            // The default format of a length is metres with two decimals.
            Assert.Equal("1.50 m", länge.ToString());
            // FT3 gives feet with three decimals: 1.5 / 0.3048 = 4.9213 ft.
            Assert.Equal("4.921", länge.ToString("FT3", null));
            // (212 − 32) × 5/9 = 100 °C, shown with one decimal.
            Assert.Equal("100.0 °C", Temperatur.FromFahrenheit(212).ToString());
            // kw1 formats 12500 W as kilowatts with one decimal; the " kW" text comes from the
            // format string itself.
            Assert.Equal("12.5 kW", string.Format(new DomainTypesFormatProvider(), "{0:kw1} kW", Leistung.FromWatt(12500)));
            // Flow times time is a volume: 0.5 l/s × 4 s = 2 l.
            Assert.Equal("2.00 l", (Volumenstrom.FromLtrProSek(0.5) * TimeSpan.FromSeconds(4)).ToString());

            // The converter reads the unit from the text, here feet written with a trailing dot.
            var ausText = TypeDescriptor.GetConverter(typeof(Länge)).ConvertFrom(null, CultureInfo.InvariantCulture, "2.5 ft.");
            Assert.Equal(Länge.FromFeet(2.5), ausText);
        }

        [Fact]
        public void Unknown_format_code_names_the_allowed_codes()
        {
            var ex = Assert.Throws<FormatException>(() => Druck.FromBar(1).ToString("XY", null));
            // The message lists the allowed codes and names the rejected one.
            Assert.Equal("Für Druck sind folgende Formate erlaubt: 'B', 'HP', 'P', 'PSI'. Nicht erlaubt ist 'XY'.", ex.Message);
        }

        [Fact]
        public void Type_without_default_format_entry_is_reported_when_formatted_without_code()
        {
            // A plain double has no default entry, so formatting it without a code fails, and the
            // message names the type.
            var ex = Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => new DomainTypesFormatProvider().Format(null, 1.5, null));
            Assert.Contains("'Double'", ex.Message);
        }

        [Fact]
        public void Temperature_is_bounded_by_absolute_zero_and_compares_within_a_tenth_degree()
        {
            // −273.2 °C lies below absolute zero, −273.15 °C.
            Assert.Throws<ArgumentOutOfRangeException>(() => Temperatur.FromGradC(-273.2));
            // The product of 500 °C and 3000 is also rejected as out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Temperatur.FromGradC(500) * 3000);
            // 20 °C and 20.05 °C count as equal, yet 20.2 °C compares greater.
            Assert.Equal(Temperatur.FromGradC(20), Temperatur.FromGradC(20.05));
            Assert.True(Temperatur.FromGradC(20) < Temperatur.FromGradC(20.2));
            // Subtracting two temperatures gives a temperature difference: 60 − 45 = 15 K.
            Assert.Equal(TemperaturDifferenz.FromKelvin(15), Temperatur.FromGradC(60) - Temperatur.FromGradC(45));
        }

        [Fact]
        public void Type_converter_rejects_a_unit_the_type_does_not_have()
        {
            var converter = TypeDescriptor.GetConverter(typeof(Temperatur));
            Assert.Equal(Temperatur.FromGradC(100), converter.ConvertFrom(null, CultureInfo.InvariantCulture, "212 °F"));
            // Kelvin text is rejected for a temperature, while Fahrenheit is accepted.
            Assert.Throws<FormatException>(() => converter.ConvertFrom(null, CultureInfo.InvariantCulture, "20 K"));
        }

        [Fact]
        public void Rainfall_intensity_reads_in_gallons_per_hour_and_square_foot()
        {
            // 1 l/(s·ha) = 0.36 l/(h·m²) = 0.0334451 l/(h·ft²)
            var regenspende = Regenspende.FromInLtrProSekHa(300);
            // 300 × 0.36 = 108 l/(h·m²); ÷ 10.7639 ft²/m² ≈ 10.03 l/(h·ft²); ÷ 3.7854 l/gal ≈ 2.65
            // US gal/(h·ft²).
            Assert.Equal(300 * 0.36 / 10.7639104 / 3.785411784, regenspende.InUsGalProStdAndSquareFoot, 9);
            // A round trip through imperial gallons returns 300 l/(s·ha) to nine decimals.
            Assert.Equal(300, Regenspende.FromImperialGalProStdAndSquareFoot(regenspende.InImperialGalProStdAndSquareFoot).InLtrProSekHa, 9);
        }

        [Fact]
        public void Specific_heat_capacity_reads_in_btu_per_pound_and_degree_fahrenheit()
        {
            // 1 BTU/(lb·°F) = 4186.8 J/(kg·K)
            Assert.Equal(4186.8, SpezifischeWärmekapazität.FromBTUPerLbAndF(1).InJProKgUndKelvin, 6);
            // 4.1868 kJ/(kg·K) is 4186.8 J/(kg·K), which gives back one BTU/(lb·°F).
            Assert.Equal(1, SpezifischeWärmekapazität.FromKJProKgUndKelvin(4.1868).InBTUPerLbAndF, 9);
        }

        [Fact]
        public void Pipe_heat_transfer_coefficient_reads_in_btu_per_hour_foot_and_degree_fahrenheit()
        {
            // 1 BTU/(h·ft·°F) = 1055.056 J / 3600 s / 0.3048 m / (5/9 K) = 1.7307 W/(m·K)
            Assert.Equal(1.7307, WärmeDurchgungskoeffizientRohr.FromBtuProHFtF(1).InWattProMeterKelvin, 4);
            // The inverse uses the full factor, which gives 1 to nine decimals.
            Assert.Equal(1, WärmeDurchgungskoeffizientRohr.FromWattProMeterUndKelvin(1.73073466637139).InBtuProHFtF, 9);
        }

        [Fact]
        public void Heat_flow_per_pipe_length_reads_in_btu_per_hour_and_foot()
        {
            // 1 BTU/(h·ft) = 1055.056 J / 3600 s / 0.3048 m = 0.9615 W/m
            Assert.Equal(0.9615, WärmestromRohr.FromBtuProHandFeet(1).InWattProMeter, 4);
            // 96.15 W/m ÷ 0.9615 = 100, compared to one decimal.
            Assert.Equal(100, WärmestromRohr.FromWProMeter(96.15).InBtuProHandM, 1);
        }

        [Fact]
        public void Expansion_coefficients_of_steel_and_aluminium_are_told_apart()
        {
            var stahl = Wärmeausdehnungskoeffizient.From_mmProMK(0.012);
            var aluminium = Wärmeausdehnungskoeffizient.From_mmProMK(0.023);
            Assert.NotEqual(stahl, aluminium);
            Assert.True(stahl < aluminium);
            // 0.0125 still equals 0.012, so equality allows a difference of at least 0.0005
            // mm/(m·K), while 0.011 apart is enough to tell steel from aluminium.
            Assert.Equal(stahl, Wärmeausdehnungskoeffizient.From_mmProMK(0.0125));
        }

        [Fact]
        public void Lengths_that_compare_equal_are_found_in_a_hash_set()
        {
            // 1.0004 m and 1.0006 m are equal within half a millimetre but round to different millimetres.
            var längen = new System.Collections.Generic.HashSet<Länge> { Länge.FromMeter(1.0004) };
            Assert.Equal(Länge.FromMeter(1.0004), Länge.FromMeter(1.0006));
            // The hash code has to agree with the tolerant equality, or the set would not find the
            // second length.
            Assert.Contains(Länge.FromMeter(1.0006), längen);
        }
    }
}
