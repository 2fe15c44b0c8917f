/*
 * Tests the application and project data helpers. The tests cover how the assortment is chosen,
 * how a derivative id splits and compares, and how placeholder text is filled from a cover sheet
 * or a sample project. They also check which rows the cover-sheet report lists and how the
 * material configuration info read from XML names each trade's default derivative.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Core.Printing.Reporting;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;
using ModelDeckblatt = Talrovel.Common.ProjectData.Model.ProjektDeckblatt;

namespace Engine.Tests
{
    public class ProjectAndApplicationDataTests
    {
        [Fact]
        public void Assortment_CommandLineWins_ElseTheInstalledDerivative_ElseDefault()
        {
            var installation = new InstallationInfo { Installation = { Derivat = "CH-N" } };

            // The command-line value 'at' wins over the installed derivative CH-N and comes back
            // upper-cased; without a command-line value the derivative's assortment part CH is
            // used, and with neither the default applies.
            ApplicationAssortment.Init(installation, "at");
            Assert.Equal(new AssortmentId("AT"), ApplicationAssortment.Instance.AssortmentId);

            ApplicationAssortment.Init(installation, null);
            Assert.Equal(new AssortmentId("CH"), ApplicationAssortment.Instance.AssortmentId);

            ApplicationAssortment.Init(new InstallationInfo(), "");
            Assert.Equal(AssortmentId.Default, ApplicationAssortment.Instance.AssortmentId);
        }

        [Fact]
        public void Derivat_SplitsAssortmentAndSpecification_AndComparesById()
        {
            // DE-K splits at the hyphen into assortment DE and specification K; TryGet ignores
            // case, returns the shared instance and gives null for an unknown id.
            var derivat = new Derivat("DE-K");

            Assert.Equal("DE", derivat.Sortiment);
            Assert.Equal("K", derivat.InstallationSpezification);
            Assert.True(derivat == Derivat.DE_K);
            Assert.Same(Derivat.CH_N, Derivat.TryGet("ch-n"));
            Assert.Null(Derivat.TryGet("XX-Y"));
            // A material configuration id is the derivative id with the option appended after a
            // hyphen.
            Assert.Equal("DE-K-telviro", new MaterialConfiguration(derivat, "telviro").Id);
        }

        [Fact]
        public void PlaceholderText_IsSubstitutedFromTheProjectsCoverSheet()
        {
            var deckblatt = new ModelDeckblatt { ProjektNummer = "P-17", ProjektBezeichnung = "Schule Nord" };
            deckblatt.Bauherr.Name = "Stadt Kiel";
            // The document path plan.dwg.bak is expected to give Dokument.Name 'plan', and the
            // project folder is the directory of the project file.
            var provider = new VariableEnvironmentProvider(() => deckblatt, "3.1", @"/projekte/schule/plan.dwg.bak", "/projekte/schule/schule.tpj");

            var viewModel = new PlaceholderEditControlViewModel
            {
                Environment = provider.CurrentEnvironment,
                Text = "$(Projekt.Allgemein.Nummer) $(Projekt.Allgemein.Name), $(Projekt.Bauherr.Name), $(Dokument.Name)"
            };

            Assert.Equal("P-17 Schule Nord, Stadt Kiel, plan", viewModel.SubstitutedText);
            // Backslashes are turned into slashes before comparing, so the check holds with either
            // path separator.
            Assert.Equal("/projekte/schule", provider.CurrentEnvironment["Projekt.Verzeichnis"].Replace('\\', '/'));
        }

        [Fact]
        public void PlaceholderText_WithoutCoverSheet_UsesTheSampleProject()
        {
            var provider = new VariableEnvironmentProvider(() => null, "3.1", null, null);

            Assert.Equal("Max Mustermann", provider.CurrentEnvironment["Projekt.Bauherr.Name"]);
            Assert.False(provider.CurrentEnvironment.ContainsKey("Projekt.Verzeichnis"));
        }

        [Fact]
        public void CoverSheetReport_ListsOnlyFilledRows_AndNothingWhenPrintingIsOff()
        {
            var deckblatt = new ProjektDeckblatt { ProjektNummer = "P-17", ProjektBezeichnung = "Schule Nord" };
            deckblatt.Bauherr.Name = "Stadt Kiel";
            // The report reads the cover sheet through the delegate; Refresh rebuilds its rows
            // after the sheet has changed.
            var report = new DeckblattReportModelBase(() => deckblatt);

            var rows = report.ProjektAndLiegenschaftContainer.ToList();
            Assert.Contains(rows, r => r.Bezeichnung == "Projektnummer" && r.Wert == "P-17");
            Assert.DoesNotContain(rows, r => r.Bezeichnung == "Gemarkung");
            Assert.Contains(report.BauherrContainer, r => r.Wert == "Stadt Kiel");

            deckblatt.BauHerrDatenDrucken = false;
            report.Refresh();
            Assert.Empty(report.BauherrContainer);
        }

        [Fact]
        public void MaterialConfigurationInfo_NamesEachTradesDefaultDerivativeAndOptions()
        {
            // Each trade code maps to a derivative and option joined by an underscore: DEK_telviro
            // is expected to give DE-K with option telviro.
            const string xml = "<MaterialConfigurationInfo><Defaults><TW>DEN_talrovel</TW><HZ>DEX_talrovel</HZ><AW>DEK_telviro</AW><HH>CHN_talrovel</HH></Defaults>" +
                               "<Lines><Line><Label>Rohr</Label><Text>Mehrschichtverbund</Text></Line></Lines></MaterialConfigurationInfo>";
            var info = (MaterialConfigurationInfo)new System.Xml.Serialization.XmlSerializer(typeof(MaterialConfigurationInfo)).Deserialize(new StringReader(xml));

            Assert.Equal("Rohr: Mehrschichtverbund", info.ToString());
            Assert.Equal(Derivat.DE_K, info.GetDefaultDerivatAndOptionId("AW", out string optionId));
            Assert.Equal("telviro", optionId);
            Assert.Equal(Derivat.DE_X, info.GetDefaultDerivatAndOptionId("HZ", out _));
            // A trade code with no entry under Defaults throws.
            Assert.Throws<NotImplementedException>(() => info.GetDefaultDerivatAndOptionId("EL", out _));
        }
    }
}
