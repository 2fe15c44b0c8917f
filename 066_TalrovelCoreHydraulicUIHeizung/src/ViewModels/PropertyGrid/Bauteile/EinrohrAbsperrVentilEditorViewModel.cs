/*
 * Editor for a single-pipe shutoff valve that reuses the inherited shutoff valve editor but points
 * it at the valve's AbsperrVentilSegment instead of the wrapping component.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Absperrung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class EinrohrAbsperrVentilEditorViewModel : AbsperrVentilTeilstreckentrennendEditorViewModel
    {
        /// <summary>
        /// base.Model must be an EinrohrAbsperrVentil, otherwise the cast throws.
        /// </summary>
        public override IRohrnetzBauteil Model => ((EinrohrAbsperrVentil)base.Model).AbsperrVentilSegment;
    }
}
