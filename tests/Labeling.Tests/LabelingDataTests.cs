using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// Label templates and parameter mappings as the labeling data (290) keeps them on disk.
    /// </summary>
    public class LabelingDataTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "labeling-data-" + Guid.NewGuid().ToString("N"));

        public LabelingDataTests()
        {
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        private string Folder(string name)
        {
            var folder = Path.Combine(_directory, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void WriteTemplate(string folder, string name, params string[] idMerkmaleFormat)
        {
            var settings = string.Concat(Enumerable.Range(0, idMerkmaleFormat.Length / 3).Select(i =>
                "<BeschriftungsSettings><ObjectTypeId>" + idMerkmaleFormat[3 * i] + "</ObjectTypeId><Merkmale>" +
                idMerkmaleFormat[3 * i + 1] + "</Merkmale><MerkmalFormat>" + idMerkmaleFormat[3 * i + 2] +
                "</MerkmalFormat></BeschriftungsSettings>"));
            File.WriteAllText(Path.Combine(folder, name + ".beschriftungsvorlage"),
                "<?xml version=\"1.0\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\">" + settings +
                "</BeschriftungsVorlageDataSet>");
        }

        [Fact]
        public void EditedTemplatesAreSavedAndLoadedAgainWithIdsIgnoringCase()
        {
            var source = Folder("source");
            WriteTemplate(source, "Standard", "Trinkwasser.Teilstrecken.PWC.Fallleitung", "Nennweite", "DN{0}",
                "TRINKWASSER.Teilstrecken.PWC.Fallleitung", "Länge", "{0}");
            var configuration = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(source);
            var template = configuration.SelectedTemplate;

            // The first of two settings whose ids differ only in case wins.
            Assert.Equal("Nennweite", template.GetLabelingSetting("trinkwasser.teilstrecken.pwc.fallleitung").Merkmale);
            // As the label editor does, the stored setting carries its type id.
            template.StoreLabelingSetting("Trinkwasser.Teilstrecken.PWC.FALLLEITUNG", new LabelingSetting
            {
                Id = "Trinkwasser.Teilstrecken.PWC.FALLLEITUNG", Merkmale = "Nennweite;Länge", MerkmalFormat = "DN{0};{1} m",
            });
            template.StoreLabelingSetting("Heizung.Armaturen.Filter",
                new LabelingSetting { Id = "Heizung.Armaturen.Filter", Merkmale = "Kurztext1", MerkmalFormat = "{0}" });
            template.DisplayName = " Geändert ";

            var target = Folder("target");
            WriteTemplate(target, "Alt");
            TemplateDataPersistence.SaveTemplateDataToDirectory(target, configuration);

            var reloaded = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(target);
            var saved = Assert.Single(reloaded.Templates);
            Assert.Equal("Geändert", saved.DisplayName);
            Assert.Equal(2, saved.GetLabelingSettings().Count());
            Assert.Equal("DN{0};{1} m", saved.GetLabelingSetting("Trinkwasser.Teilstrecken.PWC.Fallleitung").MerkmalFormat);
            Assert.Equal("Kurztext1", saved.GetLabelingSetting("Heizung.Armaturen.Filter").Merkmale);
            Assert.Null(saved.GetLabelingSetting("Heizung.Armaturen.Pumpe"));
        }

        [Fact]
        public void TemplateNamesThatCannotBeFileNamesAndUnreadableFilesAreRefused()
        {
            var folder = Folder("names");
            WriteTemplate(folder, "Standard", "A.B", "Nennweite", "{0}");
            var template = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(folder).SelectedTemplate;

            Assert.Throws<Exception>(() => template.DisplayName = "A/B");
            Assert.Equal("Standard", template.DisplayName);

            File.WriteAllText(Path.Combine(folder, "Kaputt.beschriftungsvorlage"), "<kein xml");
            var error = Assert.Throws<Exception>(() => LabelingPersistence.LoadTemplatesFromDirectory<LabelingSetting>(folder));
            Assert.Contains("Kaputt.beschriftungsvorlage", error.Message);
        }

        [Fact]
        public void SavedTemplatesStayWhenATemplateCannotBeWritten()
        {
            var folder = Folder("unwritable");
            WriteTemplate(folder, "Standard", "A.B", "Nennweite", "{0}");
            var configuration = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(folder);
            var copy = configuration.SelectedTemplate.Clone();
            copy.DisplayName = "Gesperrt";
            configuration.Templates.Insert(0, copy);
            // A folder of the file's name stands for a file that cannot be written.
            Directory.CreateDirectory(Path.Combine(folder, "Gesperrt.beschriftungsvorlage"));

            Assert.ThrowsAny<Exception>(() => TemplateDataPersistence.SaveTemplateDataToDirectory(folder, configuration));

            var kept = Assert.Single(LabelingPersistence.LoadTemplatesFromDirectory<LabelingSetting>(folder));
            Assert.Equal("Standard", kept.DisplayName);
            Assert.Equal("Nennweite", kept.GetLabelingSetting("A.B").Merkmale);
        }

        [Fact]
        public void TemplatesComeFromTheDrawingThenTheUserThenTheInstallationFolder()
        {
            var drawing = Folder("drawing");
            var user = Folder("user");
            var installation = Folder("installation");
            WriteTemplate(installation, "Installiert");

            Assert.Equal("Installiert", TemplateDataPersistence
                .LoadTemplateDataFromDirectory<LabelingSetting>(drawing, user, installation).SelectedTemplate.DisplayName);
            // Without a user folder the installation folder is still asked.
            Assert.Equal("Installiert", TemplateDataPersistence
                .LoadTemplateDataFromDirectory<LabelingSetting>(drawing, null, installation).SelectedTemplate.DisplayName);

            WriteTemplate(user, "Benutzer");
            Assert.Equal("Benutzer", TemplateDataPersistence
                .LoadTemplateDataFromDirectory<LabelingSetting>(drawing, user, installation).SelectedTemplate.DisplayName);
            WriteTemplate(drawing, "Zeichnung");
            Assert.Equal("Zeichnung", TemplateDataPersistence
                .LoadTemplateDataFromDirectory<LabelingSetting>(drawing, user, installation).SelectedTemplate.DisplayName);
        }

        [Fact]
        public void AssignedConfigurationHoldsCopiesAndKeepsTheSelectionByName()
        {
            var folder = Folder("assign");
            WriteTemplate(folder, "Eins", "A.B", "Nennweite", "{0}");
            WriteTemplate(folder, "Zwei", "A.B", "Länge", "{0}");
            var source = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(folder);
            source.SelectedTemplate = source.Templates.Single(t => t.DisplayName == "Zwei");
            var target = new LabelingTemplatesConfiguration();

            target.Assign(source);
            target.SelectedTemplate.StoreLabelingSetting("A.B", new LabelingSetting { Id = "A.B", Merkmale = "Medium", MerkmalFormat = "{0}" });

            Assert.Equal("Zwei", target.SelectedTemplate.DisplayName);
            Assert.NotSame(source.SelectedTemplate, target.SelectedTemplate);
            Assert.Equal("Länge", source.SelectedTemplate.GetLabelingSetting("A.B").Merkmale);
        }

        [Fact]
        public void ParameterMappingsAreSavedAndLoadedAgainAndBrokenFilesNamed()
        {
            var folder = Folder("mappings");
            using (var writer = new StreamWriter(Path.Combine(folder, "Revit" + ParameterMappingPersistence.ParameterMappingFileExtension)))
            {
                new XmlSerializer(typeof(ParameterMapping)).Serialize(writer, new ParameterMapping
                {
                    Version = "1.00",
                    ParameterMappingItems = new List<ParameterMappingSetting>
                    {
                        new ParameterMappingSetting
                        {
                            Id = "m1", BeschriftungBauteilKlasseTypeName = "Heizung.Armaturen.Filter",
                            BeschriftungBauteilMerkmalTypeName = "Nennweite", RevitParameter = "DN",
                        },
                    },
                });
            }

            var configuration = ParameterMappingDataPersistence.LoadParameterMappingDataFromDirectory<ParameterMappingSetting>(folder);
            var mapping = configuration.SelectedTemplate;
            Assert.Equal("Revit", mapping.DisplayName);
            mapping.StoreParameterMappingSetting("m2", new ParameterMappingSetting { Id = "m2", RevitParameter = "Länge" });
            var copy = mapping.Clone();
            copy.DisplayName = "Kopie";
            ParameterMappingPersistence.SaveParameterMappingsToDirectory(folder, new List<IParameterMapping> { copy });

            var reloaded = Assert.Single(ParameterMappingPersistence.LoadParameterMappingsFromDirectory<ParameterMappingSetting>(folder));
            Assert.Equal("Kopie", reloaded.DisplayName);
            Assert.Equal("DN", reloaded.GetParameterMappingSetting("m1").RevitParameter);
            Assert.Equal("Nennweite", reloaded.GetParameterMappingSetting("m1").BeschriftungBauteilMerkmalTypeName);
            Assert.Equal("Länge", reloaded.GetParameterMappingSetting("m2").RevitParameter);

            File.WriteAllText(Path.Combine(folder, "Kaputt" + ParameterMappingPersistence.ParameterMappingFileExtension), "nichts");
            var error = Assert.Throws<Exception>(() => ParameterMappingPersistence.LoadParameterMappingsFromDirectory<ParameterMappingSetting>(folder));
            Assert.Contains("Kaputt.paramMapping", error.Message);
        }

        [Fact]
        public void FeatureDescriptionsLoseTheirLengthNoteUnlessItIsADebugFeature()
        {
            Assert.Equal("Länge", new LabelingVariable("Länge", "Länge (gezeichnet)", null).Description);
            Assert.Equal("Zähler (Dbg)", new LabelingVariable("Zaehler", "Zähler (Dbg)", null).Description);
            Assert.Equal("0", new LabelingVariable("Zaehler", "Zähler", null).FormatString);
        }
    }
}
