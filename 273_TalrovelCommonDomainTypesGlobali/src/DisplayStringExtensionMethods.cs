/*
 * Extension methods that turn domain values into display text made of a number, a space and a
 * unit. Each one hands the value to the shared Global instance of one Globalizer subclass. The
 * method suffix picks that subclass, and with it the settings entry used. The unit text itself
 * comes from that entry for GlobalizerSetting.MeasurementSystem at call time, because the Global
 * instances carry no system of their own. The optional precision is passed on unchanged. A missing
 * settings entry shows up here as the ArgumentException thrown by the base class.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public static class DisplayStringExtensionMethods
    {
        /// <summary>
        /// No unit suffix: SpezifischerRohrInhalt goes to VolumenLtrProMeterGlobalizer, so the unit
        /// shown depends only on that class's settings entry.
        /// </summary>
        public static string GetGlobalDisplayString(this Domaintypes.Geometrie.SpezifischerRohrInhalt value, Precision? precision = null)
        {
            return VolumenLtrProMeterGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Wasserhärte also has no suffix and relies on WasserhärteGlobalizer's entry.
        /// </summary>
        public static string GetGlobalDisplayString(this Domaintypes.Wasserhärte value, Precision? precision = null)
        {
            return WasserhärteGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Druck has two routes, this one via DruckBarGlobalizer and GetGlobalDisplayStringInHPa
        /// via DruckHPaGlobalizer; the same value gives different text depending on which is
        /// called.
        /// </summary>
        public static string GetGlobalDisplayStringInBar(this Domaintypes.Thermodynamik.Druck value, Precision? precision = null)
        {
            return DruckBarGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInCm(this Domaintypes.Geometrie.Länge value, Precision? precision = null)
        {
            return LängeCmGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInGradC(this Domaintypes.Thermodynamik.Temperatur value, Precision? precision = null)
        {
            return TemperaturGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInHPa(this Domaintypes.Thermodynamik.Druck value, Precision? precision = null)
        {
            return DruckHPaGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Shares its name with the Druck overload; the compiler picks by argument type, and
        /// DruckVerlust uses DruckverlustHPaGlobalizer.
        /// </summary>
        public static string GetGlobalDisplayStringInHPa(this Domaintypes.Thermodynamik.DruckVerlust value, Precision? precision = null)
        {
            return DruckverlustHPaGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInHpaProM(this Domaintypes.Hydraulik.RWert value, Precision? precision = null)
        {
            return RWertHpaProMGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Temperature differences use their own globalizer rather than TemperaturGlobalizer, so a
        /// difference and an absolute temperature resolve through separate settings entries.
        /// </summary>
        public static string GetGlobalDisplayStringInK(this Domaintypes.Thermodynamik.TemperaturDifferenz value, Precision? precision = null)
        {
            return TemperaturDifferenzGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// The three Massenstrom methods differ only in the globalizer class they use, and so in
        /// the settings entry that yields number and unit.
        /// </summary>
        public static string GetGlobalDisplayStringInKgH(this Domaintypes.Hydraulik.Massenstrom value, Precision? precision = null)
        {
            return MassenstromKghGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInKgMin(this Domaintypes.Hydraulik.Massenstrom value, Precision? precision = null)
        {
            return MassenstromKgMinGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInKgSec(this Domaintypes.Hydraulik.Massenstrom value, Precision? precision = null)
        {
            return MassenstromKgSecGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInKw(this Domaintypes.Leistung value, Precision? precision = null)
        {
            return LeistungKwGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInLh(this Domaintypes.Hydraulik.Volumenstrom value, Precision? precision = null)
        {
            return VolumenstromLhGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInLmin(this Domaintypes.Hydraulik.Volumenstrom value, Precision? precision = null)
        {
            return VolumenstromLminGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInLs(this Domaintypes.Hydraulik.Volumenstrom value, Precision? precision = null)
        {
            return VolumenstromLsGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInLtr(this Domaintypes.Geometrie.Volumen value, Precision? precision = null)
        {
            return VolumenLtrGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInM(this Domaintypes.Geometrie.Länge value, Precision? precision = null)
        {
            return LängeMGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInM2(this Domaintypes.Geometrie.Fläche value, Precision? precision = null)
        {
            return FlächeM2Globalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInM3(this Domaintypes.Geometrie.Volumen value, Precision? precision = null)
        {
            return VolumenM3Globalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Overloaded by type: KvWert goes to KvWertM3HGlobalizer, while the Volumenstrom overload
        /// below uses VolumenstromM3HGlobalizer.
        /// </summary>
        public static string GetGlobalDisplayStringInM3H(this Domaintypes.Hydraulik.KvWert value, Precision? precision = null)
        {
            return KvWertM3HGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInM3H(this Domaintypes.Hydraulik.Volumenstrom value, Precision? precision = null)
        {
            return VolumenstromM3HGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInMm(this Domaintypes.Geometrie.Länge value, Precision? precision = null)
        {
            return LängeMmGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// The InMm suffix is shared with the Länge overload above; for Durchmesser the call goes
        /// to DurchmesserGlobalizer.
        /// </summary>
        public static string GetGlobalDisplayStringInMm(this Domaintypes.Geometrie.Durchmesser value, Precision? precision = null)
        {
            return DurchmesserGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInMm2(this Domaintypes.Geometrie.Fläche value, Precision? precision = null)
        {
            return FlächeMm2Globalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInMs(this Domaintypes.Hydraulik.StrömungsGeschwindigkeit value, Precision? precision = null)
        {
            return StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInW(this Domaintypes.Leistung value, Precision? precision = null)
        {
            return LeistungWGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInWm(this Domaintypes.Thermodynamik.WärmestromRohr value, Precision? precision = null)
        {
            return WärmestromRohrWmGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Two InWmK overloads, resolved by argument type, use separate globalizers for
        /// Wärmeleitfähigkeit and WärmeDurchgungskoeffizientRohr.
        /// </summary>
        public static string GetGlobalDisplayStringInWmK(this Domaintypes.Thermodynamik.Wärmeleitfähigkeit value, Precision? precision = null)
        {
            return WärmeleitfähigkeitWmkGlobalizer.Global.GetDisplayString(value, precision);
        }

        public static string GetGlobalDisplayStringInWmK(this Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr value, Precision? precision = null)
        {
            return WärmeDurchgungskoeffizientRohrWmkGlobalizer.Global.GetDisplayString(value, precision);
        }

       
        /// <summary>
        /// Regenspende is routed to RegenspendenLtrProSekHaGlobalizer; like the others, its Global
        /// instance is created on first use.
        /// </summary>
        public static string GetGlobalDisplayStringInLtrProSekHa(this Domaintypes.Geometrie.Regenspende value, Precision? precision = null)
        {
            return RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(value, precision);
        }


        /// <summary>
        /// ZetaWert uses the unsuffixed name, so the unit appended comes solely from
        /// ZetaWertGlobalizer's settings entry.
        /// </summary>
        public static string GetGlobalDisplayString(this Domaintypes.Hydraulik.ZetaWert value, Precision? precision = null)
        {
            return ZetaWertGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Verhältnis has three renderings: this plain one via VerhältnisWertGlobalizer, plus a
        /// percent one and a cm-per-meter one below, each with its own settings entry.
        /// </summary>
        public static string GetGlobalDisplayString(this Domaintypes.Verhältnis value, Precision? precision = null)
        {
            return VerhältnisWertGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Takes the same Verhältnis value as above, but goes through VerhältnisProzentGlobalizer;
        /// any scaling happens in the GlobalizerItem that entry selects.
        /// </summary>
        public static string GetGlobalDisplayStringInProzent(this Domaintypes.Verhältnis value, Precision? precision = null)
        {
            return VerhältnisProzentGlobalizer.Global.GetDisplayString(value, precision);
        }

        /// <summary>
        /// Routes Verhältnis through VerhältnisCmProMeterGlobalizer, which is a separate class from
        /// GefälleCmProMeterGlobalizer used for the Gefälle type.
        /// </summary>
        public static string GetGlobalDisplayStringInCmProMeter(this Domaintypes.Verhältnis value, Precision? precision = null)
        {
            return VerhältnisCmProMeterGlobalizer.Global.GetDisplayString(value, precision);
        }


    }
}
