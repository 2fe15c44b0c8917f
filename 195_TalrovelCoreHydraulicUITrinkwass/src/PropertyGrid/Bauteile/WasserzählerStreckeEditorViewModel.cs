/*
 * Lets the generic apparatus editor show the water meter of a meter section.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.WzStrecke;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class WasserzählerStreckeEditorViewModel : ApparatEditorViewModel
    {
        /// <summary>
        /// Points the edited apparatus at the section's water meter segment; the cast throws if
        /// Model is another part type.
        /// </summary>
        protected override ApparatBasis Apparat => ((WasserzählerStrecke) Model).SegmentWasserzähler;
    }
}
