/*
 * Abstract heat meter apparatus built on ApparatBasis that adds nothing beyond its localized type
 * name.
 */
using System;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public abstract class WärmeMengenZähler : ApparatBasis
{
    public override string[] TypNamen => [Resources.BauteilTyp_Wärmemengenzähler];

}
