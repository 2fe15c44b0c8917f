/*
 * Return-side navigator for heating networks that may pass through heating-water return,
 * circulation and embedded-circuit media, and reports itself as a collecting-network navigator.
 */
#region Using directives
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
#endregion Using directives

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
    public class HeizungsRücklaufNavigator : RücklaufNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien
        {
            // A new array is built on each read, so changing one result does not affect later
            // reads.
            get { return new[] { Medium.HeizwasserRücklauf, Medium.Umwälzung, Medium.EingebetteterKreis }; }
        }

        public override bool IstSammelNetzwerkNavigator { get { return true; } }
        #endregion Properties
    }
}
