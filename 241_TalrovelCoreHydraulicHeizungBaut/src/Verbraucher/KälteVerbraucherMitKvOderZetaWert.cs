/*
 * Models a cooling consumer by reusing the thermal consumer with Kv or Zeta value and only
 * switching the media to chilled-water flow and return. Because the base constructor builds the
 * connections from these media, the cold-water media end up on every connection that the base
 * creates.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Material.TechnicalData;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.KälteVerbraucher)]
    public class KälteVerbraucherMitKvOderZetaWert : ThermischerVerbraucherMitKvOderZetaWert, IKälteVerbraucher
    {
        public override Medium VorlaufMedium => Medium.KaltwasserVorlauf;

        public override Medium RücklaufMedium => Medium.KaltwasserRücklauf;

        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Kälteverbraucher };
    }
}
