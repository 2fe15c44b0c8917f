using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation
{
    /// <summary>
    /// Globalisierung von physikalischen Größen.
    /// </summary>
   internal static class GlobalizationHelper
    {
        #region Methods
        #region Public Methods

        /// <summary>
        ///  Gets the druck in HPa.
        /// </summary>
        /// <param name="druck">The druck.</param>
        /// <returns></returns>
        public static string GetDruckInHPa(Druck? druck)
        {

            if (druck != null)
            {
                return DruckHPaGlobalizer.Global.GetStringValue(druck.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the druckverlust in h pa.
        /// </summary>
        /// <param name="druckVerlust">The druck verlust.</param>
        /// <returns></returns>
        public static string GetDruckverlustInHPa(DruckVerlust? druckVerlust)
        {
            if (druckVerlust != null)
            {
                return DruckverlustHPaGlobalizer.Global.GetStringValue(druckVerlust.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the durchmesser in mm.
        /// </summary>
        /// <param name="durchmesser">The durchmesser.</param>
        /// <returns></returns>
        public static object GetDurchmesserInMm(Durchmesser? durchmesser)
        {
            if (durchmesser != null)
            {
                return DurchmesserGlobalizer.Global.GetStringValue(durchmesser.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the kw wert in m³/h.
        /// </summary>
        /// <param name="kvWert">The kw wert.</param>
        /// <returns></returns>
        public static string GetKvWertInM3h(KvWert? kvWert)
        {
            if (kvWert != null)
            {
                return KvWertM3HGlobalizer.Global.GetStringValue(kvWert.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the laege in m.
        /// </summary>
        /// <param name="länge">The länge.</param>
        /// <returns></returns>
        public static string GetLängeInM(Länge? länge)
        {
            if (länge != null)
            {
                return LängeMGlobalizer.Global.GetStringValue(länge.Value);
            }
            return string.Empty;
        }


        /// <summary>
        /// Gets the länge in mm.
        /// </summary>
        /// <param name="länge">The länge.</param>
        /// <returns></returns>
        public static string GetLängeInMm(Länge? länge)
        {
            if (länge != null)
            {
                return LängeMmGlobalizer.Global.GetStringValue(länge.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the leistung in w.
        /// </summary>
        /// <param name="leistung">The leistung.</param>
        /// <returns></returns>
        public static string GetLeistungInW(Leistung? leistung)
        {
            if (leistung != null)
            {
                return LeistungWGlobalizer.Global.GetStringValue(leistung.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the r wert in hpa pro m.
        /// </summary>
        /// <param name="rWert">The r wert.</param>
        /// <returns></returns>
        public static string GetRWertInHpaProM(RWert? rWert)
        {
            if (rWert != null)
            {
                return RWertHpaProMGlobalizer.Global.GetStringValue(rWert.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the strömungsgeschwindigkeit in ms.
        /// </summary>
        /// <param name="strömungsGeschwindigkeit">The strömungs geschwindigkeit.</param>
        /// <returns></returns>
        public static string GetStrömungsgeschwindigkeitInMs(StrömungsGeschwindigkeit? strömungsGeschwindigkeit)
        {
            if (strömungsGeschwindigkeit != null)
            {
                return StrömungsgeschwindigkeitMsGlobalizer.Global.GetStringValue(strömungsGeschwindigkeit.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the temperatur differenz in K.
        /// </summary>
        /// <param name="temperaturDifferenz">The temperatur differenz.</param>
        /// <returns></returns>
        public static string GetTemperaturDifferenzInK(TemperaturDifferenz? temperaturDifferenz)
        {
            if (temperaturDifferenz != null)
            {
                return TemperaturDifferenzGlobalizer.Global.GetStringValue(temperaturDifferenz.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the temperatur in gradC.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public static string GetTemperaturInGradC(Temperatur? temp)
        {
            if (temp != null)
            {
                return TemperaturGlobalizer.Global.GetStringValue(temp.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the volumen in ltr.
        /// </summary>
        /// <param name="volumen">The volumen.</param>
        /// <returns></returns>
        public static string GetVolumenInLtr(Volumen? volumen)
        {
            if (volumen != null)
            {
                return VolumenLtrGlobalizer.Global.GetStringValue(volumen.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the volumenstrom in l/h.
        /// </summary>
        /// <param name="volumenstrom">The volumenstrom.</param>
        /// <returns></returns>
        public static string GetVolumenstromInLh(Volumenstrom? volumenstrom)
        {
            if (volumenstrom != null)
            {
                return VolumenstromLhGlobalizer.Global.GetStringValue(volumenstrom.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the volumenstrom in l/min.
        /// </summary>
        /// <param name="volumenstrom">The volumenstrom.</param>
        /// <returns></returns>
        public static string GetVolumenstromInLMin(Volumenstrom? volumenstrom)
        {
            if (volumenstrom != null)
            {
                return VolumenstromLminGlobalizer.Global.GetStringValue(volumenstrom.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the volumenstrom in l/s.
        /// </summary>
        /// <param name="volumenstrom">The volumenstrom.</param>
        /// <returns></returns>
        public static string GetVolumenstromInLs(Volumenstrom? volumenstrom)
        {
            if (volumenstrom != null)
            {
                return VolumenstromLsGlobalizer.Global.GetStringValue(volumenstrom.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the wärmeleitfähigkeit in W/(m*K).
        /// </summary>
        /// <param name="wärmeleitfähigkeit">Die Wärmeleitfähigkeit.</param>
        /// <returns></returns>
        public static string GetWärmeleitfähigkeitInWmk(Wärmeleitfähigkeit? wärmeleitfähigkeit)
        {
            if (wärmeleitfähigkeit != null)
            {
                return WärmeleitfähigkeitWmkGlobalizer.Global.GetStringValue(wärmeleitfähigkeit.Value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the Wärmestrom in W/m.
        /// </summary>
        /// <param name="wärmestromRohr">Der LängenWärmestrom.</param>
        /// <returns></returns>
        public static string GetWärmestromRohrInWm(WärmestromRohr? wärmestromRohr)
        {
            if (wärmestromRohr != null)
            {
                return WärmestromRohrWmGlobalizer.Global.GetStringValue(wärmestromRohr.Value);
            }
            return string.Empty;
        }
        #endregion //Public Methods
        #endregion //Methods
    }
}
