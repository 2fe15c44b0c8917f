/*
 * Tests the calculation UI with hand-written fakes: the message button view model,
 * DpniControlContainer validity and perspective rules, menu entry commands, show requests and
 * shared DpniContext state. The Ui fake answers IsControlValid from a ValidIds set that each test
 * fills, and Want raises WantToShowControl. The Views fake records shown controls in a list, and
 * Selection does nothing. CalculationViews joins a Views and a Ui and holds the selected
 * perspective, which the containers consult together with the UI's answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter.Context;
using Talrovel.Core.Calculation.Ui.Controls;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Calculation.Ui.ViewModels;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The calculation UI of part 223: message button, DPNI control containers and their menu entries.</summary>
    public class CalculationUiTests
    {
        /// <summary>
        /// Apart from ValidIds, Want and the two selections, the members return null or do nothing.
        /// Reading Selection through IDpniSimulationUi gives SimulationSelection, while the class's
        /// own Selection gives the general one; the simulation selection test relies on this split.
        /// </summary>
        private sealed class Ui : IDpniUi, IDpniSimulationUi
        {
            public HashSet<string> ValidIds { get; } = new HashSet<string>();
            public IDpniSelection SimulationSelection { get; set; }
            public event EventHandler RefreshViewStates { add { } remove { } }
            public event EventHandler<ComponentsAccentuationEventArgs> AccentuateComponents { add { } remove { } }
            public event EventHandler<ControlId> WantToShowControl;
            public IDpni Dpni => null;
            public IDpniSelection Selection { get; set; }
            IDpniSelection IDpniSimulationUi.Selection => SimulationSelection;
            public IQuickFixFactory CreateIQuickFixFactory() => null;
            public object GetControl(ControlId controlId) => null;
            /// <summary>
            /// Validity is decided by the Id alone, so a ControlId with another display name counts
            /// as the same control.
            /// </summary>
            public bool IsControlValid(ControlId controlId) => ValidIds.Contains(controlId.Id);
            public void RegisterControl(ControlId controlId, Func<object> controlFactory, Func<bool> isValidFunction) { }
            public void SetParentWindowHandle(nint handle) { }
            public void ShowControl(ControlId controlId) { }
            public void ShowControlModal(ControlId controlId) { }
            public void ShowDialog(DialogId dialogId) { }
            /// <summary>
            /// The null-conditional call lets Want run even when no container has subscribed.
            /// </summary>
            public void Want(ControlId id) => WantToShowControl?.Invoke(this, id);
        }

        /// <summary>
        /// ShowControl appends to Shown without checking for duplicates, HideControl removes the
        /// first match, and visibility is whether Shown contains the id.
        /// </summary>
        private sealed class Views : ToolViewManager<object>
        {
            public List<ControlId> Shown { get; } = new List<ControlId>();
            protected override object CreateView(IControlContainer controlContainer) => new object();
            public override bool GetControlIsVisible(ControlId controlId) => Shown.Contains(controlId);
            public override void ShowControl(ControlId controlId) => Shown.Add(controlId);
            public override void HideControl(ControlId controlId) => Shown.Remove(controlId);
            public override void UpdateView(ControlId controlId) { }
        }

        private sealed class Selection : IDpniSelection
        {
            public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted { add { } remove { } }
            public void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection) { }
            public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection() => new Dictionary<string, HighlightType>();
            public void SelectDefaultComponents(HighlightType type) { }
            public bool IsGrayoutEditedSectionsActive { get; set; }
            public bool IsGrayoutEditedGeometricSectionsActive { get; set; }
        }

        /// <summary>
        /// The id "messages" is what ValidIds and show requests are matched against; "Meldungen" is
        /// only the display name.
        /// </summary>
        private static readonly ControlId Messages = new ControlId("messages", "Meldungen");

        [Fact]
        public void TheMessageButtonCountsFormatTheirTextsAndTheCommandRunsTheGivenAction()
        {
            var shown = 0;
            // The action only counts its calls, so the test can see that the command ran it
            // exactly once.
            var vm = new ToggleMessageViewButtonViewModel(() => shown++);

            // An error count of 3 and a warning count of 0 give HasErrors true and HasWarnings
            // false. Information count is never set, so HasInformations stays false. Even a zero
            // count is written into its text, for example "0 Warnungen".
            vm.ErrorMessageCount = 3;
            vm.WarningMessageCount = 0;

            Assert.True(vm.HasErrors);
            Assert.False(vm.HasWarnings);
            Assert.False(vm.HasInformations);
            Assert.Equal("3 Fehler", vm.ErrorMessage);
            Assert.Equal("0 Warnungen", vm.WarningMessage);

            vm.ShowMessageViewCommand.Execute(null);
            Assert.Equal(1, shown);
        }

        [Fact]
        public void AMenuEntryShowsItsControlThroughTheToolViewManagerWhileTheContainerIsValid()
        {
            var ui = new Ui();
            var views = new Views();
            var calculationViews = new CalculationViews(views, ui) { SelectedPerspective = PerspectiveType.Calculate };
            var container = new DpniControlContainer(calculationViews, Messages, new[] { PerspectiveType.Calculate });
            var entry = new MenuItemViewModel(calculationViews, container);

            Assert.Equal("Meldungen", entry.Header);
            // Calculate is an allowed perspective here, but the UI does not yet know "messages",
            // so the command cannot run.
            Assert.False(entry.ShowControlCommand.CanExecute(null));

            ui.ValidIds.Add("messages");
            Assert.True(entry.ShowControlCommand.CanExecute(null));
            entry.ShowControlCommand.Execute(null);
            // Executing the entry shows exactly its container's control once through the Views
            // fake.
            Assert.Equal(new[] { Messages }, views.Shown);
        }

        [Fact]
        public void AContainerIsValidOnlyForAnAllowedPerspectiveAndWhenTheUiAccepts()
        {
            var ui = new Ui();
            var calculationViews = new CalculationViews(new Views(), ui);
            var container = new DpniControlContainer(calculationViews, Messages, new[] { PerspectiveType.Calculate, PerspectiveType.Edit });

            // No perspective selected yet: valid before the UI is asked.
            Assert.True(container.IsControlValid());

            // Draw is not in the allowed list, so the container is invalid whatever the UI
            // answers.
            calculationViews.SelectedPerspective = PerspectiveType.Draw;
            Assert.False(container.IsControlValid());

            calculationViews.SelectedPerspective = PerspectiveType.Edit;
            // Edit is allowed but the UI still refuses, so an allowed perspective alone is not
            // enough.
            Assert.False(container.IsControlValid());
            ui.ValidIds.Add("messages");
            Assert.True(container.IsControlValid());

            // An empty allowed list means no restriction, even where the UI refuses.
            ui.ValidIds.Clear();
            Assert.True(new DpniControlContainer(calculationViews, Messages).IsControlValid());
            // Without a DPNI UI nothing is valid.
            Assert.False(new DpniControlContainer(new CalculationViews(new Views(), null), Messages).IsControlValid());
        }

        [Fact]
        public void PerspectiveNamesAreParsedAndADefaultNeedsAPerspective()
        {
            // The third argument lists the allowed perspectives (Calculate) and the fourth lists
            // the default ones (Simulate).
            var container = new DpniControlContainer(new CalculationViews(new Views(), new Ui()), Messages,
                new[] { PerspectiveType.Calculate }, new[] { PerspectiveType.Simulate });

            Assert.True(container.IsAllowedForPerspective("Calculate"));
            Assert.False(container.IsAllowedForPerspective("Simulate"));
            // "Rechnen" is not a PerspectiveType name, and the result is false rather than an
            // exception.
            Assert.False(container.IsAllowedForPerspective("Rechnen"));
            Assert.True(container.IsDefaultForPerspective("Simulate"));
            Assert.True(container.IsDefaultForPerspective(PerspectiveType.Simulate));
            // Without a perspective the container is not a default.
            Assert.False(container.IsDefaultForPerspective((PerspectiveType?)null));
        }

        [Fact]
        public void OnlyTheUisRequestForTheContainersOwnIdIsPassedOnAndTheManagerShowsIt()
        {
            var ui = new Ui();
            var views = new Views();
            var container = new DpniControlContainer(new CalculationViews(views, ui), Messages);
            // showOnRequest lets the manager show the container when the UI asks for the
            // container's control.
            views.RegisterContainer(container, showOnRequest: true);

            // A request for another id is not passed on, so nothing is shown.
            ui.Want(new ControlId("other", "Andere"));
            Assert.Empty(views.Shown);

            // The request carries the same id with a different display name, and the manager shows
            // the ControlId from the request, which is why the shown display name is "anders
            // benannt".
            ui.Want(new ControlId("messages", "anders benannt"));
            Assert.Single(views.Shown);
            Assert.Equal("anders benannt", views.Shown[0].DisplayName);
        }

        [Fact]
        public void TheSimulationSelectionIsTakenOnlyInTheSimulatePerspective()
        {
            var general = new Selection();
            var simulation = new Selection();
            var ui = new Ui { Selection = general, SimulationSelection = simulation };

            // GetSelectionObject returns the simulation selection for Simulate and the general one
            // for Calculate.
            Assert.Same(simulation, ui.GetSelectionObject(PerspectiveType.Simulate));
            Assert.Same(general, ui.GetSelectionObject(PerspectiveType.Calculate));
        }
    
        /// <summary>
        /// Passes the id as both of the first two base arguments and null for all others; Trade is
        /// null too.
        /// </summary>
        private sealed class TradeContext : DpniContext
        {
            public TradeContext(string id) : base(id, id, null, null, null, null, null, null, null) { }
            public override IDpniTradeItem Trade => null;
        }

        [Fact]
        public void ARepeatedPerspectiveRequestIsHeardAgainAndPickAddIsSharedByAllTrades()
        {
            var heating = new TradeContext("ht");
            var water = new TradeContext("pw");
            var heard = new List<PerspectiveType?>();
            heating.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(DpniContext.PerspectiveToActivate))
                    heard.Add(heating.PerspectiveToActivate);
            };

            // Assigning the same perspective twice produces three notices: Calculate, null, then
            // Calculate again. The repeated request passes through null, so listeners hear it a
            // second time.
            heating.PerspectiveToActivate = PerspectiveType.Calculate;
            heating.PerspectiveToActivate = PerspectiveType.Calculate;
            Assert.Equal(new PerspectiveType?[] { PerspectiveType.Calculate, null, PerspectiveType.Calculate }, heard);

            // Collapsed slots for panels the host did not give.
            Assert.Equal(System.Windows.Visibility.Collapsed, heating.DrawingPanelVisibility);

            // Setting pick-add on one context is seen on another and can be cleared from it, so
            // the flag is shared between DpniContext instances.
            heating.IsPickAddActive = true;
            Assert.True(water.IsPickAddActive);
            water.IsPickAddActive = false;
            Assert.False(heating.IsPickAddActive);
        }
    }
}
