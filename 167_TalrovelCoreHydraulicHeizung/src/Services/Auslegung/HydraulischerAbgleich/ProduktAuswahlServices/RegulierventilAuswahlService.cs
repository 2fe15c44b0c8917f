/*
 * Bundles the actual (Ist) and target (Soll) figures of one regulating valve and turns the gaps
 * between them into deviation scores. The constructor computes every score once, from both value
 * sets and the valve's Kv curve. Later changes to the set objects are therefore not reflected in
 * the scores. ToString renders both sets and the scores as multi-line text.
 */
using System;
using System.Text;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    /// <summary>
    /// Actual values a candidate valve reaches at the design point. RegelDifferenzOk decides
    /// whether RegulierVentilMitKosten scores the Kv, pressure-loss and authority gaps at all.
    /// </summary>
    public class RegulierVentilKostenIstWerte
    {
        public int NennweiteIst { get; set; }

        public KvWert KvWertIst { get; set; }

        /// <summary>
        /// Der durch das Ventil gedrosselte Druckverlust
        /// </summary>
        public DruckVerlust ZuDrosselnderDruckVerlustIst { get; set; }

        /// <summary>
        /// Im Auslegungsfall ist pSoll der Schnittpunkt
        /// zwischen der Ventilcharakteristik und der Systemcharakteristik.
        /// Für die Ventilabstimmung gelten aber die dP100-Kurven.
        /// Für die Abstimmung des Ventiles muss demnach die Ventilautorität errechnet werden,
        /// um einen entsprechenden Punkt auf der Produktkennlinie ermitteln zu können.
        /// </summary>
        public Verhältnis? VentilAutoritätIst { get; set; }

        public bool RegelDifferenzOk { get; set; }
    }

    /// <summary>
    /// Targets a candidate is measured against. A null maximum pressure loss, or a missing
    /// authority bound, switches that check off.
    /// </summary>
    public class RegulierVentilKostenSollwerte
    {
        public int NennweiteSoll { get; set; }

        public KvWert KvWertSoll { get; set; }

        public DruckVerlust? DruckverlustMaxSoll { get; set; }

        public DruckVerlust DruckVerlustSoll { get; set; }

        public Verhältnis? VentilAutoritätMinSoll { get; set; }
        public Verhältnis? VentilAutoritätMaxSoll { get; set; }
    }

    public class RegulierVentilMitKosten
    {
        public RegulierVentilMitKosten(IAufKvWertEinstellbaresVentil regulierVentil,
            RegulierVentilKostenIstWerte istWerte,
            RegulierVentilKostenSollwerte sollWerte, double? regelDifferenz)
        {
            IstWerte = istWerte;
            SollWerte = sollWerte;
            RegulierVentil = regulierVentil;
            // Absolute difference, so DN 20 against a target of DN 25 and DN 30 against DN 25 both
            // give 5.
            NennweitenAbweichung = Math.Abs(istWerte.NennweiteIst - sollWerte.NennweiteSoll);
            
            // When the control deviation is not OK, the Kv flag stays false and both numeric
            // deviations stay 0.
            if (istWerte.RegelDifferenzOk)
            {
                // The target Kv is checked against the lowest and highest y value of the valve's
                // Kv curve for the given control deviation.
                IstAusserHalbKvMinUndKvMax = sollWerte.KvWertSoll < regulierVentil.GetKvWertKennlinie(regelDifferenz).MinimalerYWert ||
                                             sollWerte.KvWertSoll > regulierVentil.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;

                // Only an excess counts. An actual 350 hPa against a 300 hPa maximum gives 50,
                // while anything at or below the maximum gives 0.
                if (sollWerte.DruckverlustMaxSoll != null &&
                    istWerte.ZuDrosselnderDruckVerlustIst > sollWerte.DruckverlustMaxSoll)
                    MaximalZulässigerDruckverlustAbweichung =
                        istWerte.ZuDrosselnderDruckVerlustIst.InHPa - sollWerte.DruckverlustMaxSoll.Value.InHPa;
                else
                    MaximalZulässigerDruckverlustAbweichung = 0.0;

                // Both bounds must be set. An actual authority inside the range leaves the
                // deviation at 0, and so does a null one, because the lifted comparisons are then
                // false. Example: a target of 30 to 50 % and an actual 25 % give 5.
                if (sollWerte.VentilAutoritätMaxSoll != null &&
                    sollWerte.VentilAutoritätMinSoll != null)
                {
                    if (istWerte.VentilAutoritätIst < sollWerte.VentilAutoritätMinSoll)
                        VentilAutoritätAbweichung = sollWerte.VentilAutoritätMinSoll.Value.InProzent -
                                                    istWerte.VentilAutoritätIst.Value.InProzent;
                    else if (istWerte.VentilAutoritätIst > sollWerte.VentilAutoritätMaxSoll)
                        VentilAutoritätAbweichung = istWerte.VentilAutoritätIst.Value.InProzent -
                                                    sollWerte.VentilAutoritätMaxSoll.Value.InProzent;
                }
                else
                    VentilAutoritätAbweichung = 0.0;
            }
        }

        public IAufKvWertEinstellbaresVentil RegulierVentil { get; }

        public RegulierVentilKostenIstWerte IstWerte { get; }
        public RegulierVentilKostenSollwerte SollWerte { get; }

        public double NennweitenAbweichung { get; }

        public bool IstAusserHalbKvMinUndKvMax { get; }

        public double MaximalZulässigerDruckverlustAbweichung { get; }

        public double VentilAutoritätAbweichung { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The first line is the signed gap between actual and target pressure loss, rounded to
            // whole hPa.
            sb.AppendLine($@"delta p:{(IstWerte.ZuDrosselnderDruckVerlustIst - SollWerte.DruckVerlustSoll).InHPa:F0}hPa");
            sb.AppendLine($"dp-Ist:{IstWerte.ZuDrosselnderDruckVerlustIst}\ndp-Soll:<{SollWerte.DruckverlustMaxSoll}\ndp-Abweichung:{MaximalZulässigerDruckverlustAbweichung:F2}hPa");
            sb.AppendLine($"Kv-Ist:{IstWerte.KvWertIst}\nKv-Soll:{SollWerte.KvWertSoll}\nKv-Abweichung:{IstAusserHalbKvMinUndKvMax:F2}m³/h");
            sb.AppendLine(
                $"a-Ist:{IstWerte.VentilAutoritätIst}\na-Soll:{SollWerte.VentilAutoritätMinSoll}-{SollWerte.VentilAutoritätMaxSoll}\na-Abweichung:{VentilAutoritätAbweichung:F2}%");
            sb.AppendLine($"DN-Ist:{IstWerte.NennweiteIst}\nDN-Soll:{SollWerte.NennweiteSoll}\nDN-Abweichung:{NennweitenAbweichung:F2}");
            return sb.ToString();
        }
    }
}
