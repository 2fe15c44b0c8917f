using System.Linq;
using Microsoft.Practices.Unity;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater model detection (209's AbwasserModellErmittlungsService) resolved from a container
    /// the way the wastewater kernel (238) registers it, on a small drainage system: WC, washbasin and
    /// shower on a collecting connection pipe to the stack, down to the collecting pipe and the sewer.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterModelDetectionTests
    {
        private static PipeSegment Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, z1), new PointWithMedium(x2, y2, z2));
            return rohr;
        }

        private static AbwasserModellErmittlungsService Service(IMessageCollection meldungen)
        {
            var container = new UnityContainer();
            container.RegisterInstance(new ProgressManager());
            container.RegisterInstance(new TalrovelEventAggregator());
            container.RegisterInstance(meldungen);
            // Product data without product sequences: no part of this system has a fixed product.
            var produktdaten = MockRepository.GenerateStub<IProductData>();
            produktdaten.Stub(p => p.ProduktfolgeProvider).Return(MockRepository.GenerateStub<IProduktfolgeProvider>());
            container.RegisterInstance(produktdaten);
            container.RegisterInstance(MockRepository.GenerateStub<ISuperTubeRohrfolgenErkennung>());
            container.RegisterInstance<ITeilstreckenFactory<AbwasserTeilstrecke>>(new TeilstreckenFactory<AbwasserTeilstrecke>(AbwasserTeilstrecke.CreateAbwasserTeilstrecke));
            container.RegisterType<ITeilstreckenVerkettungsValidierer, DefaultTeilstreckenVerkettungsValidierer>();
            container.RegisterInstance<INetzwerkNavigationsParameter>(new AbwasserNetzwerkNavigationsParameter(new AbwasserAnschlussErmittlungsFilter(), new AbwasserNavigator(), new LüftungsAnschlussErmittlungsFilter(), new LüftungsNavigator()));
            return container.Resolve<AbwasserModellErmittlungsService>();
        }

        /// <summary>WC, washbasin and shower on a collecting connection pipe into the stack, down to the collecting pipe and the sewer.</summary>
        private static TestNetzwerk Netz(out PipeSegment sammel, out PipeSegment fall, out PipeSegment anschluss)
        {
            var netz = new TestNetzwerk();
            netz.AddObject(new AnbindungsKanal(), new PointWithMedium(0, 0, 0));
            sammel = Rohr(netz, Medium.Abwasser, 0, 0, 0, 6, 0, 0);
            fall = Rohr(netz, Medium.Abwasser, 6, 0, 0, 6, 0, 3);
            anschluss = Rohr(netz, Medium.Abwasser, 6, 0, 3, 7, 0, 3);
            Rohr(netz, Medium.Abwasser, 7, 0, 3, 8, 0, 3);
            Rohr(netz, Medium.Abwasser, 8, 0, 3, 9, 0, 3);
            Rohr(netz, Medium.Abwasser, 7, 0, 3, 7, 1, 3);
            Rohr(netz, Medium.Abwasser, 8, 0, 3, 8, 1, 3);
            foreach (var punkt in new[] { new PointWithMedium(9, 0, 3), new PointWithMedium(7, 1, 3), new PointWithMedium(8, 1, 3) })
                netz.AddObject(new EntwässerungsObjekt(), punkt);
            return netz;
        }

        private static AbwasserTeilstreckenModell Erkenne(TestNetzwerk netz, MessageCollection meldungen)
        {
            return (AbwasserTeilstreckenModell)Service(meldungen).BerechneTeilstreckenModell(netz,
                new AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]));
        }

        [Fact]
        public void Kleines_Entwaesserungssystem_wird_zu_Fliesswegen_einem_Abwassersystem_und_Teilstreckentypen()
        {
            var meldungen = new MessageCollection();
            var modell = Erkenne(Netz(out var sammel, out var fall, out var anschluss), meldungen);

            // One flow path from each of the three fixtures to the sewer, all in one drainage system.
            Assert.Equal(3, modell.MedienÜbergreifendeFließwege.Length);
            Assert.Single(modell.Abwassersysteme);
            Assert.Empty(meldungen);
            // The pipe turning from vertical to horizontal at the foot of the stack is split into stack and collecting pipe.
            AbwasserTeilstrecke Strecke(PipeSegment rohr) => modell.FließwegTeilstrecken.Single(ts => ts.Einbauteile.Contains(rohr));
            Assert.NotSame(Strecke(fall), Strecke(sammel));
            Assert.NotSame(Strecke(fall), Strecke(anschluss));
            Assert.Equal(TeilstreckenTyp.Abwasser.Fallleitung, Strecke(fall).Merkmale.TeilstreckenTyp);
            Assert.Equal(TeilstreckenTyp.Abwasser.Sammelleitung, Strecke(sammel).Merkmale.TeilstreckenTyp);
        }
    }
}
