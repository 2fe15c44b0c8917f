/*
 * Sanitary consumer component registered under the NPW variant of the heating-fill fitting kind
 * and built on EinzelVerbraucherNpw. Its constructor changes only the default flow-calculation
 * type, to DurchflussaufTypBezogen, and it reports one localized type name.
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
    [ComponentKind(componentTrade.Sanitär, componentKind.AO_Heizungsfüllarmatur_NPW)]
    public class HeizungsFüllArmaturNpw : EinzelVerbraucherNpw
    {
        public HeizungsFüllArmaturNpw()
        {
            // This sets only the default, so a flow-calculation type chosen explicitly in the
            // Merkmale still takes precedence wherever the default is consulted.
            Merkmale.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.DurchflussaufTypBezogen;
        }

        /// <summary>
        /// A new array is built on each read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        public override string[] TypNamen => new[] {Resources.BauteilTyp_Heizungsfüllarmatur};
    }
}
