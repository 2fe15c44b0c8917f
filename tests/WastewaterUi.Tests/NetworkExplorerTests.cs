using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The network explorer over the network that the wastewater kernel designs, created through the common explorer
    /// registry as AbwasserUI registers its creator.
    /// </summary>
    public class NetworkExplorerTests
    {
        [Fact]
        public void Der_Explorer_listet_Teilstrecken_Bauteile_und_Fließwege_und_hält_die_Auswahl_mit_der_Zeichnung_im_Schritt()
        {
            var args = new object[] { new List<IMessage>(), null };
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, AbwasserRechenkernAuslegungTests.Optionen(), (RohrOptions)args[1]);

            NetworkExplorerViewModelFactory.Register((tm, ae) => tm is AbwasserTeilstreckenModell atm
                ? new AbwasserNetworkExplorerViewModel(atm, ae as IAbwasserAuslegungsErgebnis) : null);
            var explorer = Assert.IsType<AbwasserNetworkExplorerViewModel>(NetworkExplorerViewModelFactory.TryCreateNetworkExplorerViewModel(modell, ergebnis));

            // the tree: every section, each component once (sorted by id), the design's flow paths; no overall paths beside a design
            Assert.Equal(modell.AlleTeilstrecken, explorer.Teilstrecken);
            var bauteile = modell.AlleTeilstrecken.SelectMany(ts => ts.Bauteile).ToArray();
            Assert.Equal(bauteile.Distinct().Count(), explorer.Bauteile.Length);
            Assert.Equal(explorer.Bauteile.Select(b => b.ObjectId).OrderBy(id => id), explorer.Bauteile.Select(b => b.ObjectId));
            Assert.True(bauteile.All(explorer.Bauteile.Contains));
            Assert.Equal(ergebnis.Fließwege, explorer.Fließwege);
            Assert.Equal(4, explorer.Fließwege.Length);
            Assert.Null(explorer.GesamtFließwege);
            Assert.False(explorer.IstKeineAuslegungVerfügbar);
            Assert.NotEmpty(explorer.Nodes);

            var anDieZeichnung = new List<IRohrnetzBauteil[]>();
            explorer.SetSelectedBauteile = b => anDieZeichnung.Add(b.ToArray());

            // a component picked in the drawing selects its section in the section tab, without an echo back to the drawing
            explorer.TabTreeItemsType = typeof(Teilstrecke);
            var sammelleitung = modell.AlleTeilstrecken.OrderByDescending(ts => ts.Länge.InMeter).First();
            explorer.UpdateSelectedBauteile(new[] { sammelleitung.Bauteile.First() });
            Assert.Same(sammelleitung, explorer.SelectedTeilstrecke);
            Assert.Same(sammelleitung, explorer.SelectedObject);
            Assert.Empty(anDieZeichnung);

            // a flow path picked in the explorer shows all its components in the drawing, each once
            var fließweg = explorer.Fließwege.Last();
            explorer.SelectedFließweg = fließweg;
            Assert.Equal(fließweg.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct(), Assert.Single(anDieZeichnung));

            // in the flow-path tab, a section of the selected path keeps that path selected (the collecting pipe lies on all)
            explorer.TabTreeItemsType = typeof(IAusgelegterFließweg);
            explorer.UpdateSelectedTeilstrecken(new[] { sammelleitung });
            Assert.Same(fließweg, explorer.SelectedFließweg);
            // a section off that path moves the selection to the first path that holds it
            var fremd = explorer.Teilstrecken.First(ts => !fließweg.Teilstrecken.Contains(ts));
            var anderer = explorer.Fließwege.First(fw => fw.Teilstrecken.Contains(fremd));
            explorer.UpdateSelectedTeilstrecken(new[] { fremd });
            Assert.Same(anderer, explorer.SelectedFließweg);
            Assert.Single(anDieZeichnung);
        }
    }
}
