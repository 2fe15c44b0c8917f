using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;

namespace Talrovel.KTS.Extensions
{
    public static class ZirkulationsProfilExtensions
    {
        /// <summary>
        /// Volumenstrom im Desinfektionsfall berechnen, bezogen auf eine Temperatur von 75°C im Volumenstrom.
        /// </summary>
        /// <param name="zirkulationsProfil">Zirkulationsprofil.</param>
        /// <param name="temperaturPwh">Betriebstemperatur der Pwh am Ausgang des Wärmeerzeugers.</param>
        /// <returns>Volumenstrom im Desinfektionsfall.</returns>
        public static Volumenstrom GetVolumenstromDesinfektionsFall(this ZirkulationsProfil zirkulationsProfil,
            Temperatur temperaturPwh)
        {
            return zirkulationsProfil.ZirkulationsVolumenstrom.Value * (75 / temperaturPwh.InGradC);
        }
    }
}
