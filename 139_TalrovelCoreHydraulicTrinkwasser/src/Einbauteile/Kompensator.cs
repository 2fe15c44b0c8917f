/*
 * Defines a compensator fitting for the HWSA trade that reuses the standard sizing of its fitting
 * base class. It switches off adapters on its connections when constructed and supplies its
 * localized type name and its resistance code __X_.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.HWSA, componentKind.Compensator)]
    public class Kompensator : FormstückBauteilMitStandardAuslegung
    {
        public Kompensator()
        {
            // Relies on the base constructor having already created the connections.
            Anschlüsse.SetCanHaveAdapters(false);
        }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Kompensator };

        public override EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.__X_;
    }
}
