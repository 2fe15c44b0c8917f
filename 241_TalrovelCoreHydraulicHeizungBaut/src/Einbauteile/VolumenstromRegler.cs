/*
 * Registers a concrete flow regulator for the heating trade that starts a section and acts as a
 * strand regulating valve. It reuses the base regulator behaviour and adds only a type name, a
 * reference to a partner shut-off valve and a product view cast to the regulator product
 * interface.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Heizung_Sanitär, componentKind.Volumenstromregler)]
public class VolumenstromRegler : VolumenstromReglerBase, ITeilstreckenStartendesBauteil, IHeizungsStrangRegulierVentil
{
    public override string[] TypNamen => [Resources.BauteilTyp_Volumenstromregler];

    public AbsperrVentilTeilstreckentrennend PartnerSymbol { get; set; }

    public new IVolumenstromRegler Produkt => (IVolumenstromRegler)base.Produkt;
}
