/*
 * Drives the wastewater options wizard end to end. The default wastewater options are converted
 * into one view-model tree, and the factory builds its panels from that tree with mocked product
 * data, picker and position lookup. The usage-types, material and free-surface pages are then put
 * together around those panels. The test visits every page as a user stepping through would, sets
 * pipe series and a backwater level, and executes OK. It then converts the same tree back into
 * calculation options to check that the choices arrived. The single optionen object is the state
 * they share: the factory, the material page and the final converter all work on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.Dpni.Ui.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Produktfolge = Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge;
using Xunit;
using AbwasserRegenwasserOptionen = Talrovel.Core.Hydraulic.UI.Abwasser.RegenwasserOptionenViewModel;

namespace DpniUi.Tests
{
    /// <summary>
    /// The wastewater options wizard's pages, built as 104's WasteWaterOptionsWizardDialog builds them on the panels of
    /// WasteWaterOptionsViewModelFactory, run through 161's wizard on the calculation's default options (209): what is
    /// chosen on the pages (pipe series, backwater level) reaches the calculation options once the wizard is finished.
    /// </summary>
    public class WasteWaterOptionsWizardTests
    {
        [Fact]
        public void Die_im_Assistenten_gewählten_Werte_stehen_nach_Fertigstellen_in_den_Berechnungsoptionen()
        {
            // optionen is the tree every page edits and the one converted back at the end;
            // vorgaben is built from its own Convert call of the same defaults instead of sharing
            // optionen.
            var optionen = AbwasserOptionenToOptionenViewModelConverter.Convert(AbwasserOptionenDefaults.Defaults);
            // a project with a rain intensity entered (without one the rainwater panel looks them up online)
            optionen.LoadObject<AbwasserRegenwasserOptionen>().RegenspendenInfos = new[] { new RegenspendenInfoViewModel(5, 5, 300) };
            var vorgaben = new DefaultHydraulicOptionen(AbwasserOptionenToOptionenViewModelConverter.Convert(AbwasserOptionenDefaults.Defaults));

            // two pipe series offered for every wastewater pipe symbol
            var pp = new Produktfolge { Id = "PP", Name = "PP-Rohr" };
            var sml = new Produktfolge { Id = "SML", Name = "SML-Rohr" };
            // DefaultValue.Mock makes unset members return mocks, so
            // ProduktfolgenGruppenRepository is itself a mock whose TryGetProduktfolgenGruppe the
            // chained Setup below can configure.
            var productData = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            // Any group id yields a group holding the same two series, so every pipe symbol can be
            // given either PP or SML.
            productData.Setup(p => p.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(It.IsAny<string>()))
                .Returns((string id) => new ProduktfolgenGruppe(id, new List<Produktfolge> { pp, sml }));
            var picker = new Mock<IGefiltertesPickerDataRepository>();
            // The picker offers no values for any key.
            picker.Setup(p => p.GetAvailableValues(It.IsAny<string>())).Returns(Array.Empty<IPickerRecord>());
            // The position lookup returns an already completed task with a fixed coordinate,
            // postcode and place.
            RegenspendenPositionsInfoGetter position = () => Task.FromResult(new RegenspendenPositionsInfo(new GeoCoordinate(52.5, 13.4), "10115", "Berlin"));

            // as WasteWaterOptionsWizardDialog.ShowDialog builds its pages
            var factory = new WasteWaterOptionsViewModelFactory();
            // Counts calls of the capturing-options change handler; after OK exactly one is
            // expected.
            var erfassungsÄnderungen = 0;
            var handler = new Mock<IOptionsChangedHandler>();
            handler.Setup(h => h.ErfassungsOptionenChangedHandler).Returns(e => erfassungsÄnderungen++);
            // CreateViewModels fills the factory's panel properties (pipe-series provider,
            // component properties, free-surface, simultaneity and rainwater panels) that the
            // pages below are built on.
            factory.CreateViewModels(optionen, productData.Object, null, picker.Object, position, handler.Object, null, vorgaben, null);
            // The material page works on the factory's pipe-series provider and
            // component-properties panel over optionen; its selections are checked at the end in
            // optionen's converted symbol mappings.
            var material = new MaterialkonfigurationViewModel(factory.AbwasserRohrfolgeProvider, picker.Object, optionen,
                factory.AbwasserBauteilEigenschaftenOptionenViewModel, optionen, null, productData.Object, null);
            var freispiegel = new FreispiegelPageViewModel(factory.FreispiegelOptionenPanelViewModel);
            // The usage-types page becomes the wizard's main page and carries the material and
            // free-surface pages, which the flattened list is expected to show right after it.
            var nutzungsarten = new NutzungsartenViewModel(material, freispiegel, new RegenwasserOptionenViewModel(),
                factory.GleichzeitigkeitsOptionenEditorPanelViewModel, factory.RegenwasserOptionenEditorPanelViewModel);

            // as OptionsWizardDialog.Execute starts the wizard; then the user goes through the pages
            nutzungsarten.LoadModel();
            var wizard = new WizardBase { MainPage = nutzungsarten };
            // Only the first three pages are checked by position; any further pages are still
            // visited by the loop and must be valid too.
            Assert.Equal(new WizardPageViewModel[] { nutzungsarten, material, freispiegel }, wizard.FlatWizardPageViewModelList.Take(3));
            foreach (var page in wizard.FlatWizardPageViewModelList.ToArray())
            {
                // Each page is made active in turn before its values are set and its IsValid is
                // checked.
                wizard.ActivePage = page;
                if (page == material)
                {
                    // Connection pipes and collecting/ground pipes get PP and downpipes get SML;
                    // the closing assertions check this per pipe type and medium.
                    material.SelectedRohrfolgeAnschlussLeitung = pp;
                    material.SelectedRohrfolgeFallLeitung = sml;
                    material.SelectedRohrfolgeSammelGrundLeitung = pp;
                }
                else if (page == freispiegel)
                {
                    // the defaults leave the backwater level at 0 m: the page holds the wizard until one is entered
                    Assert.False(freispiegel.IsValid);
                    // The 0.5 m entered here must come back as the default backwater height after
                    // OK, compared to six decimals.
                    freispiegel.FreispiegelOptionenPanelViewModel.HöheRückstauEbene = Länge.FromMeter(0.5);
                }
                // The page title is passed as the assertion message, so a failure names the
                // invalid page.
                Assert.True(page.IsValid, page.Title);
            }
            // Before OK no mapping uses SML: the page selections are not yet in the converted
            // options while the wizard is open.
            Assert.Null(AbwasserOptionenViewModelToOptionenConverter.Convert(optionen).SymbolToProduktfolgeMappings
                .FirstOrDefault(m => m.ProduktfolgeId == "SML"));
            // Finishing the wizard moves the selections into optionen and raises the
            // capturing-options change once, as the assertions below expect.
            wizard.OkCommand.Execute(null);

            var berechnungsOptionen = AbwasserOptionenViewModelToOptionenConverter.Convert(optionen);
            Assert.Equal(0.5, berechnungsOptionen.CapturingOptions.DefaultRückstauEbenenHöhe.InMeter, 6);
            Assert.Equal(1, erfassungsÄnderungen);
            // Last takes the final mapping for the symbol of a pipe type and medium, which the
            // test treats as the series in force.
            string AktiveRohrfolge(TeilstreckenTyp typ, Medium medium) =>
                berechnungsOptionen.SymbolToProduktfolgeMappings.Last(m => m.SymbolId == typ.GetSymbolId(medium)).ProduktfolgeId;
            // Downpipe and downpipe offset take SML for foul and rain water alike, while single
            // connection pipes and ground pipes, including combined sewage, take PP.
            Assert.Equal("SML", AktiveRohrfolge(TeilstreckenTyp.Abwasser.Fallleitung, Medium.Schmutzwasser));
            Assert.Equal("SML", AktiveRohrfolge(TeilstreckenTyp.Abwasser.Fallleitungsverzug, Medium.Regenwasser));
            Assert.Equal("PP", AktiveRohrfolge(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, Medium.Schmutzwasser));
            Assert.Equal("PP", AktiveRohrfolge(TeilstreckenTyp.Abwasser.Grundleitung, Medium.Mischwasser));
        }
    }
}
