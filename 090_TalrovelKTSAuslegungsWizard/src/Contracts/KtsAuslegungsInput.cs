/*
 * Carries the design parameters handed to the wizard: the peak and circulation flow rates, the PWC
 * winter and PWH temperatures, the circulation spread, and the fresh water stations offered for
 * selection.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.AuslegungsWizard.Contracts
{
    public class KtsAuslegungsInput
    {
        #region Properties

        public Volumenstrom SpitzenVolumenstrom { get; set; }

        public Volumenstrom ZirkulationsVolumenstrom { get; set; }

        public Temperatur PwcWinterTemperatur { get; set; }

        public Temperatur PwhTemperatur { get; set; }

        public TemperaturDifferenz ZirkulationsSpreizung { get; set; }

        public DatanormLink[] VerfügbareFrischwasserstationen { get; set; }

        #endregion Properties
    }
}
