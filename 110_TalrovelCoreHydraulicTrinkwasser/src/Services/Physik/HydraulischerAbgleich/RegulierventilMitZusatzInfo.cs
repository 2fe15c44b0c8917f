/*
 * Written from its callers (the hydraulic balancing of a circulation system and its path list): one balancing valve
 * with the values the balancing works with.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Teilstrecken;

    public class RegulierventilMitZusatzInfo
    {
        public RegulierventilMitZusatzInfo(RegulierVentil regulierVentil)
        {
            RegulierVentil = regulierVentil;
        }

        public RegulierVentil RegulierVentil { get; }

        /// <summary>A thermostatic (automatic) valve; otherwise a static one.</summary>
        public bool IsThermisch { get; set; }

        public Volumenstrom VolumenstromÜberVentil { get; set; }

        public Temperatur WasserTemperatur { get; set; }

        /// <summary>The section that holds the valve.</summary>
        public Teilstrecke Teilstrecke { get; set; }

        /// <summary>The valve lies in one circulation circuit only.</summary>
        public bool IsErsteEbene { get; set; }

        public IZirkulationsKreis ErsteEbeneZirkulationsKreis { get; set; }

        /// <summary>The drop the balancing sets on the valve.</summary>
        public DruckVerlust DruckverlustÜberVentil { get; set; }

        public DruckVerlust MindestDruckverlustÜberVentil { get; set; }

        public DruckVerlust MaximalerDifferenzDruck { get; set; }

        public int VentilNennweite { get; set; }

        /// <summary>The balancing has fixed the valve's drop.</summary>
        public bool IsReguliert { get; set; }
    }
}
