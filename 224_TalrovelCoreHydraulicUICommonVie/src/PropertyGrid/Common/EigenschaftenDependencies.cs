using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    /// <summary>
    ///     Dependencies für eine Linie, die in einem PropertyGridControl dargestellt und bearbeitet werden soll.
    /// </summary>
    public abstract class EigenschaftenDependencies : IEditorViewModelDependencies
    {
        /// <summary>
        ///     Referenz-Controller, der die PropertyGridControls und Ui-Elemente informiert, dass etwas von aussen aktualisiert werden muss.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public IPropertyGridRefreshController RefreshController { get; internal set; }
    }
}
