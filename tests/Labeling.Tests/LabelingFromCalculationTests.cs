using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// The label data of a drawing (290) filled from a calculation result (289).
    /// </summary>
    public class LabelingFromCalculationTests : IDisposable
    {
        private const string PipeType = "Trinkwasser.Teilstrecken.PWC.Verteilungsleitung";
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "labeling-" + Guid.NewGuid().ToString("N"));

        public LabelingFromCalculationTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _culture;
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void TemplateAndCalculationResultGiveTheLabelsOfPipesAndComponents()
        {
            File.WriteAllText(Path.Combine(_directory, "Standard.beschriftungsvorlage"),
                "<?xml version=\"1.0\" standalone=\"yes\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\">" +
                "<BeschriftungsSettings><ObjectTypeId>" + PipeType + "</ObjectTypeId><Merkmale>Nennweite;Gesamtlänge;Länge</Merkmale>" +
                "<MerkmalFormat>DN{0} L={1} m;{2} m</MerkmalFormat></BeschriftungsSettings>" +
                "<BeschriftungsSettings><ObjectTypeId>Heizung.Armaturen.Filter</ObjectTypeId><Merkmale>Kurztext1;Nennweite</Merkmale>" +
                "<MerkmalFormat>{0} DN{1}</MerkmalFormat></BeschriftungsSettings></BeschriftungsVorlageDataSet>");
            var configuration = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(_directory);
            var provider = new CalculationResultDataProvider(CalculationResults.Riser(), LabelingIds.SectionIds.ToArray());
            var engine = new LabelingEngine(provider, configuration.SelectedTemplate);

            Assert.True(provider.CanLabelDrawing);
            Assert.Equal("Standard", configuration.SelectedTemplate.DisplayName);
            Assert.Equal(PipeType, provider.TryGetBeschriftungsObjektTypName("A1"));
            // Section values come first, the pipe's own length from the pipe.
            Assert.Equal(new[] { "DN25 L=3.50 m", "2.00 m" }, engine.GetLabelingText("A1", false));
            Assert.Equal(new[] { "Schmutzfilter DN20" }, engine.GetLabelingText("F1", false));
        }

        [Fact]
        public void OnlyDiameterChangesAndTheWorstFlowpathAreLabelledWhenAsked()
        {
            var sprünge = new CalculationResultDataProvider(CalculationResults.Riser(), new string[0],
                new HydraulicLabelingParams { NurDimensionsSprünge = true });
            Assert.Equal("25", sprünge.GetBeschriftungsText("A1", "Nennweite", "{0}", false));
            Assert.Null(sprünge.GetBeschriftungsText("B1", "Nennweite", "{0}", false));
            Assert.Equal("25", sprünge.GetBeschriftungsText("B1", "Nennweite", "{0}", true));
            Assert.Equal("20", sprünge.GetBeschriftungsText("C1", "Nennweite", "{0}", false));
            Assert.Equal("15", sprünge.GetBeschriftungsText("D1", "Nennweite", "{0}", false));

            var fließweg = new CalculationResultDataProvider(CalculationResults.Riser(), new string[0],
                new HydraulicLabelingParams { NurUngünstigsterFließweg = true });
            Assert.Equal("20", fließweg.GetBeschriftungsText("C1", "Nennweite", "{0}", false));
            Assert.Null(fließweg.GetBeschriftungsText("D1", "Nennweite", "{0}", false));
            Assert.Equal("15", fließweg.GetBeschriftungsText("D1", "Nennweite", "{0}", true));
            // Components are labelled whatever the restriction; unknown handles not at all.
            Assert.Equal("Schmutzfilter", fließweg.GetBeschriftungsText("F1", "Kurztext1", "{0}", false));
            Assert.Null(fließweg.GetBeschriftungsText("X9", "Kurztext1", "{0}", false));
        }

        [Fact]
        public void ValuesAreWrittenByTheirTypeAndMissingOnesAreMarked()
        {
            var provider = new CalculationResultDataProvider(CalculationResults.Riser(), new string[0]);
            provider.AddDynamicPropert(new CalculationResultDataProvider.DynamicBeschriftungsProperty("Raumnummer", typeof(string),
                c => "R" + ((PipeSegment)c).BauteilId, c => c is PipeSegment));
            var section = CalculationResults.Riser().Sections.First();
            var pipe = CalculationResults.Pipe("A1", 2.0, 25);

            var text = provider.GetBeschriftungsText(new object[] { section, pipe }, "{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                new[] { "Medium", "Gespült", "Druckstufe", "Fließgeschwindigkeit", "Teilstreckennummer", "Raumnummer", "Farbe" },
                out var unknown);

            Assert.Equal("PWC|ja|---|1.25|1|RBA1|???", text);
            Assert.Equal(new[] { "Farbe" }, unknown);

            // A dynamic property the component does not support counts as unknown.
            provider.GetBeschriftungsText(new object[] { CalculationResults.Filter("F1") }, "{0}", new[] { "Raumnummer" }, out unknown);
            Assert.Equal(new[] { "Raumnummer" }, unknown);
        }

        [Fact]
        public void OnlyThePipeAtHalfTheSectionLengthIsLabelledAutomatically()
        {
            var provider = new CalculationResultDataProvider(CalculationResults.Riser(), new string[0]);

            Assert.True(provider.HatAutoBeschriftung("A1"));
            Assert.False(provider.HatAutoBeschriftung("A2"));
            Assert.True(provider.HatAutoBeschriftung("F1"));
            Assert.False(provider.HatAutoBeschriftung("X9"));
            Assert.Equal("Heizung.Armaturen.Filter", provider.TryGetBeschriftungsObjektTypName("F1"));
            Assert.Null(provider.TryGetBeschriftungsObjektTypName("X9"));
        }

        [Fact]
        public void SectionSettingsCanBeStoredForTypeMediumTypeOrTrade()
        {
            var types = new[]
            {
                PipeType, "Trinkwasser.Teilstrecken.PWC.Stockwerksleitung", "Trinkwasser.Teilstrecken.PWH.Verteilungsleitung",
                "Heizung.Teilstrecken.VL.Verteilungsleitung", "Heizung.Armaturen.Filter",
            };
            var provider = new CalculationResultDataProvider(CalculationResults.Riser(), types);

            var options = provider.GetBeschriftungsTypSpeicherOptionen(PipeType).Select(o => o.BetroffeneBeschriftungsTypen).ToArray();

            Assert.Equal(4, options.Length);
            Assert.Equal(new[] { PipeType }, options[0]);
            Assert.Equal(new[] { PipeType, "Trinkwasser.Teilstrecken.PWC.Stockwerksleitung" }, options[1]);
            Assert.Equal(new[] { PipeType, "Trinkwasser.Teilstrecken.PWH.Verteilungsleitung" }, options[2]);
            Assert.Equal(types.Take(3), options[3]);
            Assert.Empty(provider.GetBeschriftungsTypSpeicherOptionen("Heizung.Armaturen.Filter"));
        }

        [Fact]
        public void AvailableFeaturesOfAPipeJoinSectionAndPipeAndOfSeveralTypesOnlyTheCommonOnes()
        {
            var provider = new CalculationResultDataProvider(CalculationResults.Riser(), new string[0]);

            var pipeFeatures = provider.GetAvailableBeschriftungsMerkmale("A1").ToDictionary(v => v.PropertyName);
            Assert.Equal("DN{0}", pipeFeatures["Nennweite"].FormatString);
            Assert.Equal("{0} m", pipeFeatures["Länge"].FormatString);
            // Discharge times take their value at {0}, which the label editor numbers.
            Assert.Equal(new[] { "{0}s", "PWC: {0}s" },
                new[] { (typeof(PotableWaterTerminatedFlowpath), "AusstoßzeitInSek"), (typeof(Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher.Einzelverbraucher), "AusstoßzeitPwcInSek") }
                    .Select(t => CalculationResultDataProvider.GetLabelingVariablesFromTypes(new[] { t.Item1 }).Single(v => v.PropertyName == t.Item2).FormatString));
            Assert.Contains("Spitzenvolumenstrom", pipeFeatures.Keys);
            Assert.DoesNotContain("BauteilHandle", pipeFeatures.Keys);
            Assert.Empty(provider.GetAvailableBeschriftungsMerkmale("X9"));

            var common = CalculationResultDataProvider.GetLabelingVariablesFromTypes(new[] { typeof(PipeSegment), typeof(Filter) })
                .Select(v => v.PropertyName).ToArray();
            Assert.Contains("Nennweite", common);
            Assert.Contains("Raumnummer", common);
            Assert.DoesNotContain("Länge", common);
            Assert.Contains("Länge", CalculationResultDataProvider.GetLabelingVariablesFromTypes(new[] { typeof(PipeSegment) })
                .Select(v => v.PropertyName));
        }
    }
}
