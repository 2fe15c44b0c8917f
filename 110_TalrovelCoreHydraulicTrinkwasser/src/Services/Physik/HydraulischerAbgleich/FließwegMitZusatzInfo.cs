/*
 * Holds one flow path as a list of pipe sections, copied in order from the given sequence,
 * together with its results: total pressure drop, the drop without regulating valves, the drop
 * from those valves, the valves themselves and the circulation circuit it belongs to.
 */
#region Using Directives

using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;

#endregion

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich
{
    public class FließwegMitZusatzInfo : List<Teilstrecke>
    {
        public FließwegMitZusatzInfo(IEnumerable<Teilstrecke> ausgelegteTeilstrecke)
        {
            // Streckenteile
            AddRange(ausgelegteTeilstrecke);
            // The valve list starts empty, so callers can add to it without a null check.
            RegulierVentile = new List<RegulierventilMitZusatzInfo>();
        }

        #region pressure drop
        public DruckVerlust GesamtDruckVerlust { get; set; }

        public DruckVerlust DruckVerlustOhneRegelVentile { get; set; }

        public DruckVerlust DruckVerlustRegulierVentile { get; set; }
        #endregion

        // Regulierventile
        public List<RegulierventilMitZusatzInfo> RegulierVentile { get; set; }

        public IZirkulationsKreis ZirkulationsKreis { get; set; }

        public override string ToString()
        {
            // ZirkulationsKreis must be set before this is called, because it is dereferenced
            // without a check.
            return ZirkulationsKreis.ToString();
        }
    }
}
