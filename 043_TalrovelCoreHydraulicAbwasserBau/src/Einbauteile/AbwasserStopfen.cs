/*
 * Models a wastewater plug as a drainage object whose single connection carries wastewater. Its
 * Merkmale start with a fixed connection value of zero.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserStopfen)]
    public class AbwasserStopfen : EntwässerungsObjekt
    {
        public AbwasserStopfen()
        {
            // Anschluss1 is read here, so the base constructor must already have created it.
            Anschluss1.Name = "Anschluss";
            Anschluss1.Medium = Medium.Abwasser;
            Merkmale = new AbwasserStopfenMerkmale();
        }

        public AbwasserStopfenMerkmale Merkmale
        {
            get => (AbwasserStopfenMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Stopfen };
    }


    [Serializable]
    public class AbwasserStopfenMerkmale : EntwässerungsObjektMerkmale
    {
        public AbwasserStopfenMerkmale()
        {
            // A fixed value of zero means the plug adds no flow to the connection values, unless
            // it is overwritten later.
            FestgelegterAnschlusswert = Volumenstrom.Zero;
        }
    }
}
