using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Xunit;
using Zeile = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor.AbwasserTeilstreckeOptionenViewModel;

namespace WastewaterUi.Tests
{
    // The section options job of the gravity drainage options panel: the standard's rows of a medium
    // are loaded into the panel's copy, a row is edited through the editor row, and SaveModel writes the
    // gravity media back into the options stored in the document. (No PropertyChanged subscriber:
    // Mono lacks Dispatcher.Invoke.)
    public class TeilstreckenOptionenPanelTests
    {
        private sealed class Projektoptionen : OptionenViewModel
        {
        }

        private sealed class Handler : IOptionsChangedHandler
        {
            public readonly List<object> Events = new List<object>();
            public BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler => e => Events.Add(e);
            public ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler => e => Events.Add(e);
            public HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler => e => Events.Add(e);
        }

        [Fact]
        public void DefaultSectionOptionsAreLoadedEditedAndWrittenBack()
        {
            var dokument = new Projektoptionen();
            var gespeichert = dokument.LoadObject<AbwasserTeilstreckenOptionenViewModel>();
            var panel = new FreispiegelOptionenPanelViewModel(dokument, null, new Handler());
            panel.LoadModel();

            panel.SchmutzwasserViewModel.CreateDefaultValues();

            var zeilen = panel.SchmutzwasserViewModel.OptionenCollection.ToArray();
            Assert.NotEmpty(zeilen);
            Assert.All(zeilen, z => Assert.Equal(Medium.Schmutzwasser, z.TeilstreckenTyp.Medium));
            Assert.All(zeilen, z => Assert.True(string.IsNullOrEmpty(z[nameof(Zeile.GefälleString)])));
            Assert.Empty(gespeichert.OptionenCollection);

            var zeile = zeilen.First();
            zeile.Füllungsgrad = Verhältnis.FromProzent(70);
            panel.SaveModel();

            var schmutzwasser = gespeichert.OptionenCollection.Where(o => o.TeilstreckenTyp.Medium == Medium.Schmutzwasser).ToArray();
            Assert.Equal(zeilen.Length, schmutzwasser.Length);
            Assert.Equal(70.0, schmutzwasser.First(o => o.TeilstreckenTyp.Equals(zeile.TeilstreckenTyp)).Füllungsgrad.InProzent, 6);

            // A fill ratio above one is rejected by the row's column check.
            zeile.Füllungsgrad = Verhältnis.FromProzent(120);
            Assert.False(string.IsNullOrEmpty(zeile[nameof(Zeile.Füllungsgrad)]));
        }
    }
}
