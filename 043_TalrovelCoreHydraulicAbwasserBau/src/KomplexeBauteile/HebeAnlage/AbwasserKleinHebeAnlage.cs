/*
 * Registers the small lifting station as its own wastewater component kind. It keeps the base
 * layout with inlet "sw-in" and outlet "sw-out" and only adds its type name.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Abwasserkleinhebeanlage)]
    public class AbwasserKleinHebeAnlage : AbwasserHebeAnlageBase
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Abwasserkleinhebeanlage };
    }
}
