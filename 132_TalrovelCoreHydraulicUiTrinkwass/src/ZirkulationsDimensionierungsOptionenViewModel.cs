/*
 * Options for sizing circulation pipes, with these defaults: a maximum spread of 5 K, a maximum
 * flow speed of 0.3 m/s below DN20, an R value of 2 hPa/m and a minimum pressure drop of 100 hPa
 * for thermal regulating valves. The four values marked with UserValueProperty can be set by the
 * user. After deserialization, any of three of them that is zero is set back to its default.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.PinkPersistence;
using System;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;


namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class ZirkulationsDimensionierungsOptionenViewModel : IDeserializable
    {
        /// <summary>
        /// Gibt an, ob die Temperaturdifferenz für ZK_Vn Teilstrecken aus dem Verhältnis der Länge des Vorlaufstrangs 
        /// zur Gesamtlänge berechnet werden soll. Falls dies nicht zutrifft wird die Temperatur des Vorlaufs gleich in der ZK_Vr-TS berechnet.
        /// </summary>
        public bool ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge { get; } = true;

        [UserValueProperty]
        public TemperaturDifferenz MaximalZulässigeSpreizung
        {
            get;
            set;
        } = TemperaturDifferenz.FromKelvin(5);

        [UserValueProperty]
        public StrömungsGeschwindigkeit MaxFließgeschwindigkeitFürKleinerDn20 { get; set; } = DefaultMaxFließgeschwindigkeitFürKleinerDn20;

        /// <summary>
        /// Static fields are set before any instance exists, so the property initializer above gets
        /// this value even though it is declared earlier in the file.
        /// </summary>
        private static readonly StrömungsGeschwindigkeit DefaultMaxFließgeschwindigkeitFürKleinerDn20 = StrömungsGeschwindigkeit.FromMeterProSec(0.3);

        [UserValueProperty]
        public RWert RWertFürZirkulationsleitungen { get; set; } = DefaultRWertFürZirkulationsleitung;

        private static readonly RWert DefaultRWertFürZirkulationsleitung = RWert.FromHPaProM(2);

        [UserValueProperty]
        public DruckVerlust MinimalerDruckverlustThermischesRegulierventil { get; set; } = DefaultMinimalerDruckverlustThermischesRegulierventil;

        private static readonly DruckVerlust DefaultMinimalerDruckverlustThermischesRegulierventil = DruckVerlust.FromHPa(100);

        /// <summary>
        /// The flow temperature and the mixing factor have no initializers, so they start with
        /// their types' default values.
        /// </summary>
        public ZirkulationsDimensionierungsOptionenViewModel() { }

        public Temperatur DefaultVorlaufTemperatur { get; set; }

        public Verhältnis Beimischfaktor { get; set; }

        public bool BeimischfaktorBerücksichtigen { get; set; }

        /// <summary>
        /// Reads the hPa-per-metre figure as a plain hPa value, which gives the pressure drop over
        /// one metre. With the default R value of 2 hPa/m, the result is 2 hPa.
        /// </summary>
        public DruckVerlust GetDruckVerlustProMeter()
        {
            return DruckVerlust.FromHPa(RWertFürZirkulationsleitungen.InHPaProM);
        }
        /// <summary>
        /// Zero is treated as unset, so a stored zero cannot be kept for these three values. The
        /// maximum spread, flow temperature and mixing settings are not checked here.
        /// </summary>
        public void OnDeserialize()
        {
            if (MaxFließgeschwindigkeitFürKleinerDn20 == StrömungsGeschwindigkeit.Zero)
            {
                MaxFließgeschwindigkeitFürKleinerDn20 = DefaultMaxFließgeschwindigkeitFürKleinerDn20;
            }

            if (RWertFürZirkulationsleitungen == RWert.Zero)
            {
                RWertFürZirkulationsleitungen = DefaultRWertFürZirkulationsleitung;
            }

            if (MinimalerDruckverlustThermischesRegulierventil == DruckVerlust.Zero)
            {
                MinimalerDruckverlustThermischesRegulierventil = DefaultMinimalerDruckverlustThermischesRegulierventil;
            }
        }
    }
}
