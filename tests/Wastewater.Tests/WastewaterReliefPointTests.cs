using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The relief-point check of the design preparation on a small rain drainage model: a relief
    /// point on an open area that may not flood is warned about, and only when every relief point
    /// floods harmlessly one success message follows.
    /// </summary>
    public class WastewaterReliefPointTests
    {
        private static Entspannungspunkt Entspannungspunkt(string fläche)
        {
            var punkt = new Entspannungspunkt();
            punkt.Merkmale.Entwässerungsflächenbezeichnung = fläche;
            return punkt;
        }

        [Fact]
        public void Entspannungspunkt_auf_nicht_ueberflutbarer_Freiflaeche_wird_gewarnt_sonst_gilt_Erfolg()
        {
            var hof = new Freifläche { EindeutigeBezeichnung = "Hof", IstSchadlosÜberflutbar = true };
            var parkplatz = new Freifläche { EindeutigeBezeichnung = "Parkplatz" };
            var flächen = new EntwässerungsflächenRepository { Freiflächen = new[] { hof, parkplatz } };
            var amHof = Entspannungspunkt("Hof");
            var amParkplatz = Entspannungspunkt("Parkplatz");
            var grundleitung = new AbwasserTestTeilstrecke(new Einbauteil[] { amHof });
            var sammelleitung = new AbwasserTestTeilstrecke(new Einbauteil[] { amParkplatz, amHof });
            var modell = new AbwasserTeilstreckenModell { AlleTeilstrecken = new Teilstrecke[] { grundleitung, sammelleitung } };
            var regel = new EntspannungspunktValidierungsRegel(flächen);

            var meldungen = new MessageCollection();
            regel.Execute(modell, meldungen);

            var warnung = Assert.Single(meldungen);
            Assert.Equal(MessageLevel.Warning, warnung.Level);
            var fehler = warnung.TryGetExceptionOfType<EntwässerungsflächenException>();
            Assert.Equal(new Entwässerungsfläche[] { parkplatz }, fehler.Entwässerungsflächen);
            Assert.Equal(new IRohrnetzBauteil[] { amParkplatz }, fehler.Bauteile);

            // Once the car park may flood too, the check reports a single success for both points.
            parkplatz.IstSchadlosÜberflutbar = true;
            meldungen = new MessageCollection();
            regel.Execute(modell, meldungen);
            Assert.Equal(MessageLevel.Success, Assert.Single(meldungen).Level);
        }
    }
}
