using Talrovel.Core.Hydraulic.OptionConverter.Abwasser;
using Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model;
using Xunit;

namespace Converters.Tests
{
    public class OptionConverterTests
    {
        [Fact]
        public void RainwaterOptionsBecomeCalculationOptions()
        {
            var old = new RegenwasserOptionen
            {
                Regenspende = 300.0,
                Regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre,
                RegenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit100Jahre,
                DefaultAbflussbeiwertId = "Dach",
            };

            var converted = AbwasserOptionenToImmutableOptionenConverter.Convert(old, new Abflussbeiwert[0]);

            // The rain amount of the roof lands in the rain-event table (5 minutes, 5 years); the obsolete
            // single values are no longer filled.
            Assert.Equal(5, converted.Dachfläche.WiederkehrZeitInJahren);
            Assert.Equal(100, converted.Notentwässerung.WiederkehrZeitInJahren);
            var dach = Assert.Single(converted.RegenspendenInfos, i => i.RegendauerInMinuten == 5 && i.Jährlichkeit == 5);
            Assert.Equal(300.0, dach.Regenspende.InLtrProSekHa, 6);
            Assert.Equal("Dach", converted.DefaultAbflussbeiwertId);
        }
    }
}
