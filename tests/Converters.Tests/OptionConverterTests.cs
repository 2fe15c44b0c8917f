/*
 * Tests the option conversions: merging manufacturer options into section-type-specific options,
 * and turning old waste-water option objects into their immutable form through
 * AbwasserOptionenToImmutableOptionenConverter. Each test builds the old options by hand, converts
 * them, and checks which values are kept, moved or dropped.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using BelüftbarerAbwasserTeilstreckenTyp = Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.BelüftbarerAbwasserTeilstreckenTyp;
using Talrovel.Core.Hydraulic.OptionConverter.Abwasser;
using Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Xunit;
using AbwasserOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen;
using AbwasserTeilstreckenOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserTeilstreckenOptionen;
using AbwasserTeilstreckeOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserTeilstreckeOptionen;

namespace Converters.Tests
{
    public class OptionConverterTests
    {
        [Fact]
        public void NewManufacturerOptionsKeepTheOldAmbientTemperatureAndTheirOwnForASectionTypeTheOldOnesLack()
        {
            // The old options give the supply distribution line a 12 °C ambient temperature. The
            // new ones also list a boiler line that the old ones lack, and neither new entry sets
            // an ambient temperature.
            var old = new TeilstreckenTypSpezifischeOptionen();
            old.TeilstreckenTypen.Add(new TeilstreckenTypSpezifischeOption { TeilstreckenTyp = TeilstreckenTyp.Heizung.VerteilungsLeitung, Medium = Medium.HeizwasserVorlauf, DefaultUmgebungsTemperatur = Temperatur.FromGradC(12) });
            var neu = new TeilstreckenTypSpezifischeOptionen();
            neu.TeilstreckenTypen.Add(new TeilstreckenTypSpezifischeOption { TeilstreckenTyp = TeilstreckenTyp.Heizung.KesselLeitung, Medium = Medium.HeizwasserVorlauf });
            neu.TeilstreckenTypen.Add(new TeilstreckenTypSpezifischeOption { TeilstreckenTyp = TeilstreckenTyp.Heizung.VerteilungsLeitung, Medium = Medium.HeizwasserVorlauf });

            // Called on the new options with the old ones as argument. Where a type and medium
            // pair exists in both, the old 12 °C is taken over; the boiler line keeps the new
            // object's own value, which the test expects to read 20 °C without setting it.
            neu.OnSettingManufacturerOptions(old);

            Assert.Equal(20, neu.GetOption(TeilstreckenTyp.Heizung.KesselLeitung, Medium.HeizwasserVorlauf).DefaultUmgebungsTemperatur.Value.InGradC, 6);
            Assert.Equal(12, neu.GetOption(TeilstreckenTyp.Heizung.VerteilungsLeitung, Medium.HeizwasserVorlauf).DefaultUmgebungsTemperatur.Value.InGradC, 6);
        }

        [Fact]
        public void RainwaterOptionsBecomeCalculationOptions()
        {
            // Rain intensity 300, a 5-year return period for the roof and a 100-year return period
            // for emergency drainage.
            var old = new RegenwasserOptionen
            {
                Regenspende = 300.0,
                Regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre,
                RegenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit100Jahre,
                DefaultAbflussbeiwertId = "Dach",
            };

            // The list of runoff coefficients is empty, yet the default coefficient id is still
            // passed through unchanged.
            var converted = AbwasserOptionenToImmutableOptionenConverter.Convert(old, new Abflussbeiwert[0]);

            // The rain amount of the roof lands in the rain-event table (5 minutes, 5 years); the obsolete
            // single values are no longer filled.
            Assert.Equal(5, converted.Dachfläche.WiederkehrZeitInJahren);
            // The frequency enum values come out as return periods in years: 5 and 100.
            Assert.Equal(100, converted.Notentwässerung.WiederkehrZeitInJahren);
            // The predicate must match exactly one entry, so the roof value appears once, for 5
            // minutes and 5 years.
            var dach = Assert.Single(converted.RegenspendenInfos, i => i.RegendauerInMinuten == 5 && i.Jährlichkeit == 5);
            Assert.Equal(300.0, dach.Regenspende.InLtrProSekHa, 6);
            Assert.Equal("Dach", converted.DefaultAbflussbeiwertId);
        }

        [Fact]
        public void SectionOptionsOfAMediumCalculatedAfterDinAreDropped()
        {
            // Builds one section option per medium, all with the same section type and a false
            // flag, so the medium is the only difference between them.
            AbwasserTeilstreckeOptionen Strecke(Medium medium) =>
                new AbwasserTeilstreckeOptionen(new BelüftbarerAbwasserTeilstreckenTyp(medium, TeilstreckenTyp.Abwasser.SchmutzwasserLaufend, false));
            var teilstrecken = new AbwasserTeilstreckenOptionen();
            foreach (var medium in new[] { Medium.Schmutzwasser, Medium.Regenwasser, Medium.Mischwasser })
            {
                teilstrecken.OptionenCollection.Add(Strecke(medium));
            }
            // The mixed-water medium gets no flag at all, while foul water is flagged false and
            // rain water true.
            teilstrecken.MediumNachDinBerechnen[Medium.Schmutzwasser] = false;
            teilstrecken.MediumNachDinBerechnen[Medium.Regenwasser] = true;

            var converted = AbwasserOptionenToImmutableOptionenConverter.GetAbwasserTeilstreckenOptions(new AbwasserOptionen { AbwasserTeilstreckenOptionen = teilstrecken });

            // rain water is calculated after DIN: its own section values go; a medium without a flag keeps them
            Assert.Equal(new[] { Medium.Schmutzwasser, Medium.Mischwasser }, converted.AbwasserTeilstreckeOptionen.Select(o => o.TeilstreckenTyp.Medium).ToArray());
            // One flag comes out for each medium that was set, so the unflagged mixed water adds
            // no entry.
            Assert.Equal(2, converted.MediumNachDinBerechnen.Length);
            Assert.True(converted.MediumNachDinBerechnen.Single(o => o.Medium == Medium.Regenwasser).NachDin);
        }
    }
}
