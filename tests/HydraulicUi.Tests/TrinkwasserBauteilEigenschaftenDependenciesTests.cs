using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PropertyGrid.Dependencies;
using Xunit;

namespace HydraulicUi.Tests
{
    /// <summary>
    /// The drinking-water component property grid: the dependencies the trade UI builds are handed to a
    /// consumer's editor, which refuses to show when one of its dependencies stays unset; its usage-type
    /// and usage-unit pickers get their editor dialogs.
    /// </summary>
    public class TrinkwasserBauteilEigenschaftenDependenciesTests
    {
        [Fact]
        public void Component_dependencies_give_a_taps_usage_pickers_their_editor_dialogs()
        {
            // repositories and option getters the editor does not reach stay empty, as the grid allows
            var dependencies = new TrinkwasserBauteilEigenschaftenDependencies(() => null, null, null, null, null,
                () => Array.Empty<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(), null, () => { }, () => { },
                null, null, null, null, null, null, null, null, null,
                () => new List<NutzungsartViewModel>(), () => new List<NutzungseinheitViewModel>(),
                null, () => "Wohngebäude", null, null, null, null, null, null);
            // the tap's editor (internal to its part), as the grid's factory makes it for a tap
            var editor = Activator.CreateInstance(typeof(VerbraucherEditorViewModel).Assembly.GetType(
                "Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile.EinzelVerbraucherPwEditorViewModel"), true);

            // throws when a dependency of the tap's editor is missing
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(dependencies, editor);

            var gesetzt = PropertyGridDependenciesMapper.GetTalrovelPropertyGridDependencyProperties(editor)
                .Where(p => p.GetValue(editor) != null).Select(p => p.Name).ToArray();
            Assert.Contains("NutzungsartSelectionDialogFactory", gesetzt);
            Assert.Contains("NutzungseinheitSelectionDialogFactory", gesetzt);
        }
    }
}
