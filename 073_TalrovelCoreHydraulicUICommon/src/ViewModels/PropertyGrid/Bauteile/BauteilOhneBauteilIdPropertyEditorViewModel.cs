using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Properties;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// ViewModel für BauteilMerkmale
    /// </summary>
    public abstract class BauteilOhneBauteilIdPropertyEditorViewModel : BasisBauteilPropertyEditorViewModel
    {
        /// <summary>
        /// Bauteil
        /// </summary>
        public IRohrnetzBauteil RohrnetzBauteil => Model;

    }
}
