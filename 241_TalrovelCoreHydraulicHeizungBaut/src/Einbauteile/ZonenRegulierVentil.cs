// ReSharper disable once CheckNamespace

using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

// ReSharper disable CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

// ReSharper restore CheckNamespace

[Serializable]
[BauteilRegistration]
[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)] 
[ComponentKind(componentTrade.Heizung_Sanitär, componentKind.Zonenregulierventil)]
public class ZonenRegulierVentil : VentilMitBerechnetemZetaWert, IManuellesAbsperrBauteil
{
    /// <summary>
    /// Supplies the localized type name; the attributes above register the valve and let product
    /// search choose a smaller nominal width.
    /// </summary>
    public override string[] TypNamen => [Resources.BauteilTyp_Zonenregulierventil];

    /// <summary>
    /// Read straight from the inherited Merkmale on each access, so it meets the manual shut-off
    /// contract without keeping a copy of its own.
    /// </summary>
    public bool IstVollstromAbsperrventil => base.Merkmale.IstVollstromAbsperrventil;
}
