/*
 * Actual (Ist) and target (Soll) figures of one differential-pressure regulator candidate, and
 * the deviation scores DifferenzdruckReglerProduktAuslegungsService sorts the candidates by. Built
 * like RegulierVentilMitKosten: the constructor computes every score once.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    public class DifferenzDruckreglerKostenSollwerte
    {
        public int NennweiteSoll { get; set; }

        public KvWert KvWertSoll { get; set; }

        /// <summary>
        /// Kv the candidate needs at the pressure it can throttle; written per candidate.
        /// </summary>
        public KvWert? KvEinstellung { get; set; }

        public DruckVerlust DifferenzDruckSoll { get; set; }

        public DruckVerlust HinterDruckDifferenzSoll { get; set; }

        public Verhältnis? VentilAutoritätMinSoll { get; set; }

        public Verhältnis? VentilAutoritätMaxSoll { get; set; }
    }

    public class DifferenzdruckReglerlKostenIstWerte
    {
        public int NennweiteIst { get; set; }

        public KvWert KvWertIst { get; set; }

        public KvWert? KvEinstellung { get; set; }

        /// <summary>
        /// Der durch den Regler gedrosselte Druckverlust
        /// </summary>
        public DruckVerlust ZuDrosselnderDruckVerlustIst { get; set; }

        /// <summary>
        /// Der im Übergabekreis (hinter dem Regler) gehaltene Differenzdruck
        /// </summary>
        public DruckVerlust ZuDrosselnderDruckVerlustIstÜbergabekreis { get; set; }

        public Verhältnis? VentilAutoritätIst { get; set; }
    }

    public class DifferenzDruckReglerMitKosten
    {
        public DifferenzDruckReglerMitKosten(IDifferenzDruckRegler differenzDruckRegler,
            DifferenzdruckReglerlKostenIstWerte istWerte,
            DifferenzDruckreglerKostenSollwerte sollWerte, int teilstreckenNennweite)
        {
            DifferenzDruckRegler = differenzDruckRegler;
            IstWerte = istWerte;
            SollWerte = sollWerte;

            // The product reaches a target only when the settable value equals it; a clamped
            // value lies outside the product's range.
            IstAusserHalbDifferenzDruckÜbergabekreisMinUndMax = istWerte.ZuDrosselnderDruckVerlustIstÜbergabekreis != sollWerte.HinterDruckDifferenzSoll &&
                (sollWerte.HinterDruckDifferenzSoll < differenzDruckRegler.DifferenzDruckKennlinie.MinimalerYWert ||
                 sollWerte.HinterDruckDifferenzSoll > differenzDruckRegler.DifferenzDruckKennlinie.MaximalerYWert);
            IstAusserHalbDifferenzDruckMinUndMax = istWerte.ZuDrosselnderDruckVerlustIst != sollWerte.DifferenzDruckSoll;
            IstAusserHalbKvMinUndKvMax = sollWerte.KvWertSoll < differenzDruckRegler.MinimalerKvWert ||
                                         sollWerte.KvWertSoll > differenzDruckRegler.MaximalerKvWert;
            IstGrößerTsDn = istWerte.NennweiteIst > teilstreckenNennweite;
            NennweitenAbweichung = Math.Abs(istWerte.NennweiteIst - sollWerte.NennweiteSoll);
            DifferenzdruckAbweichung = Math.Abs(istWerte.ZuDrosselnderDruckVerlustIst.InHPa - sollWerte.DifferenzDruckSoll.InHPa);

            // As for regulating valves: only a gap outside the target band counts.
            if (sollWerte.VentilAutoritätMaxSoll != null && sollWerte.VentilAutoritätMinSoll != null && istWerte.VentilAutoritätIst != null)
            {
                if (istWerte.VentilAutoritätIst < sollWerte.VentilAutoritätMinSoll)
                    VentilAutoritätAbweichung = sollWerte.VentilAutoritätMinSoll.Value.InProzent - istWerte.VentilAutoritätIst.Value.InProzent;
                else if (istWerte.VentilAutoritätIst > sollWerte.VentilAutoritätMaxSoll)
                    VentilAutoritätAbweichung = istWerte.VentilAutoritätIst.Value.InProzent - sollWerte.VentilAutoritätMaxSoll.Value.InProzent;
            }
        }

        public IDifferenzDruckRegler DifferenzDruckRegler { get; }

        public DifferenzdruckReglerlKostenIstWerte IstWerte { get; }

        public DifferenzDruckreglerKostenSollwerte SollWerte { get; }

        public bool IstAusserHalbDifferenzDruckÜbergabekreisMinUndMax { get; }

        public bool IstAusserHalbDifferenzDruckMinUndMax { get; }

        public bool IstAusserHalbKvMinUndKvMax { get; }

        public bool IstGrößerTsDn { get; }

        public double NennweitenAbweichung { get; }

        public double DifferenzdruckAbweichung { get; }

        public double VentilAutoritätAbweichung { get; }
    }
}
