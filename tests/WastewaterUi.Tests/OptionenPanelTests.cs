/*
 * Checks the wastewater options editor over a material panel and a component-property panel built
 * on one options document. A first editor is edited and cancelled: the document's options keep
 * their values and the change handler gets no event. A second editor is edited and confirmed with
 * OK. The document objects then take the new values and keep their identity, the status reports
 * the options as configured, and an options-changed event is raised.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Xunit;
using Materialoptionen = Talrovel.Core.Hydraulic.UI.Abwasser.MaterialOptionenViewModel;
using Bauteiloptionen = Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserBauteilEigenschaftenOptionenViewModel;

namespace WastewaterUi.Tests
{
    // The wastewater options dialog: its material panels edit copies of the options stored in the
    // document; only OK writes them back, Cancel leaves the stored options as they were.
    public class OptionenPanelTests
    {
        /// <summary>
        /// Empty subclass, giving the test a concrete options document to load from.
        /// </summary>
        private sealed class Projektoptionen : OptionenViewModel
        {
        }

        /// <summary>
        /// Editor subclass that passes a status supplier, a fixed string and a null last argument
        /// to the base constructor.
        /// </summary>
        private sealed class Editor : HydraulikOptionenEditorViewModel
        {
            /// <summary>
            /// The status is captured by the lambda, so the editor reads the same instance the test
            /// checks after OK.
            /// </summary>
            public Editor(IOptionsChangedHandler handler, IEnumerable<IHydraulikOptionenEditorPanelViewModel> panels, Status status)
                : base(handler, panels, () => status, "Auslegungsoptionen", null)
            {
            }
        }

        private sealed class Status : IOptionenStatusProvider
        {
            public bool OptionenSindKonfiguriert { get; set; }
            public bool ExpertenOptionenAktiv { get; set; }
        }

        /// <summary>
        /// Records what any of its three handlers receives, so the test can see that Cancel raised
        /// nothing and OK raised an options-changed event.
        /// </summary>
        private sealed class Handler : IOptionsChangedHandler
        {
            public readonly List<object> Events = new List<object>();
            public BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler => e => Events.Add(e);
            public ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler => e => Events.Add(e);
            public HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler => e => Events.Add(e);
        }

        [Fact]
        public void TheMaterialPanelsEditCopiesThatOnlyOkWritesBack()
        {
            var dokument = new Projektoptionen();
            // Loaded before any editor exists; these instances are what the later assertions
            // inspect.
            var material = dokument.LoadObject<Materialoptionen>();
            var bauteile = dokument.LoadObject<Bauteiloptionen>();
            var handler = new Handler();
            var status = new Status();
            // Each call builds new panels on the same document, handler and status; CloseAction is
            // set to an empty action.
            Editor NeuerEditor() => new Editor(handler, new IAbwasserOptionenPanelViewModel[]
            {
                new MaterialOptionenViewModel(dokument, null),
                new AbwasserBauteilEigenschaftenOptionenViewModel(dokument, null, null)
            }, status) { CloseAction = () => { } };

            var abgebrochen = NeuerEditor();
            // LoadModel runs before any panel is edited.
            abgebrochen.LoadModel();
            ((MaterialOptionenViewModel)abgebrochen.PanelViewModels[0]).MassenermittlungVorwandelementeUndArmaturen = false;
            ((AbwasserBauteilEigenschaftenOptionenViewModel)abgebrochen.PanelViewModels[1]).MaterialauszugMitÜbermessenenLängen = false;
            abgebrochen.CancelCommand.Execute(null);
            Assert.True(material.MassenermittlungVorwandelementeUndArmaturen);
            Assert.True(bauteile.MaterialauszugMitÜbermessenenLängen);
            Assert.Empty(handler.Events);

            var editor = NeuerEditor();
            editor.LoadModel();
            var materialPanel = (MaterialOptionenViewModel)editor.PanelViewModels[0];
            Assert.True(materialPanel.MassenermittlungVorwandelementeUndArmaturen);
            // The panel works on an object other than the document's material options, so its
            // edits do not touch the document directly.
            Assert.NotSame(material, materialPanel.Model);
            materialPanel.MassenermittlungVorwandelementeUndArmaturen = false;
            ((AbwasserBauteilEigenschaftenOptionenViewModel)editor.PanelViewModels[1]).MaterialauszugMitÜbermessenenLängen = false;
            editor.OkCommand.Execute(null);

            Assert.False(material.MassenermittlungVorwandelementeUndArmaturen);
            Assert.False(bauteile.MaterialauszugMitÜbermessenenLängen);
            // The equipment pattern id, which the test never edits, reads Neutral after OK.
            Assert.Equal("Neutral", bauteile.AusstattungsMusterId.Value);
            // Loading again returns the instance taken at the start, now holding the new value, so
            // OK changed that object rather than storing another.
            Assert.Same(material, dokument.LoadObject<Materialoptionen>());
            Assert.True(status.OptionenSindKonfiguriert);
            Assert.Contains(handler.Events, e => e is HydraulikOptionenChangedEvent);
        }
    }
}
