/*
 * Variant of the transfer station editor that exposes the Vorrangschaltung flag only as a
 * read-only model value, hidden from the grid.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WohnungsÜbergabeStationHeizungEditorViewModel : WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung
    {
        /// <summary>
        /// The empty display name and Browsable(false) keep this out of the grid, and reads come
        /// straight from Merkmale.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override bool? IsVorrangschaltungCurrentValue =>
            Model.Merkmale.IsVorrangschaltung;
    }
}
