/*
 * Loads the VDI 3805 catalogues under data/vdi with VdiDatenProvider.LoadUnencrypted and checks
 * the products the adapters give per Datanorm link. These are a sheet 29 pipe with its dimensions
 * and heat loss, a sheet 32 manifold, and the error raised for a catalogue without its header
 * record. Each test loads the folder afresh.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Verteiler;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Xunit;

namespace TechnicalData.Tests
{
    /// <summary>VDI 3805 catalogues (one folder per manufacturer) read through the VDI adapters.</summary>
    public class VdiAdapterTests
    {
        private static string DataFolder(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        [Fact]
        public void Blatt29_catalogue_gives_the_pipe_with_its_article_link_and_dimensions()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("vdi"));

            // Assert.Single and IsAssignableFrom both hand back their value, so the single product
            // comes out typed as IRohr.
            var rohr = Assert.IsAssignableFrom<IRohr>(Assert.Single(provider.TryGetProdukte(new DatanormLink("rw", "4711016"))));
            Assert.Equal("4711016", rohr.DatanormLink.ArtikelId);
            Assert.Equal(16, rohr.Aussendurchmesser.InMilliMeter, 6);
            Assert.Equal(2, rohr.WanddickeRohr.InMilliMeter, 6);
            // An unknown article gives an empty sequence, not an exception.
            Assert.Empty(provider.TryGetProdukte(new DatanormLink("rw", "0000")));
        }

        [Fact]
        public void Blatt29_pipe_insulation_starts_at_the_outside_of_the_pipe_wall()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("vdi"));

            // For the loss asserted below, the resistances per metre add up: ln(16/12)/(2π·0.4) ≈
            // 0.1145, ln(34/16)/(2π·0.04) ≈ 2.9991 and 1/(10·π·0.034) ≈ 0.9362 mK/W, in all about
            // 4.0498, whose inverse is 0.2469 W/mK; it matches with no resistance on the inside.
            var rohr = Assert.IsAssignableFrom<IRohr>(Assert.Single(provider.TryGetProdukte(new DatanormLink("rw", "4711016"))));
            // 16 x 2 wall (0.4 W/mK) under 9 mm insulation (0.04 W/mK) from 16 to 34 mm, 10 W/m²K outside.
            Assert.Equal(0.2469, rohr.SpezifischerWärmeverlustInWProMK, 4);
        }

        [Fact]
        public void Blatt32_catalogue_gives_the_combined_manifold_with_its_outlets_and_kvs()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("vdi"));

            var verteiler = Assert.IsAssignableFrom<IVerteiler>(Assert.Single(provider.TryGetProdukte(new DatanormLink("hv", "4711700"))));
            Assert.Equal(VerteilerAufbau.Kombination, verteiler.VerteilerAufbau);
            Assert.Equal(6, verteiler.AnzahlAbgängeJeKammer);
            Assert.Equal(2.5, verteiler.KvWert.InM3ProH, 6);
        }

        [Fact]
        public void Catalogue_without_header_record_is_refused_with_the_file_named()
        {
            // Load errors arrive in an AggregateException with exactly one inner
            // ArgumentNullException, whose message names the broken file and the missing record
            // type.
            var e = Assert.Throws<AggregateException>(() => VdiDatenProvider.LoadUnencrypted(DataFolder("vdi-ohne-vorlauf")));

            var inner = Assert.IsType<ArgumentNullException>(e.InnerExceptions.Single());
            Assert.Contains("Kaputt.vdi", inner.Message);
            Assert.Contains("kein Element vom Typ Vorlaufdatensatz", inner.Message);
        }
    }
}
