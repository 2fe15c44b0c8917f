/*
 * Specialises EntnahmeSpülventil for use inside the double-connection fitting, taking its features
 * from a function supplied by the composite rather than owning them.
 */
using System;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil
{
    [Serializable]
    public class EntnahmeSpülventilSubBauteil : EntnahmeSpülventil
    {
        public EntnahmeSpülventilSubBauteil(EntnahmeSpülventilMitDoppelAnschluss entnahmeSpülventilMitDoppelAnschluss,Func<EntnahmeSpülventilMerkmale> entnahmeSpülventilMerkmaleFunc) : base(false)
        {
            // OnDeserialize on the composite later replaces this function through the same
            // SetMerkmaleFunc call.
            SetMerkmaleFunc(entnahmeSpülventilMerkmaleFunc);
        }
    }
}
