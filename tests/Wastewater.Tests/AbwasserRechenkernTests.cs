/*
 * Runs only the detection step of the wastewater kernel, on a network with a sewer connection and
 * three fixtures, with Rhino Mocks stubs for every dependency. It checks that the kernel finds
 * three cross-medium flow paths and one drainage system, and that it publishes no message at error
 * level or above. Every pipe here carries Medium.Abwasser.
 */
using System.Collections.Generic;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater kernel (238) on a small drainage system: WC, washbasin and shower on a
    /// collecting connection pipe into the stack, down to the collecting pipe and the sewer.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class AbwasserRechenkernTests
    {
        /// <summary>
        /// Adds one Abwasser pipe segment drawn from the first point to the second.
        /// </summary>
        private static void Rohr(TestNetzwerk netz, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            netz.AddObject(new PipeSegment { Medium = Medium.Abwasser }, new PointWithMedium(x1, y1, z1), new PointWithMedium(x2, y2, z2));
        }

        [Fact]
        public void Der_Rechenkern_erkennt_das_Entwaesserungssystem()
        {
            // Unset members of the stubs return defaults. Only the product family provider and the
            // list of drainage areas are given values, and the area list is an empty array, so the
            // kernel sees no areas.
            var produktdaten = MockRepository.GenerateStub<IProductData>();
            produktdaten.Stub(p => p.ProduktfolgeProvider).Return(MockRepository.GenerateStub<IProduktfolgeProvider>());
            var flächen = MockRepository.GenerateStub<IReadOnlyEntwässserungsflächenCollection>();
            flächen.Stub(f => f.Entwässerungsflächen).Return(new Entwässerungsfläche[0]);
            var kern = new AbwasserRechenkern(MockRepository.GenerateStub<IComponentRepository>(), produktdaten, MockRepository.GenerateStub<IProductServices>(),
                MockRepository.GenerateStub<IMaximaleGeodätischeHöheErmittlungsService>(), flächen, MockRepository.GenerateStub<ISuperTubeRohrfolgenErkennung>());
            var veröffentlicht = new List<IMessage>();
            kern.PublishMessage += (s, e) => veröffentlicht.AddRange(e.Messages);

            // Geometry: 6 m level to the stack at x = 6, and 3 m up the stack. At z = 3 a level
            // collecting connection pipe runs from x = 6 to x = 9 in three 1 m pieces, with 1 m
            // branches along y at x = 7 and x = 8.
            var netz = new TestNetzwerk();
            // the sewer connection carries the medium of the pipe drawn to it, as the drawing's converter sets it
            var kanal = new AnbindungsKanal();
            kanal.Anschlüsse[0].Medium = Medium.Abwasser;
            netz.AddObject(kanal, new PointWithMedium(0, 0, 0));
            Rohr(netz, 0, 0, 0, 6, 0, 0);
            Rohr(netz, 6, 0, 0, 6, 0, 3);
            Rohr(netz, 6, 0, 3, 7, 0, 3);
            Rohr(netz, 7, 0, 3, 8, 0, 3);
            Rohr(netz, 8, 0, 3, 9, 0, 3);
            Rohr(netz, 7, 0, 3, 7, 1, 3);
            Rohr(netz, 8, 0, 3, 8, 1, 3);
            // The fixtures keep their default characteristics: no connection value and no medium
            // are set on them.
            foreach (var punkt in new[] { new PointWithMedium(9, 0, 3), new PointWithMedium(7, 1, 3), new PointWithMedium(8, 1, 3) })
                netz.AddObject(new EntwässerungsObjekt(), punkt);

            var modell = (AbwasserTeilstreckenModell)kern.BerechneTeilstreckenModell(netz,
                new AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);

            // Three paths, as many as there are fixtures; this network has no vent.
            Assert.Equal(3, modell.MedienÜbergreifendeFließwege.Length);
            Assert.Single(modell.Abwassersysteme);
            Assert.DoesNotContain(veröffentlicht, m => m.Level >= MessageLevel.Error);
        }
    }
}
