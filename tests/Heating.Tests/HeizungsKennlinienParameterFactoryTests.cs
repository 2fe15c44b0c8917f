/*
 * Tests the heating curve parameters that the factory builds for a thermostatic valve taken from a
 * balanced network. AbgeglichenesVentil computes the network with the balancing tests' helpers,
 * picks the supply section that carries about 64.4 kg/h, and pairs its valve with dependencies
 * whose material repository returns a mocked article for any link. Each test builds the factory
 * from those dependencies and requests parameters for the design operating case. The flag that the
 * report test sets to true cuts the result down to the pressure-loss curve alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating curve parameters (066) of a thermostatic valve that the heating kernel has balanced.
    /// </summary>
    public class HeizungsKennlinienParameterFactoryTests
    {
        private static (StatischesThermostatventil, Teilstrecke, HeizungsKennlinienDependencies) AbgeglichenesVentil()
        {
            // The network is computed with a pump. Its messages go into a list that is never
            // checked.
            var ergebnis = HeizungsRechenkernAbgleichTests.Berechne(HeizungsRechenkernAbgleichTests.Netz(mitPumpe: true), new List<IMessage>());
            // the valve before the larger radiator (64.4 kg/h)
            var teilstrecke = ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == Medium.HeizwasserVorlauf
                && Math.Abs(ts.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromHeizung.InKgProH - 64.4) < 1);
            var artikel = new Mock<IArticle>();
            artikel.Setup(a => a.ShortText1).Returns("Thermostatventil DN 10");
            // Any article link resolves to the mocked article, so the short text in the parameters
            // is the mock's "Thermostatventil DN 10".
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns(artikel.Object);
            // The manufacturer repository is an empty mock, each request builds a new options view
            // model, and the last dependency is null.
            var abhängigkeiten = new HeizungsKennlinienDependencies(material.Object, new Mock<IManufacturerRepository>().Object,
                () => new HeizungsHydraulischerAbgleichOptionenViewModel(), null);
            // The section must hold exactly one static thermostatic valve. The valve and the
            // section are cast to their concrete types for the factory call.
            return ((StatischesThermostatventil)teilstrecke.Einbauteile.OfType<StatischesThermostatventil>().Single(), (Teilstrecke)teilstrecke, abhängigkeiten);
        }

        [Fact]
        public void DieKennlinienDesAbgeglichenenThermostatventils_ZeigenSeineVoreinstellungUndSeinenSollKvWert()
        {
            var (ventil, teilstrecke, abhängigkeiten) = AbgeglichenesVentil();

            // The valve's product, the valve and the section are requested for the design case;
            // the second argument stays null and false marks the request as not for a report.
            var parameter = new HeizungsKennlinienParameterFactory(abhängigkeiten)
                .TryCreateParameter(ventil.Produkt, ventil, null, teilstrecke, BetriebsFall.Auslegung, false, abhängigkeiten);

            Assert.Equal("Thermostatventil DN 10", parameter.KurzText1);
            var kurven = parameter.CurveParameters.ToArray();
            Assert.Equal(2, kurven.Length);
            // the pressure-loss chart: the section's flow at the presetting the balancing chose
            Assert.Equal(EinstellbaresVentilCurveType.DruckverlustCurve, kurven[0].MainCurveType);
            Assert.Equal(5, kurven[0].VentilOperationPoint.VentilEinstellung.EinstellungNumerisch);
            // The volume flow in l/h from the section's hydraulic data for its design operating
            // case must equal the operating point's flow to six decimal places.
            Assert.Equal((double)teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(teilstrecke.AuslegungsFall.BetriebsFall).TryGetHydraulikDaten()?.Volumenstrom.Value.InLtrProH,
                kurven[0].VentilOperationPoint.Volumenstrom.InLtrProH, 6);
            // the Kv chart: the target Kv inside the band of the valve authority limits
            Assert.Equal(EinstellbaresVentilCurveType.KvWertCurve, kurven[1].MainCurveType);
            // The target Kv shown in the chart is the valve's own KvSollWert in m³/h, compared to
            // six decimal places.
            Assert.Equal(ventil.KvSollWert.Value.InM3ProH, kurven[1].KvSoll.Value.InM3ProH, 6);
            Assert.NotNull(kurven[1].AutoritätsBand);
        }

        [Fact]
        public void ImBericht_BleibtNurDieDruckverlustKennlinie()
        {
            var (ventil, teilstrecke, abhängigkeiten) = AbgeglichenesVentil();

            var parameter = new HeizungsKennlinienParameterFactory(abhängigkeiten)
                .TryCreateParameter(ventil.Produkt, ventil, null, teilstrecke, BetriebsFall.Auslegung, true, abhängigkeiten);

            // Assert.Single fails if the report result still carries the Kv chart next to the
            // pressure-loss chart.
            Assert.Equal(EinstellbaresVentilCurveType.DruckverlustCurve, Assert.Single(parameter.CurveParameters).MainCurveType);
        }
    }
}
