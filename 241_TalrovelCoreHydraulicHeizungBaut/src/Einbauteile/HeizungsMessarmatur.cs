/*
 * Measuring fitting marked IBauteilMitFixemProdukt. Its constructor disables adapters on its
 * connections, and Merkmale is exposed through IRohrnetzBauteil by forwarding to the base.
 */
using System.Diagnostics.CodeAnalysis;
using Talrovel.Core.Hydraulic.Anschlüsse;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Messarmatur)]
public class HeizungsMessarmatur : BauteilMitZweiAnschlüssen<BauteilMerkmale>, IBauteilMitFixemProdukt
{
    public HeizungsMessarmatur()
    {
        // The connections of this component can take no adapters, unlike EinrohrAbsperrVentil,
        // which enables them.
        Anschlüsse.SetCanHaveAdapters(false);
    }

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Messarmatur };
    
    BauteilMerkmale IRohrnetzBauteil.Merkmale
    {
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        get => base.Merkmale;
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        set => base.Merkmale = value;
    }
}
