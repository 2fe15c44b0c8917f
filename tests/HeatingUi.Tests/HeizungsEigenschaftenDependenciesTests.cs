using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.PropertyGrid.Dependencies;
using Xunit;

namespace HeatingUi.Tests
{
    /// <summary>
    /// The heating trade's component property grid: the dependencies the trade UI builds are handed to
    /// each component editor, which refuses to show when one of its dependencies stays unset.
    /// </summary>
    public class HeizungsEigenschaftenDependenciesTests
    {
        [Fact]
        public void Component_dependencies_give_a_kv_editor_its_kv_value_dialog()
        {
            // repositories and option getters the editor does not reach stay empty, as the grid allows
            var dependencies = new HeizungsBauteilEigenschaftenDependencies(() => null, null, null, null,
                () => Array.Empty<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(), null, () => { },
                null, null, null, null, null, null, null, null);
            var editor = new HeizungsErsatzBauteilEditorViewModel();

            // throws when the kv value dialog (the fluid base's) is missing
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(dependencies, editor);
        }
    }
}
