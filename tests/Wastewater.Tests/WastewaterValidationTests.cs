/*
 * Two section-model checks, each run on hand-built sections with no geometry. The drawn-slope rule
 * gets four sections and yields a single warning for the one typed gravity section without a drawn
 * slope. The vacuum-valve check gets a model holding one vacuum flow path of stack and connection
 * pipe and yields a single error naming the missing component.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The drawn-slope check of the section model: a gravity section that may have a slope but has
    /// none drawn gets a warning naming it.
    /// </summary>
    public class WastewaterValidationTests
    {
        /// <summary>
        /// Builds a collecting-pipe section without nodes; the number only tells the sections
        /// apart.
        /// </summary>
        private static AbwasserTestTeilstrecke Sammelleitung(int nummer)
        {
            var teilstrecke = new AbwasserTestTeilstrecke(new Einbauteil[0], medium: Medium.Sammelleitung);
            teilstrecke.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Sammelleitung;
            teilstrecke.Merkmale.TeilstreckenNummer = nummer;
            return teilstrecke;
        }

        [Fact]
        public void Teilstrecke_ohne_gezeichnetes_Gefaelle_wird_gemeldet()
        {
            var mitGefälle = Sammelleitung(1);
            // A drawn slope of 1 % keeps this section out of the warning.
            mitGefälle.AuslegungsFall.GetAbwasserDaten().GezeichnetesGefälle = Verhältnis.FromProzent(1);
            var ohneGefälle = Sammelleitung(2);
            // Pressure sections and sections without a type have no slope and are not checked.
            var druckleitung = new DruckentwässerungsTestTeilstrecke(Medium.DruckentwässerungAbwasser);
            druckleitung.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Sammelleitung;
            // No section type is set on this one.
            var ohneTyp = new AbwasserTestTeilstrecke(Medium.Sammelleitung);

            var meldungen = new AbwasserTeilstreckenZeichungsGefälleValidierungsRegel()
                .Validate(new Teilstrecke[] { mitGefälle, ohneGefälle, druckleitung, ohneTyp }).ToArray();

            var meldung = Assert.Single(meldungen);
            Assert.Equal(MessageLevel.Warning, meldung.Level);
            // The warning carries the exception that lists exactly the offending sections.
            Assert.Equal(new Teilstrecke[] { ohneGefälle }, meldung.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);
        }

        [Fact]
        public void Vakuumfliessweg_ohne_Sammelleitung_meldet_das_fehlende_Vakuumventil()
        {
            var anschluss = new VakuumTestTeilstrecke(Medium.Vakuum);
            anschluss.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Einzelanschlussleitung;
            var fallleitung = new VakuumTestTeilstrecke(Medium.Vakuum);
            fallleitung.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Fallleitung;
            // Only the flow paths of the model are set, which is all the vacuum check reads here.
            var modell = new AbwasserTeilstreckenModell
            {
                GesamtFließwege = new IFließweg[] { new VakuumFließweg(new GesamtFließweg(new Teilstrecke[] { fallleitung, anschluss })) }
            };

            // The second argument is passed as null.
            var meldung = Assert.Single(new VakuumVentilValidierung().Execute(modell, null));

            Assert.Equal(MessageLevel.Error, meldung.Level);
            // The missing component is named by this id.
            Assert.Equal("VAKUUMVENTIL", meldung.TryGetExceptionOfType<FehlendesBauteilInTeilstreckenException>().FehlendesBauteil);
        }
    }
}
