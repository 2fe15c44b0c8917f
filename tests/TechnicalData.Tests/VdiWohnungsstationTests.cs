/*
 * Loads the unencrypted VDI catalogue folder and checks which station type each apartment-station
 * link comes back as. An entry that has an extension record yields a transfer station, with its
 * name, its PWH-C flag and its heating connections. An entry without one yields the Kvs-value
 * station, whose Kv value throws when it is read.
 */
using System;
using System.IO;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Xunit;

namespace TechnicalData.Tests
{
    /// <summary>VDI 3805 sheet 44 (apartment stations) with the manufacturer's extension file beside the catalogue.</summary>
    public class VdiWohnungsstationTests
    {
        /// <summary>
        /// Both tests read the same "vdi" folder under the test run's base directory, each through
        /// a freshly loaded provider.
        /// </summary>
        private static string DataFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "vdi");

        [Fact]
        public void Blatt44_station_with_neutral_extension_is_a_transfer_station_else_a_kvs_station()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder);

            var neutral = Assert.IsAssignableFrom<IWohnungsWasserÜbergabeStation>(Assert.Single(provider.TryGetProdukte(new DatanormLink("ws", "4711440"))));
            Assert.Equal("Station N", neutral.Produktname);
            Assert.True(neutral.MitPwhC);

            // Without an extension entry the station falls back to the Kvs adapter, whose Kv value is then missing.
            var kvs = Assert.IsAssignableFrom<IWohnungsWasserStationMitKvsWert>(Assert.Single(provider.TryGetProdukte(new DatanormLink("ws", "4711441"))));
            // The property is read inside a lambda so that Assert.Throws catches the exception
            // raised on access instead of the test failing.
            Assert.Throws<MissingDataException>(() => kvs.KvWert);
        }

        [Fact]
        public void Blatt44_station_with_heating_reads_its_primary_connections_after_flow_and_return()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder);

            var station = Assert.IsAssignableFrom<IWohnungsWasserÜbergabeStation>(Assert.Single(provider.TryGetProdukte(new DatanormLink("ws", "4711440"))));
            // The return connection keeps its own name while the two primary heating connections
            // carry different names, so the primary ones are read as separate connections and do
            // not overwrite flow or return.
            Assert.Equal("HZ-RL", station.RücklaufAnschluss.Anschlussbezeichnung);
            Assert.Equal("HZ-PVL", station.HeizungPrimaerVorlauf.Anschlussbezeichnung);
            Assert.Equal("HZ-PRL", station.HeizungPrimaerRücklauf.Anschlussbezeichnung);
        }
    }
}
