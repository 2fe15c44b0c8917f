/*
 * Defines the base type for validation rules: each rule can be switched on or off, carries a
 * priority, and checks a calculation result through Validate.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Berechnung;
namespace Talrovel.KTS.Services.Validation.Rules
{
    public abstract class ValidationRule
    {
        /// <summary>
        /// New rules start enabled. Priority keeps the int default of 0 until it is set.
        /// </summary>
        protected ValidationRule()
        {
            IsEnabled = true;
        }

        public bool IsEnabled { get; set; }

        public int Priority { get; set; }

        internal abstract void Validate(BerechnungsErgebnis berechnungsErgebnis,
                DruckVerlust? maximalerDruckverlust = null,
                Temperatur? maximaleWärmequellenVorlaufTemperatur = null);
    }
}
