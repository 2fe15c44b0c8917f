/*
 * Runs the kernel on the riser with a check valve and takes its single circulation loop. It then
 * builds the loop's temperature-curve view model from the supply and return sections, 60 °C, a 5 K
 * drop and the default drinking-water options in the PwhZirkulation case. The curve's X runs over
 * the cumulative section length, so the last point lies at the combined length of supply and
 * return.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Talrovel.Core.Material.Contracts;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The temperature curve of the riser's circulation loop the kernel calculated, built with the
    /// arguments 170's temperature container hands in.
    /// </summary>
    public class TemperaturVerlaufTests
    {
        [Fact]
        public void The_circulation_loop_cools_from_the_heater_temperature_round_to_its_return()
        {
            // The Single calls below require exactly one circulation plant with exactly one loop
            // in this result.
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(mitRückflussverhinderer: true), new List<IMessage>());
            var kreis = (ITrinkwasserZirkulationsKreis)ergebnis.ZirkulationsAnlagen.Single().ZirkulationsKreise.Single();
            var wärmeverluste = new WärmeVerlusteBerechnungsService();

            // One WärmeVerlusteBerechnungsService serves both the inliner rule and the section
            // temperature rule. The delegate passed as _ => { } does nothing.
            var verlauf = new ZirkulationsKreisTemperaturVerlaufViewModel(kreis.Vorlauf.Cast<TrinkwasserTeilstrecke>(), kreis.Rücklauf.Cast<TrinkwasserTeilstrecke>(),
                Temperatur.FromGradC(60), TemperaturDifferenz.FromKelvin(5),
                new InlinerTemperaturverlaufBerechnungRegel(wärmeverluste, new TeilstreckenTemperaturBerechnungsRegel(wärmeverluste)),
                kreis.RücklaufFließweg.Druckstufe.Ringleitungen, TrinkwasserOptionenDefaults.Defaults, BetriebsFall.PwhZirkulation, _ => { }, new Mock<IMaterialRepository>().Object);

            // The curve starts at the 60 °C supply temperature.
            Assert.Equal(60, verlauf.TemperaturKurve.First().Y, 6);
            // After the whole loop the water has cooled, but by less than the 5 K allowed, so it
            // ends between 55 and 56 °C.
            Assert.InRange(verlauf.TemperaturKurve.Last().Y, 55, 56);
            Assert.Equal(kreis.Vorlauf.Concat(kreis.Rücklauf).Sum(t => t.Länge.InMeter), verlauf.TemperaturKurve.Last().X, 6);
            // The limit temperature is 60 °C minus 5 K.
            Assert.Equal(55, verlauf.GrenzTemperatur.InGradC, 6);
        }
    }
}
