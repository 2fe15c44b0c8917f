/*
 * One grease-consumer class is registered for several grease-separator, hood, extraction-table and
 * pre-filter component kinds, so they all share the drainage-object behaviour of
 * EntwässerungsObjekt. The constructor only relabels the inherited first connection.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [ComponentKind(componentTrade.santInstallation, componentKind.Fettfang_DIN_BS)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Fettfang_DIN_BA)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Fettfang_DIN_BK)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Nebel_Ausschüttungshaube)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Dunstabzugstisch_WT)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Dunstabzugstisch_WTF)]
    [ComponentKind(componentTrade.santInstallation, componentKind.Dunstabzugstisch_WTV)]
    [ComponentKind(componentTrade.santInstallation, componentKind.verbraucher_vorfilter)]
    [BauteilRegistration]
    [Serializable]
    public class FettVerbraucher : EntwässerungsObjekt, IFettVerbraucher
    {
        /// <summary>
        /// Runs after the base constructor, which must already have created Anschluss1, or these
        /// assignments throw; that connection is marked Urinfrei and named "SW".
        /// </summary>
        public FettVerbraucher() : base()
        {
            Anschluss1.Medium = Medium.Urinfrei;
            Anschluss1.Name = "SW";
        }
    }
}
