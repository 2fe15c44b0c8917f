/*
 * Points the inherited pipe-separator editor at the SegmentPw part of a RohrTrennerPwNpw model, so
 * that segment's apparatus is what gets edited.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class RohrTrennerPwNpwEditorViewModel : RohrTrennerEditorViewModel
    {
        protected override ApparatBasis Apparat => ((RohrTrennerPwNpw)Model).SegmentPw;
    }
}
