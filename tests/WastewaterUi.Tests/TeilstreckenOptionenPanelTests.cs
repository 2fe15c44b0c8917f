using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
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

        // The options editor job: the calculation options are loaded into the editor's options view
        // model, the panel edits the minimum fill ratio as its view does, and the converted options
        // carry the new value to the dimensioning with the rest unchanged.
        [Fact]
        public void AnEditedValueReachesTheCalculationOptions()
        {
            var vorher = AbwasserOptionenDefaults.Defaults;
            var editor = AbwasserOptionenToOptionenViewModelConverter.Convert(vorher);

            var panel = new FreispiegelOptionenPanelViewModel(editor, null, new Handler());
            panel.LoadModel();
            panel.MinimalerFüllungsgrad = Verhältnis.FromProzent(45);
            panel.SaveModel();

            var nachher = AbwasserOptionenViewModelToOptionenConverter.Convert(editor);

            Assert.NotEqual(45.0, vorher.DimensioningOptions.MinimalerFüllungsgrad.InProzent, 6);
            Assert.Equal(45.0, nachher.DimensioningOptions.MinimalerFüllungsgrad.InProzent, 6);
            Assert.Equal(45.0, nachher.DimensioningOptions.AbwasserTeilstreckenOptionen.MinimalerFüllungsgrad.InProzent, 6);
            Assert.Equal(vorher.DimensioningOptions.DefaultGleichzeitigkeitsId, nachher.DimensioningOptions.DefaultGleichzeitigkeitsId);
            Assert.Equal(vorher.DimensioningOptions.Gleichzeitigkeiten.Length, nachher.DimensioningOptions.Gleichzeitigkeiten.Length);
            Assert.Equal(vorher.CapturingOptions.DefaultRückstauEbenenHöhe, nachher.CapturingOptions.DefaultRückstauEbenenHöhe);
            Assert.Equal(vorher.DimensioningOptions.RegenwasserOptionen.DefaultAbflussbeiwertId, nachher.DimensioningOptions.RegenwasserOptionen.DefaultAbflussbeiwertId);
        }
    }
}
