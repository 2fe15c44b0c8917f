/*
 * Carries the pressure limits and switches for one dimensioning run. Each configured undershoot
 * and overshoot limit also starts a settable current value, so a run can change the current limit
 * while the option value stays unchanged. The two static limits of 200 and 2000 hPa are not used
 * by the rest of this class.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    public class DimensionierungsParameter
    {
        public static readonly DruckVerlust MaxDruckUnterschreitungIntern = DruckVerlust.FromHPa(200);
        public static readonly DruckVerlust MaxDruckÜberschreitungIntern = DruckVerlust.FromHPa(2000);

        public DruckVerlust MaxDruckUnterschreitungAktuell { get; set; }
        public DruckVerlust MaxDruckUnterschreitungsOption { get; }
        public DruckVerlust MaxDruckÜberschreitungsOption { get; }
        public DruckVerlust MaxDruckÜberschreitungAktuell { get; set; }
        public bool PositiverRestdruckUngünstigstenFließweg { get; }
        public bool RohrverjüngungInEinzelanschluss { get; }

        public DimensionierungsParameter(DruckVerlust maxDruckUnterschreitungsOption, DruckVerlust maxDruckÜberschreitungsOption, bool positiverRestdruckUngünstigstenFließweg, bool rohrverjüngungInEinzelanschluss)
        {
            MaxDruckUnterschreitungsOption = maxDruckUnterschreitungsOption;
            // Current and option values are equal right after construction; only the current ones
            // can be changed later.
            MaxDruckUnterschreitungAktuell = maxDruckUnterschreitungsOption;
            MaxDruckÜberschreitungsOption = maxDruckÜberschreitungsOption;
            MaxDruckÜberschreitungAktuell = maxDruckÜberschreitungsOption;
            PositiverRestdruckUngünstigstenFließweg = positiverRestdruckUngünstigstenFließweg;
            RohrverjüngungInEinzelanschluss = rohrverjüngungInEinzelanschluss;
        }

    }
}
