/*
 * Tests section-type options: a per-type insulation setting turned into a section's insulation and
 * back, the error for a medium without settings, and the text form of section types. The helper
 * builds one option set with a single insulation for heating risers and heating water, so any
 * other medium or type has nothing to match.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Hydraulic.Tests
{
    public class OptionenTests
    {
        /// <summary>
        /// Insulation of 20 mm at 50 %, catalogue calculation, article HST/4711, product line pf-1
        /// and conductivity 0.035 W/(m·K). The section type is stored by its full string, as
        /// ToFullString writes it.
        /// </summary>
        private static TeilstreckenTypSpezifischeOptionen Optionen()
        {
            var steigleitung = new TeilstreckenTyp(TeilstreckenTyp.Heizung.SteigOderFallLeitung);
            var dämmung = new DämmungsOptionen(Länge.FromMilliMeter(20), 50.0, null, DämmstoffBerechnungsArt.NachKatalog,
                new ArticleLink("HST", "4711"), "pf-1", Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035));
            return new TeilstreckenTypSpezifischeOptionen(new[]
            {
                new TeilstreckenTypSpezifischeOption(dämmung, Temperatur.FromGradC(20), Medium.Heizwasser, TeilstreckenTypConverter.ToFullString(steigleitung)),
            }, "EnEV");
        }

        [Fact]
        public void The_insulation_set_for_a_section_type_becomes_the_sections_insulation_and_back()
        {
            // The option is looked up by type and medium. Its ArticleLink comes back on the
            // section's insulation as a DatanormLink with the same two parts.
            var option = Optionen().GetOption(new TeilstreckenTyp(TeilstreckenTyp.Heizung.SteigOderFallLeitung), Medium.Heizwasser);

            var dämmung = option.GetAsDämmung();
            Assert.Equal(Medium.Heizwasser, dämmung.Medium);
            Assert.Equal(new DatanormLink("HST", "4711"), dämmung.AusgelegterArtikel);
            Assert.Equal(50.0, dämmung.DämmschichtDickeInProzent);

            // Converting back gives an ArticleLink again, and the product line and thickness come
            // through unchanged.
            var zurück = dämmung.GetImDämmung();
            Assert.Equal(new ArticleLink("HST", "4711"), zurück.AusgelegterArtikel);
            Assert.Equal("pf-1", zurück.FestgelegteProduktfolgeId);
            Assert.Equal(Länge.FromMilliMeter(20), zurück.DämmschichtDicke);

            // Switching to catalogue calculation clears the article and thickness, resets the
            // share to 100 % and takes the new product line.
            dämmung.SetToDämmstoffBerechnungsArtNachKatalog("pf-2");
            Assert.Null(dämmung.AusgelegterArtikel);
            Assert.Null(dämmung.DämmschichtDicke);
            Assert.Equal(100.0, dämmung.DämmschichtDickeInProzent);
            Assert.Equal("pf-2", dämmung.FestgelegteProduktfolgeId);
        }

        [Fact]
        public void A_section_type_without_settings_for_its_medium_is_an_error()
        {
            // Only heating water is set for this type, so cooling water throws, and the message
            // names the medium.
            var fehler = Assert.Throws<TalrovelException>(() => Optionen().GetOption(new TeilstreckenTyp(TeilstreckenTyp.Heizung.SteigOderFallLeitung), Medium.Kühlwasser));

            Assert.Contains("Kühlwasser", fehler.Message);
        }

        [Fact]
        public void Section_types_are_written_as_full_strings_and_read_back()
        {
            var typ = new TeilstreckenTyp(TeilstreckenTyp.Abwasser.Fallleitung);

            Assert.Equal("TeilstreckenTyp.Abwasser.Fallleitung", TeilstreckenTypConverter.ToFullString(typ));
            Assert.Equal(typ, TeilstreckenTypConverter.FromFullString("TeilstreckenTyp.Abwasser.Fallleitung"));
            // Reading is exact. A lower-case letter in the prefix throws, and so does a value
            // under a group that has no such value; neither falls back to another type.
            Assert.Throws<InvalidOperationException>(() => TeilstreckenTypConverter.FromFullString("Teilstreckentyp.Abwasser.Fallleitung"));
            Assert.Throws<InvalidOperationException>(() => TeilstreckenTypConverter.FromFullString("TeilstreckenTyp.Lüftung.Fallleitung"));
        }

        [Fact]
        public void A_section_type_with_an_unknown_value_is_not_read_as_another_type()
        {
            // A misspelt value, with one l, must throw rather than match a similar type.
            Assert.Throws<InvalidOperationException>(() => TeilstreckenTypConverter.FromFullString("TeilstreckenTyp.Abwasser.Falleitung"));
        }
    }
}
