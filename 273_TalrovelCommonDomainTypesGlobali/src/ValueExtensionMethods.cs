// ReSharper disable PossibleInvalidOperationException

using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using


Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    /// <summary>
    /// Every method here calls GetDoubleValue on the shared Global instance of one globalizer class
    /// and returns its result. The unit in the method name selects the globalizer, so the same
    /// quantity type can give different numbers depending on which method is called. Global is one
    /// lazily created object per globalizer class, so any state set on it, such as
    /// MeasurementSystem, applies to every call that goes through these methods.
    /// </summary>
    public static class ValueExtensionMethods
    {
        /// <summary>
        /// SpezifischerRohrInhalt is read through VolumenLtrProMeterGlobalizer, whose name does not
        /// match the quantity type, so search by that class name when tracing this conversion.
        /// </summary>
        public static double GetGlobalValue(this SpezifischerRohrInhalt value)
        {
            return VolumenLtrProMeterGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Has no unit suffix, like the ZetaWert and plain Verhältnis overloads; whatever unit is
        /// returned is decided inside WasserhärteGlobalizer.
        /// </summary>
        public static double GetGlobalValue(this Wasserhärte value)
        {
            return WasserhärteGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Druck has two readers: this one goes through DruckBarGlobalizer and GetGlobalValueInHPa
        /// goes through DruckHPaGlobalizer. They are separate singletons, so settings on one are
        /// not set on the other.
        /// </summary>
        public static double GetGlobalValueInBar(this Druck value)
        {
            return DruckBarGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Länge has three overloads (Cm, M, Mm), each backed by its own singleton. All three take
        /// the same argument type, so only the method chosen decides the unit.
        /// </summary>
        public static double GetGlobalValueInCm(this Länge value)
        {
            return LängeCmGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInGradC(this Temperatur value)
        {
            return TemperaturGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInHPa(this Druck value)
        {
            return DruckHPaGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// DruckVerlust has its own pair of globalizers, separate from the ones for Druck, so a
        /// DruckVerlust value never passes through DruckHPaGlobalizer even though the method names
        /// match.
        /// </summary>
        public static double GetGlobalValueInHPa(this DruckVerlust value)
        {
            return DruckverlustHPaGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInBar(this DruckVerlust value)
        {
            return DruckverlustBarGlobalizer.Global.GetDoubleValue(value);
        }

        /// <summary>
        /// This is the only overload for RWert in this class; it goes through
        /// RWertHpaProMGlobalizer.
        /// </summary>
        public static double GetGlobalValueInHpaProM(this RWert value)
        {
            return RWertHpaProMGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInK(this TemperaturDifferenz value)
        {
            return TemperaturDifferenzGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Massenstrom has three readers (KgH, KgMin, KgSec), each routed to a different singleton
        /// globalizer.
        /// </summary>
        public static double GetGlobalValueInKgH(this Massenstrom value)
        {
            return MassenstromKghGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInKgMin(this Massenstrom value)
        {
            return MassenstromKgMinGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInKgSec(this Massenstrom value)
        {
            return MassenstromKgSecGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInKw(this Leistung value)
        {
            return LeistungKwGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Volumenstrom has four readers (Lh, Lmin, Ls, M3H), each with its own globalizer and
        /// Global instance.
        /// </summary>
        public static double GetGlobalValueInLh(this Volumenstrom value)
        {
            return VolumenstromLhGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInLmin(this Volumenstrom value)
        {
            return VolumenstromLminGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInLs(this Volumenstrom value)
        {
            return VolumenstromLsGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInLtr(this Volumen value)
        {
            return VolumenLtrGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInM(this Länge value)
        {
            return LängeMGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInM2(this Fläche value)
        {
            return FlächeM2Globalizer.Global.GetDoubleValue(value);
        }
       
        public static double GetGlobalValueInM3(this Volumen value)
        {
            return VolumenM3Globalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Shares its name with the Volumenstrom overload below. C# picks between the two by the
        /// static type of the argument, so a KvWert always goes to KvWertM3HGlobalizer.
        /// </summary>
        public static double GetGlobalValueInM3H(this KvWert value)
        {
            return KvWertM3HGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInM3H(this Volumenstrom value)
        {
            return VolumenstromM3HGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInMm(this Länge value)
        {
            return LängeMmGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Durchmesser is a separate type from Länge, so a diameter goes to DurchmesserGlobalizer
        /// and not to LängeMmGlobalizer.
        /// </summary>
        public static double GetGlobalValueInMm(this Durchmesser value)
        {
            return DurchmesserGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInMm2(this Fläche value)
        {
            return FlächeMm2Globalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInMs(this StrömungsGeschwindigkeit value)
        {
            return StrömungsgeschwindigkeitMsGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInW(this Leistung value)
        {
            return LeistungWGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInWm(this WärmestromRohr value)
        {
            return WärmestromRohrWmGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInWmK(this Wärmeleitfähigkeit value)
        {
            return WärmeleitfähigkeitWmkGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Same method name as the Wärmeleitfähigkeit overload above; the argument type alone
        /// chooses which globalizer runs.
        /// </summary>
        public static double GetGlobalValueInWmK(this WärmeDurchgungskoeffizientRohr value)
        {
            return WärmeDurchgungskoeffizientRohrWmkGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInLtrProSekHa(this Regenspende value)
        {
           return RegenspendenLtrProSekHaGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValue(this ZetaWert value)
        {
           return ZetaWertGlobalizer.Global.GetDoubleValue(value);
        }
        /// <summary>
        /// Verhältnis has three readers: this unsuffixed one, Prozent and CmProMeter. Each uses a
        /// different globalizer.
        /// </summary>
        public static double GetGlobalValue(this Verhältnis value)
        {
            return VerhältnisWertGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInProzent(this Verhältnis value)
        {
            return VerhältnisProzentGlobalizer.Global.GetDoubleValue(value);
        }
        public static double GetGlobalValueInCmProMeter(this Verhältnis value)
        {
            return VerhältnisCmProMeterGlobalizer.Global.GetDoubleValue(value);
        }
    }
}
