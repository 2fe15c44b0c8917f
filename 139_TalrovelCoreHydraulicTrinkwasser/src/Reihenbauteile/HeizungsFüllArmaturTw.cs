/*
 * Sanitary consumer component registered under the PWC variant of the heating-fill fitting kind
 * and built on EinzelVerbraucherPwc. Like the NPW variant, its constructor changes only the
 * default flow-calculation type, to DurchflussaufTypBezogen, and it reports the same type name.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Sanitär, componentKind.AO_Heizungsfüllarmatur_PWC)]
    public class HeizungsFüllArmaturTw : EinzelVerbraucherPwc
    {
        public HeizungsFüllArmaturTw()
        {
            Merkmale.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.DurchflussaufTypBezogen;
        }

        /// <summary>
        /// A new array is built on each read, so changes a caller makes to it are not kept.
        /// </summary>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Heizungsfüllarmatur };
    }
}
