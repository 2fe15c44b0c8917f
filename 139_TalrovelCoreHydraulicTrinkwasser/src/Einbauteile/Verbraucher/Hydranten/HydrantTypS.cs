/*
 * Abstract hydrant layer that only forwards medium and connection name to Hydrant. HydrantTypSHydr
 * uses Löschwasser with "HYDR", and HydrantTypSPwc uses Trinkwasser with "PWC".
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten
{
    [Serializable]
    [ProduktWirdFürDimensionierungGebraucht]
    public abstract class HydrantTypS : Hydrant
    {
        protected HydrantTypS(Medium medium, string anschlussName) : base(medium, anschlussName)
        {
        }
    }
}
