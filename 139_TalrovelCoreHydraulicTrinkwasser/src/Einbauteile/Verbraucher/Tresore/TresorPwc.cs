/*
 * Registers the Tresor variant for Trinkwasser with connection name "PWC", the same pair that
 * HydrantTypSPwc uses. Merkmale, product view and type names all come from Tresor.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.TrinkwasserTresorPwc)]
    public class TresorPwc : Tresor
    {
        public TresorPwc() : base(Medium.Trinkwasser, "PWC")
        {
        }
    }
}
