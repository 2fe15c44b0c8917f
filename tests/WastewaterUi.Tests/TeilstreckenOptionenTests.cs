/*
 * Checks the options editor row for one wastewater section type. The row wraps a model built by
 * the Modell helper and parses slope and velocity text into it. Its indexer returns the error
 * message for a grid column and an empty string when the value is valid. The checks read the
 * model's current values, so a value set directly on the model is seen by the next indexer read
 * just as one set through the row. The velocity theory compares the message with the start of the
 * resource format strings for the minimum and the maximum.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Xunit;
using Modell = Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel;

namespace WastewaterUi.Tests
{
    // The options editor row of one wastewater section type: slope and velocity are typed as text,
    // parsed into the model and checked per grid column against the DIN bounds. (No PropertyChanged
    // subscriber here: Mono's WindowsBase lacks Dispatcher.Invoke(Action), which the notification calls.)
    public class TeilstreckenOptionenTests
    {
        /// <summary>
        /// Starts every row from valid values: 1 % slope, 1 m/s and 50 % fill; the third argument
        /// of the section type is null.
        /// </summary>
        private static Modell Modell(Medium medium, TeilstreckenTyp.Abwasser typ) =>
            new Modell(new BelüftbarerAbwasserTeilstreckenTyp(medium, typ, null))
            {
                Gefälle = Verhältnis.FromProzent(1),
                Geschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(1),
                Füllungsgrad = Verhältnis.FromProzent(50)
            };

        [Fact]
        public void EditingTheRowWritesParsedValuesIntoTheModel()
        {
            var modell = Modell(Medium.Schmutzwasser, TeilstreckenTyp.Abwasser.SchmutzwasserLaufend);
            var zeile = new AbwasserTeilstreckeOptionenViewModel(modell);

            // The edit works on the displayed text, so whatever surrounds the number stays and
            // only the digit turns from 1 to 2, giving 2 % and 2 m/s.
            zeile.GefälleString = zeile.GefälleString.Replace("1", "2");
            zeile.GeschwindigkeitString = zeile.GeschwindigkeitString.Replace("1", "2");

            Assert.Equal(2.0, modell.Gefälle.InProzent, 6);
            Assert.Equal(2.0, modell.Geschwindigkeit.InMeterProSec, 6);
            // The parsed 2 % lies within the slope bounds, so the slope column reports no error.
            Assert.True(string.IsNullOrEmpty(zeile[nameof(AbwasserTeilstreckeOptionenViewModel.GefälleString)]));
        }

        [Fact]
        public void SlopeAndFillLevelOutsideZeroToOneAreRejected()
        {
            var modell = Modell(Medium.Regenwasser, TeilstreckenTyp.Abwasser.RegenwasserLaufend);
            var zeile = new AbwasserTeilstreckeOptionenViewModel(modell);

            // The slope is set on the model, bypassing the row, yet the row's slope column still
            // reports it; 150 % is a ratio of 1.5, above one, and -10 % lies below zero.
            modell.Gefälle = Verhältnis.FromProzent(150);
            zeile.Füllungsgrad = Verhältnis.FromProzent(-10);

            Assert.False(string.IsNullOrEmpty(zeile[nameof(AbwasserTeilstreckeOptionenViewModel.GefälleString)]));
            Assert.False(string.IsNullOrEmpty(zeile[nameof(AbwasserTeilstreckeOptionenViewModel.Füllungsgrad)]));

            // The bounds are inclusive: a ratio of exactly one and exactly zero both pass.
            modell.Gefälle = Verhältnis.Eins;
            zeile.Füllungsgrad = Verhältnis.Zero;

            Assert.True(string.IsNullOrEmpty(zeile[nameof(AbwasserTeilstreckeOptionenViewModel.GefälleString)]));
            Assert.True(string.IsNullOrEmpty(zeile[nameof(AbwasserTeilstreckeOptionenViewModel.Füllungsgrad)]));
        }

        // Pressure drainage and the free-flow collecting regime ("laufend") need at least 0.5 m/s by DIN;
        // every type is capped at 5 m/s, and the minimum is reported first.
        [Theory]
        [InlineData(Medium.DruckentwässerungAbwasser, 0.3, "min")]
        [InlineData(Medium.DruckentwässerungAbwasser, 0.5, null)]
        [InlineData(Medium.Schmutzwasser, 0.3, "min")]
        [InlineData(Medium.Schmutzwasser, 5.0, null)]
        [InlineData(Medium.Schmutzwasser, 5.5, "max")]
        public void VelocityIsCheckedAgainstTheDinMinimumAndTheCap(Medium medium, double meterProSek, string fehler)
        {
            // The section type stays SchmutzwasserLaufend in every case; only the medium and the
            // velocity change.
            var modell = Modell(medium, TeilstreckenTyp.Abwasser.SchmutzwasserLaufend);
            modell.Geschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(meterProSek);
            // The row is built after the velocity is set, and the check reads it from the model.
            var zeile = new AbwasserTeilstreckeOptionenViewModel(modell);

            string meldung = zeile[nameof(AbwasserTeilstreckeOptionenViewModel.GeschwindigkeitString)];

            if (fehler == null)
            {
                Assert.True(string.IsNullOrEmpty(meldung), meldung);
            }
            else
            {
                // Picks the resource format string for the expected bound.
                var erwartet = fehler == "min"
                    ? Talrovel.Core.Hydraulic.UI.Abwasser.Properties.Resources.AbwasserTeilstreckeOptionen_MinFließgeschwindigkeit
                    : Talrovel.Core.Hydraulic.UI.Abwasser.Properties.Resources.AbwasserTeilstreckeOptionen_MaxFließgeschwindigkeit;
                // Only the text before the first placeholder is compared, since the rest depends
                // on how the bound is formatted.
                Assert.StartsWith(erwartet.Substring(0, erwartet.IndexOf('{')), meldung);
                // A loose check that the formatted bound appears: "0" for the 0.5 m/s minimum, "5"
                // for the 5 m/s cap.
                Assert.Contains(fehler == "min" ? "0" : "5", meldung);
            }
        }
    }
}
