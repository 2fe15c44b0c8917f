/*
 * Chart view model for adjustable valves that passes a control deviation to the base and adds a
 * flag that only derived classes can set.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class EinstellbaresVentilLinearViewModel : KennlinienViewModel
    {
        public EinstellbaresVentilLinearViewModel(IMaterialRepository materialRepository, string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, double? regelDifferenz)
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit, regelDifferenz)
        {}

        /// <summary>
        /// Nothing here sets it, so it stays false unless a subclass assigns it.
        /// </summary>
        public bool IsEinstellbaresVentil { get; protected set; }
    }
}
