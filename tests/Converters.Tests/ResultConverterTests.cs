/*
 * Tests separate parts of the result conversion: ResultConverter.Convert for a run that produced
 * only messages, the waste-water section factory for vacuum sections, and the potable-water
 * component extractor for appliances. Each test builds its input by hand, passes Moq mocks or null
 * in place of the other collaborators, and checks the API-level objects that come out.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Xunit;
using ApiLevel = Talrovel.Api.Hydraulic.Common.MessageLevel;
using Message = Talrovel.Messages.Services.Message;

namespace Converters.Tests
{
    public class ResultConverterTests
    {
        [Fact]
        public void MessagesOnlyResultIsSortedWithLevelsAndHandles()
        {
            // The two messages carry different levels; FinalCheckError is expected to appear at
            // the API as Error, and Warning as Warning.
            var kreuzung = new Message("Kreuzungspunkt wird nicht unterstützt", "MSG_Kreuzung", MessageLevel.FinalCheckError);
            // The second message wraps an InvalidDrawingObjectException carrying two CAD handles;
            // its text and handles come from the exception, as the later checks show.
            var bauteil = new Message(new InvalidDrawingObjectException(Talrovel.Messages.Contracts.DitaText.Create_Deprecated("Bauteil ohne Anschluss", "MSG_Anschluss"), new[] { "2A", "2B" }),
                "MSG_Anschluss", MessageLevel.Warning);

            // With only messages given, the result has no sections or components, and UserData is
            // the empty string.
            var result = Talrovel.Core.Hydraulic.ResultConverter.ResultConverter.Convert(new IMessage[] { kreuzung, bauteil });

            Assert.Empty(result.Sections);
            Assert.Empty(result.Components);
            Assert.Equal("", result.UserData);
            // One group for all: the messages are ordered by their text.
            Assert.Equal(new[] { "Bauteil ohne Anschluss", "Kreuzungspunkt wird nicht unterstützt" }, result.Messages.Select(m => (string)m.MessageText));
            // Sorting by text puts the warning first, so the levels follow the sorted order, not
            // the input order.
            Assert.Equal(new[] { ApiLevel.Warning, ApiLevel.Error }, result.Messages.Select(m => m.MessageLevel).ToArray());
            Assert.Equal(new[] { "2A", "2B" }, result.Messages[0].CadHandles.Select(h => (string)h));
            // The plain message yields an empty handle array, not null, since Assert.Empty would
            // throw on null.
            Assert.Empty(result.Messages[1].CadHandles);
            Assert.Equal("MSG_Anschluss", (string)result.Messages[0].MessageTypeId);
            // The result is handed on as XML (CalHydra's messages export).
            Assert.Contains("Kreuzungspunkt wird nicht unterstützt", new CalculationResultSerializer().Serialize(result).OuterXml);
        }

        [Fact]
        public void AVacuumSectionReportsItsDrawnBendsPerAngle()
        {
            // An empty section with medium Vakuum and null for every other argument; this medium
            // is the case in which GetSection is expected to return a VacuumDrainageSection.
            var teilstrecke = AbwasserTeilstrecke.CreateAbwasserTeilstrecke(new Einbauteil[0], Medium.Vakuum, null, null, null, null, null);
            // Each angle gets a different count, so a mix-up between the three angles would show
            // in the final check.
            teilstrecke.Merkmale.GezeichneteAnzahlWinkel15Grad = 1;
            teilstrecke.Merkmale.GezeichneteAnzahlWinkel30Grad = 2;
            teilstrecke.Merkmale.GezeichneteAnzahlWinkel70Grad = 3;

            // The factory is built with null for all five dependencies.
            var section = Assert.IsType<VacuumDrainageSection>(new WasteWaterSectionAndFlowpathFactory(null, null, null, null, null).GetSection(teilstrecke));

            Assert.Equal(new[] { 1, 2, 3 }, new[] { section.Winkel15, section.Winkel30, section.Winkel70 });
        }

        [Fact]
        public void AnApplianceWithoutAFixedMaximumPressureLossReportsTheMaximumOfItsType()
        {
            // the options allow 300 hPa for a general appliance and 150 hPa for a filter; a water softener keeps its 500 hPa
            var d = TrinkwasserOptionenDefaults.Defaults;
            // A copy of the defaults in which only the appliance pressure-loss list is replaced;
            // the maximum velocities are kept from the defaults.
            var optionen = new TrinkwasserOptionen(d.Nutzungsarten, d.Nutzungseinheiten,
                new ApparateDimensionierungsOptionen(new[] { new ApparateDruckverlustOptionen(ApparateTyp.Sonstige, DruckVerlust.FromHPa(300)), new ApparateDruckverlustOptionen(ApparateTyp.Filter, DruckVerlust.FromHPa(150)) },
                    d.ApparateDimensionierungsOptionen.MaximaleGeschwindigkeiten),
                d.BauteilEigenschaftenOptionen, d.TrinkwasserDimensionierungsOptionen, d.TrinkwasserValidierungsOptionen, d.VolumenstromBerechnungsOptionen,
                d.StagnationBeiTerminierungsbauteilenValidierungsOptionen, d.TeilstreckenTypSpezifischeOptionen, d.MindestdruckOptionen, d.NennweitenBerechnungsOptionen,
                d.TrinkwasserMaterialOptionen, d.SymbolToPrefixMappings, d.HerstellerId, d.OptionenSindKonfiguriert, d.ExpertenOptionenAktiv, d.SymbolToProduktfolgeMappings,
                d.AusgeblendeteRohre, d.VerlegeArten, d.HydrantenOptionen, d.SimulationOptions, d.IsSectionSplitSupported);
            // The extractor gets mocks or null for everything except the options, which supply the
            // values checked here.
            var extractor = new PotableWaterComponentPropertiesExtractor(new Mock<ITrinkwasserAuslegungsErgebnis>().Object, new Mock<IProductData> { DefaultValue = DefaultValue.Mock }.Object, null,
                new Mock<IMaterialRepository>().Object, null, optionen, new Mock<IReadOnlyAktiveProduktfolgenRepository>().Object, null, null, null);

            // Converts an appliance with an empty pipe-segment map and reads the maximum pressure
            // loss from the resulting API appliance.
            double Maximum(Apparat apparat) => Assert.IsType<Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Apparat>(
                extractor.GetComponent(apparat, new Dictionary<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment, IRohr>())).MaximalerDruckverlust;

            // A plain Apparat gets the Sonstige value of 300 hPa, and a Filter gets its own 150
            // hPa.
            Assert.Equal(new[] { 300.0, 150.0 }, new[] { Maximum(new Apparat()), Maximum(new Filter()) });
        }
    }
}
