using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [System.SerializableAttribute()]
    public class ZirkulationsDimensionierungsOptionen : IDeserializable
    {
        private static readonly StrömungsGeschwindigkeit DefaultMaxFließgeschwindigkeitFürKleinerDn20
            = StrömungsGeschwindigkeit.FromMeterProSec(.3);

        private static readonly RWert DefaultRWertFürZirkulationsleitung = RWert.FromHPaProM(2);

        private static readonly DruckVerlust DefaultMinimalerDruckverlustThermischesRegulierventil =
            DruckVerlust.FromHPa(100);

        public ZirkulationsDimensionierungsOptionen()
        { }

        public Temperatur DefaultVorlaufTemperatur { get; set; }
        public Verhältnis Beimischfaktor { get; set; }
        public bool BeimischfaktorBerücksichtigen { get; set; }

        /// <summary>
        ///     Wenn true dann ist die <see cref="MaximalZulässigeSpreizung" /> nach Verhältnis Länge Vorlauf zu Gesamtlänge
        ///     vom worst case zirkulation pfad anzusetzen.
        ///     Wenn false dann ist die <see cref="MaximalZulässigeSpreizung" /> nicht Länge abhängig anzusetzen.
        /// </summary>
        public bool ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge { get; } = true;

        /// <summary>
        ///     Muss nicht eingehalten werden, aber es wird wenigstens ein Temperaturdurchlauf für die aktuelle Ermittlung der
        ///     <see cref="SumDHoch5d" /> durchgeführt, damit ein Polynom ermittelt werden kann, welches für eine Annäherung der
        ///     Spreizung verwendet wird.
        /// </summary>
        [UserValueProperty]
        public TemperaturDifferenz MaximalZulässigeSpreizung { get; set; } = TemperaturDifferenz.FromKelvin(5);

        [UserValueProperty]
        public StrömungsGeschwindigkeit MaxFließgeschwindigkeitFürKleinerDn20 { get; set; }
                                                               = DefaultMaxFließgeschwindigkeitFürKleinerDn20;

        [UserValueProperty]
        public RWert RWertFürZirkulationsleitungen { get; set; } = DefaultRWertFürZirkulationsleitung;

        [UserValueProperty]
        public DruckVerlust MinimalerDruckverlustThermischesRegulierventil { get; set; }
                                                = DefaultMinimalerDruckverlustThermischesRegulierventil;

        public DruckVerlust GetDruckVerlustProMeter() => DruckVerlust.FromHPa(RWertFürZirkulationsleitungen.InHPaProM);

        public void OnDeserialize()
        {
            if (MaxFließgeschwindigkeitFürKleinerDn20 == StrömungsGeschwindigkeit.Zero)
                MaxFließgeschwindigkeitFürKleinerDn20 = DefaultMaxFließgeschwindigkeitFürKleinerDn20;
            if (RWertFürZirkulationsleitungen == RWert.Zero)
                RWertFürZirkulationsleitungen = DefaultRWertFürZirkulationsleitung;
            if (MinimalerDruckverlustThermischesRegulierventil == DruckVerlust.Zero)
                MinimalerDruckverlustThermischesRegulierventil = DefaultMinimalerDruckverlustThermischesRegulierventil;
        }
    }
}
