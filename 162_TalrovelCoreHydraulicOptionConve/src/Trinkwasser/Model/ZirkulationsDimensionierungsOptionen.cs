/*
 * Circulation sizing settings: supply temperature, mixing factor, allowed temperature spread,
 * velocity limit below DN 20, RWert for circulation lines and the minimum loss at the thermal
 * regulating valve. Defaults come from static fields, and OnDeserialize puts them back wherever
 * loaded data hold zero, so those three values are never zero after loading.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class ZirkulationsDimensionierungsOptionen : IDeserializable
    {
        private static readonly StrömungsGeschwindigkeit DefaultMaxFließgeschwindigkeitFürKleinerDn20 = StrömungsGeschwindigkeit.FromMeterProSec(0.3);

        private static readonly RWert DefaultRWertFürZirkulationsleitung = RWert.FromHPaProM(2);

        private static readonly DruckVerlust DefaultMinimalerDruckverlustThermischesRegulierventil = DruckVerlust.FromHPa(100);

        public Temperatur DefaultVorlaufTemperatur { get; set; }

        public Verhältnis Beimischfaktor { get; set; }

        public bool BeimischfaktorBerücksichtigen { get; set; }

        /// <summary>
        /// Get-only and initialised to true; no member here changes it.
        /// </summary>
        public bool ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge { get; } = true;

        public TemperaturDifferenz MaximalZulässigeSpreizung { get; set; } = TemperaturDifferenz.FromKelvin(5);

        public StrömungsGeschwindigkeit MaxFließgeschwindigkeitFürKleinerDn20 { get; set; } = DefaultMaxFließgeschwindigkeitFürKleinerDn20;

        public RWert RWertFürZirkulationsleitungen { get; set; } = DefaultRWertFürZirkulationsleitung;

        public DruckVerlust MinimalerDruckverlustThermischesRegulierventil { get; set; } = DefaultMinimalerDruckverlustThermischesRegulierventil;

        public DruckVerlust GetDruckVerlustProMeter()
        {
            // Reads the per-metre gradient as the loss over one metre; for example, 2 hPa/m gives
            // a DruckVerlust of 2 hPa.
            return DruckVerlust.FromHPa(RWertFürZirkulationsleitungen.InHPaProM);
        }

        /// <inheritdoc />
        public void OnDeserialize()
        {
            // Each check treats zero as unset: a stored RWert of 0 comes back as 2 hPa/m, while
            // 1.5 hPa/m stays as it is. MaximalZulässigeSpreizung, Beimischfaktor and
            // DefaultVorlaufTemperatur are not restored this way.
            if (this.MaxFließgeschwindigkeitFürKleinerDn20 == StrömungsGeschwindigkeit.Zero)
            {
                this.MaxFließgeschwindigkeitFürKleinerDn20 = DefaultMaxFließgeschwindigkeitFürKleinerDn20;
            }

            if (this.RWertFürZirkulationsleitungen == RWert.Zero)
            {
                this.RWertFürZirkulationsleitungen = DefaultRWertFürZirkulationsleitung;
            }

            if (this.MinimalerDruckverlustThermischesRegulierventil == DruckVerlust.Zero)
            {
                this.MinimalerDruckverlustThermischesRegulierventil = DefaultMinimalerDruckverlustThermischesRegulierventil;
            }
        }
    }
}
