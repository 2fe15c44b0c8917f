using System.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Xunit;

namespace HydraulicUi.Tests
{
    // The property grid's value converters (074): a value is shown as text through Convert and the
    // edited text is read back through ConvertBack, both with the culture of the binding.
    public class WertConverterTests
    {
        [Fact]
        public void AShownValueIsReadBackUnchangedWhenTheBindingCultureIsNotTheThreadCulture()
        {
            var vorher = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // WPF binds with the element's language, en-US unless the program sets another one.
                var bindung = new CultureInfo("en-US");

                var temperatur = new TemperaturConverter { Einheit = TemperaturEinheit.GradCelsius };
                var text = (string)temperatur.Convert(Temperatur.FromGradC(55.5), typeof(string), "{0:f1}", bindung);
                Assert.Equal("55.5", text);
                Assert.Equal(55.5, ((Temperatur)temperatur.ConvertBack(text, typeof(Temperatur), null, bindung)).InGradC, 6);

                var volumenstrom = new VolumenstromConverter { Einheit = VolumenstromEinheit.M3ProH };
                text = (string)volumenstrom.Convert(Volumenstrom.FromM3ProH(1.25), typeof(string), null, bindung);
                Assert.Equal("1.25", text);
                Assert.Equal(1.25, ((Volumenstrom)volumenstrom.ConvertBack(text, typeof(Volumenstrom), null, bindung)).InM3ProH, 6);

                var zeta = new ZetaValueConverter();
                text = (string)zeta.Convert(new ZetaWert(0.75), typeof(string), null, bindung);
                Assert.Equal(0.75, ((ZetaWert)zeta.ConvertBack(text, typeof(ZetaWert), null, bindung)).Value, 6);

                var druck = new DruckConverter { Einheit = DruckEinheit.Bar };
                text = (string)druck.Convert(Druck.FromBar(2.5), typeof(string), "{0:f1}", bindung);
                Assert.Equal(2.5, ((Druck)druck.ConvertBack(text, typeof(Druck), null, bindung)).InBar, 6);
            }
            finally
            {
                CultureInfo.CurrentCulture = vorher;
            }
        }

        [Fact]
        public void AValueOfAnotherTypeIsShownEmptyInsteadOfThrowing()
        {
            // e.g. a plain number bound where the converter expects its domain type
            Assert.Null(new KvWertConverter().ConvertToDouble(2.5));
            Assert.Null(new MassenstromConverter().ConvertToDouble(2.5));
            Assert.Null(new VolumenstromConverter().ConvertToDouble(2.5));
            Assert.Equal("", new KvWertConverter().Convert(2.5, typeof(string), null, CultureInfo.InvariantCulture));
        }
    }
}
