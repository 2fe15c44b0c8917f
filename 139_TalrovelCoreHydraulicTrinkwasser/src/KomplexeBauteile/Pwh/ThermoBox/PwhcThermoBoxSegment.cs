/*
 * Models the circulation-return inlet of a ThermoBox as a two-connector apparatus that takes its
 * pressure loss and description from the owning ThermoBox. The ThermoBox builds it with itself as
 * parent and joins its second connector "PWH_C_int" to its internal node.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox
{
    [Serializable]
    public class PwhcThermoBoxSegment : ApparatBasis, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public ThermoBox ParentBauteil { get; }

        public PwhcThermoBoxSegment(ThermoBox trinkwasserErwärmer, AnschlussCollection anschlüsse)
            : base(anschlüsse)
        {
            ParentBauteil = trinkwasserErwärmer;
        }

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            var frischwasserstation = ParentBauteil.Produkt;
            // With no product on the parent, the segment contributes zero loss, so the circulation
            // path can still be evaluated.
            if (frischwasserstation == null)
            {
                return DruckVerlust.Zero;
            }

            // Uses the product's secondary-side characteristic at the design flow, exactly as the
            // PWC segment does.
            return frischwasserstation.DruckverlustSekundär.BerechneDruckverlust(auslegungsVolumenstrom);
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{ParentBauteil.DisplayName} ({Anschluss1.Medium})";
        }
    }
}
