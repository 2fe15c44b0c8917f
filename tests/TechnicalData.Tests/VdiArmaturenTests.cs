/*
 * Loads the catalogues under data/armaturen with VdiDatenProvider.LoadUnencrypted and checks what
 * the adapters give per Datanorm link. That covers Kv curves and settings of valves and
 * regulators, pressure losses of meters, data of a fresh-water station and a storage tank, and the
 * connections of a grease separator. Several tests show that missing catalogue data surfaces as
 * MissingDataException only when the dependent property or method is used, after the product has
 * been listed. Each test loads the folder again, and the culture test puts back the thread culture
 * it changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Xunit;

namespace TechnicalData.Tests
{
    /// <summary>Valves of VDI 3805 sheets 02 and 17, heaters of sheet 20 and separators of sheet 40, read through the VDI adapters.</summary>
    public class VdiArmaturenTests
    {
        private static string DataFolder(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        [Fact]
        public void Blatt02_thermostatic_valve_gives_its_kv_curves_per_control_difference()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var ventil = Assert.IsAssignableFrom<IAufKvWertEinstellbaresVentil>(Assert.Single(provider.TryGetProdukte(new DatanormLink("hz", "4711020"))));
            // The valve offers Kv curves for control differences of 1 K and 2 K, and each curve is
            // fetched by its difference.
            Assert.Equal(new double[] { 1, 2 }, ventil.TyrGetRegelDifferenzen());
            Assert.Equal(0.45, ventil.GetKvWertKennlinie(2).MaximalerYWert.InM3ProH, 6);
            // On the 1 K curve, setting 2 gives 0.20 m³/h.
            Assert.Equal(0.20, ventil.GetKvWertKennlinie(1).GetYWert(new VentilEinstellung(2, false, false)).InM3ProH, 6);
        }
    
        [Fact]
        public void Blatt02_valve_type_picks_the_adapter_and_a_record_the_adapter_refuses_gives_no_product()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // Type 7 (flow regulator): the flow over the setting, from the D records.
            var regler = Assert.IsAssignableFrom<IVolumenstromRegler>(Assert.Single(provider.TryGetProdukte(new DatanormLink("hz", "4711027"))));
            // The flow curve gives 0.3 m³/h at setting 3, and that flow of 0.3 m³/h then loses 70
            // hPa of effective pressure.
            Assert.Equal(0.3, regler.GetVolumenstromKennlinie().GetYWert(new VentilEinstellung(3, false, false)).InM3ProH, 6);
            Assert.Equal(70, regler.GetWirkDruckVerlust(Volumenstrom.FromM3ProH(0.3)).InHPa, 6);
            // A thermostatic valve without Kv records for 1 K or 2 K is not taken.
            Assert.Empty(provider.TryGetProdukte(new DatanormLink("hz", "4711021")));
        }

        [Fact]
        public void Blatt02_differential_pressure_regulator_with_alphanumeric_settings_gives_its_kv_curve()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var regler = Assert.IsAssignableFrom<IDifferenzDruckRegler>(Assert.Single(provider.TryGetProdukte(new DatanormLink("hz", "4711025"))));
            // The setting is the letter "A", not a number; the curve gives 1.0 m³/h there, half
            // the maximum Kv of 2.0.
            Assert.Equal(2.0, regler.MaximalerKvWert.InM3ProH, 6);
            Assert.Equal(1.0, regler.KvWertKennlinie.GetYWert(new VentilEinstellung("A")).InM3ProH, 6);
        }

        [Fact]
        public void Blatt17_throttle_valve_gives_its_kv_range_and_setting()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var ventil = Assert.IsAssignableFrom<IDrosselArmaturManuell>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711170"))));
            // Kv spans 0.5 to 2.5 m³/h; Kv 1.2 maps to setting "2.0", while setting 5 gives null
            // rather than a throw.
            Assert.Equal(0.5, ventil.GetMinKvWert().InM3ProH, 6);
            Assert.Equal(2.5, ventil.GetMaxKvWert().InM3ProH, 6);
            // The setting string may carry a comma decimal under some cultures, so the comma is
            // swapped for a point before comparing.
            Assert.Equal("2.0", ventil.TryBerechneEinstellwert(KvWert.FromM3ProH(1.2)).Replace(',', '.'));
            Assert.Null(ventil.TryBerechneKvwert(5));
        }

        [Fact]
        public void Blatt17_valve_of_the_shut_off_field_of_use_is_a_shut_off_valve_whatever_its_type()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // IsType checks the exact adapter type, so a subclass of it would fail here.
            Assert.IsType<AbsperrArmaturAdapter>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711171"))));
        }

        [Fact]
        public void Blatt17_connection_diameter_with_a_decimal_point_keeps_its_value_under_a_german_culture()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var ventil = Assert.IsType<AbsperrArmaturAdapter>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711171"))));
            var kultur = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the point is the group separator, so a culture-dependent parse of "26.9"
            // would give 269; the value is read while de-DE is current.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(26.9, ventil.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter, 6);
            }
            finally
            {
                // The thread culture carries over to later code on the same thread, so it is
                // restored even when the assertion fails.
                Thread.CurrentThread.CurrentCulture = kultur;
            }
        }
    
        [Fact]
        public void Blatt17_automatic_throttle_valve_interpolates_its_curve_between_the_listed_settings()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var ventil = Assert.IsAssignableFrom<IDrosselArmaturAutomatisch>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711172"))));
            // Default setting 55, halfway between 50 and 60: Kv 0.15 at the setting, 0.7 two kelvin below.
            Assert.Equal(0.15, ventil.Kennlinie.ErzeugendeFunktion(55), 6);
            Assert.Equal(0.7, ventil.Kennlinie.ErzeugendeFunktion(53), 6);
            // The largest Kv the valve reports is 0.8 m³/h.
            Assert.Equal(0.8, ventil.GetMaxKvWert().InM3ProH, 6);
        }

        [Fact]
        public void Blatt17_automatic_throttle_valve_without_design_range_reports_the_missing_data()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var ventil = Assert.IsAssignableFrom<IDrosselArmaturAutomatisch>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711174"))));
            // The lambda returns the property, so the getter runs inside Throws; the product
            // itself was still listed.
            Assert.Throws<MissingDataException>(() => ventil.Kennlinie);
        }

        [Fact]
        public void Blatt17_water_meter_without_pressure_loss_at_nominal_flow_takes_its_kvs()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // For the loss asserted below: (2.5 / 5)² = 0.25 bar, and at 1000 hPa per bar that is
            // 250 hPa.
            var zähler = Assert.IsAssignableFrom<IMessZähleinrichtung>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711175"))));
            // Kvs 5 m³/h: 2.5 m³/h lose 0.25 bar.
            Assert.Equal(250, zähler.BerechneDruckverlust(Volumenstrom.FromM3ProH(2.5)).InHPa, 6);
        }

        [Fact]
        public void Blatt17_measuring_device_without_kvs_takes_its_maximum_pressure_difference_in_hectopascal_at_its_maximum_flow()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // For the loss asserted below: Kv = Q/√Δp with Δp in bar, so 2.5 / √1 = 2.5, the 1000
            // hPa standing for 1 bar.
            var messeinrichtung = Assert.IsAssignableFrom<IMessZähleinrichtung>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711177"))));
            // 1000 hPa at the maximum flow of 2.5 m³/h: Kv 2.5, so 2.5 m³/h lose those 1000 hPa.
            Assert.Equal(1000, messeinrichtung.BerechneDruckverlust(Volumenstrom.FromM3ProH(2.5)).InHPa, 6);
        }

        [Fact]
        public void Blatt17_measuring_device_without_kvs_and_maximum_pressure_difference_reports_the_missing_data()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var messeinrichtung = Assert.IsAssignableFrom<IMessZähleinrichtung>(Assert.Single(provider.TryGetProdukte(new DatanormLink("pw", "4711176"))));
            // With neither Kvs nor a maximum pressure difference the loss can't be computed, and
            // the call throws.
            Assert.Throws<MissingDataException>(() => messeinrichtung.BerechneDruckverlust(Volumenstrom.FromM3ProH(1)));
        }

        [Fact]
        public void Blatt20_fresh_water_station_joins_its_extension_data_and_scales_the_curves_by_the_cascade()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var station = Assert.IsAssignableFrom<IFrischwasserStation>(Assert.Single(provider.TryGetProdukte(new DatanormLink("tw", "4711200"))));
            // Device count, plate heat exchanger and type M come with the joined extension data;
            // the maximum operating pressure is nullable, hence .Value.
            Assert.Equal(2, station.AnzahlGeräte);
            Assert.Equal(WärmetauscherAusführung.Plattenerwärmer, station.WärmetauscherAusführung);
            Assert.Equal(GeräteTyp.M, station.GeräteTyp);
            Assert.Equal(2, station.MindestVolumenstrom.InLtrProMin, 6);
            Assert.Equal(6, station.TryGetMaximalerBetriebsDruck(Medium.Heizwasser_60_20).Value.InBar, 6);
            // Two stations in cascade: 0.4 l/s through the pair loses what 0.2 l/s loses through one.
            Assert.Equal(100, station.DruckverlustPrimär.BerechneDruckverlust(Volumenstrom.FromLtrProSek(0.4)).InHPa, 6);
        }

        [Fact]
        public void Blatt20_storage_tank_without_extension_entry_reports_the_missing_data()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            var speicher = Assert.IsAssignableFrom<IPwErwärmer>(Assert.Single(provider.TryGetProdukte(new DatanormLink("tw", "4711201"))));
            // The tank is listed, but reading PwcZetaWert throws because its extension entry is
            // missing.
            Assert.Throws<MissingDataException>(() => speicher.PwcZetaWert);
        }
    
        [Fact]
        public void Blatt40_grease_separator_takes_inlet_outlet_and_vent_by_connection_function()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // Inlet, outlet and vent are picked by their connection function, not by their order;
            // the asserted names and function A show which record went where.
            var abscheider = Assert.IsAssignableFrom<IFettAbscheider>(Assert.Single(provider.TryGetProdukte(new DatanormLink("ab", "4711400"))));
            Assert.Equal("Fettabscheider NS 4", abscheider.Produktname);
            Assert.Equal(4, abscheider.NenngrößeNs.InLtrProSek, 6);
            Assert.Equal("Zulauf", abscheider.Zulauf.Anschlussbezeichnung);
            Assert.Equal(AnschlussFunktion.A, abscheider.Ablauf.AnschlussFunktion);
            Assert.Equal("Lueftung", abscheider.Lüftung.Anschlussbezeichnung);
            Assert.Equal("Edelstahl", abscheider.Material);
        }

        [Fact]
        public void Blatt40_separator_other_than_a_grease_separator_is_refused()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("armaturen"));

            // ToList forces the sequence to be enumerated, so an error raised while it is built
            // also surfaces inside Throws; the message cites Tabelle 1.
            var e = Assert.Throws<InvalidOperationException>(() => provider.TryGetProdukte(new DatanormLink("ab", "4711401")).ToList());
            Assert.Contains("Tabelle 1", e.Message);
        }
    }
}
