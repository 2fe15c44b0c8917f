/*
 * Copies the control difference from the balancing options onto every part in the heating result's
 * sections that supports one.
 */
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class RegulierVentilVorbereitungsRegel
    {
        #region Methods

        public static void Execute(IHeizungsAuslegungsErgebnis heizungsErgebnis, HeizungHydraulischerAbgleichOptionen abgleichOptionen)
        {
            // Despite its name this holds all built-in parts. Distinct makes a part that appears
            // in several sections get set only once.
            var allRegulierVentile = heizungsErgebnis.AlleTeilstrecken.SelectMany(ts => ts.Einbauteile).Distinct();

            var einstellbareRegulierVentile = allRegulierVentile.OfType<IBauteilMitRegelDifferenz>();

            foreach (var rv in einstellbareRegulierVentile)
            {
                rv.SetRegelDifferenz(abgleichOptionen.RegelDifferenz);
            }
        }


        #endregion
      
    }
}
