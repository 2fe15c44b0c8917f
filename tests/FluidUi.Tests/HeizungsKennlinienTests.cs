/*
 * Calculates a small heating network and checks the pressure-loss curve that the view-model
 * factory builds for its radiator. The network is a start transfer point, a supply pipe, a 2 kW
 * radiator with a kv value and a return pipe. Mocked technical data offer one steel pipe as the
 * only size, so the kernel can size the sections. The kernel first builds the section model, then
 * the design result. The test then registers the heating factory and creates the curve for the
 * radiator on its supply section. It checks the single operating point against the section's flow
 * and the kv law.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Xunit;

namespace FluidUi.Tests
{
    /// <summary>
    /// The characteristic curve of a component of a calculated heating network (066 over 189 over 073): a radiator with a
    /// kv value on a source with its pump, calculated by the heating kernel, then its curve built as the program builds it.
    /// </summary>
    public class HeizungsKennlinienTests
    {
        [Fact]
        public void RadiatorCurveOfACalculatedNetworkMarksTheOperatingPointAtItsFlowAndKvPressureLoss()
        {
            // Supply points lie at z = 0 and return points at z = -0.5; the radiator joins the
            // supply end at x = 4 to the return start below it.
            var netz = new TestNetzwerk();
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            netz.AddObject(new PipeSegment { Medium = Medium.HeizwasserVorlauf }, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(4, 0, 0, Medium.HeizwasserVorlauf));
            var heizkörper = new HeizKörper();
            // The 2 kW load sets the flow the kernel derives, and the kv of 0.5 m³/h sets the
            // radiator's loss at that flow.
            heizkörper.Merkmale.Leistung = Leistung.FromKW(2);
            heizkörper.Merkmale.KvWert = KvWert.FromM3ProH(0.5);
            netz.AddObject(heizkörper, new PointWithMedium(4, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(4, 0, -0.5, Medium.HeizwasserRücklauf));
            netz.AddObject(new PipeSegment { Medium = Medium.HeizwasserRücklauf }, new PointWithMedium(4, 0, -0.5, Medium.HeizwasserRücklauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));

            // one steel pipe DN 10 as the only size of the pipe series
            var link = new DatanormLink("TAL", "ST10");
            // An empty set of allowed media and a single nominal size leave sizing only this pipe
            // to choose.
            var rohr = new Rohr { Nennweite = 10, Innendurchmesser = Durchmesser.FromMilliMeter(12.5), Aussendurchmesser = Durchmesser.FromMilliMeter(16.5),
                Rohrrauhigkeit = Länge.FromMilliMeter(0.045), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            // Both the single and the batch lookup answer with the same pipe, so any lookup by
            // link finds it.
            technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { rohr });
            // DefaultValue.Mock makes every member not set up return a mock instead of null.
            var productData = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.ProduktfolgeProvider).Returns(new Mock<IProduktfolgeProvider>().Object);
            var rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(new[] { link }, false, "Stahl", "ST")), new NullRohrBiegeCenter());
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, productData.Object, new Mock<IProductServices> { DefaultValue = DefaultValue.Mock }.Object);
            // No prefix mappings are given; the third argument is passed as null.
            var modell = kern.BerechneTeilstreckenModell(netz, new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);
            // The defaults supply every part of the calculation options except the system
            // temperatures.
            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            // Heating supply and return are 70/50 °C. At a 20 K spread, 2 kW needs about 86 kg/h,
            // which lies in the 85–90 l/h range asserted below.
            var temperaturen = new HeizungsSystemTemperaturOptionen(Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
                Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));
            var ergebnis = (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell,
                new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen), rohrOptions);

            // the heating UI registers its factory for its dependencies, as the wastewater UI does for its own
            KennlinienFactoryFactory.Register(deps => deps is HeizungsKennlinienDependencies h ? new HeizungsKennlinienViewModelFactory(h) : null);
            // Single throws unless detection produced exactly one supply section, which is the
            // pipe from the transfer point to the radiator.
            var vorlauf = ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == Medium.HeizwasserVorlauf);
            // The radiator is the component, and the supply section supplies the flow; the other
            // arguments stay null or false.
            var kennlinie = KennlinienViewModelFactory.Create(new HeizungsKennlinienDependencies(new Mock<IMaterialRepository>().Object, null, null, null),
                heizkörper, null, vorlauf, null, null, null, false);

            // the radiator's loss grows with the flow squared over its kv: the operating point is the section's flow in l/h and (Q / kv)² in hPa
            var volumenstrom = vorlauf.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            Assert.InRange(volumenstrom.InLtrProH, 85, 90);
            // For a radiator with a kv value, the factory must pick the curve type whose loss
            // depends on the nominal size.
            var kurve = Assert.IsType<DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel>(kennlinie);
            var betriebspunkt = Assert.Single(kurve.Betriebspunkt);
            Assert.Equal(volumenstrom.InLtrProH, betriebspunkt.X, 6);
            // Example: 87 l/h is 0.087 m³/h. 0.087 / 0.5 = 0.174, squared gives 0.0303 bar, and
            // times 1000 that is about 30.3 hPa.
            Assert.Equal(Math.Pow(volumenstrom.InM3ProH / 0.5, 2) * 1000, betriebspunkt.Y, 6);
        }
    }
}
