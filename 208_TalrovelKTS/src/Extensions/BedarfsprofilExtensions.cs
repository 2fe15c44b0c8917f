/*
 * The per-minute power array of a demand profile as the contracts hold it: every withdrawal is
 * placed on a fresh Summenlinie between the cold-water default and the profile's hot-water
 * temperature; a circulation profile works between its hot-water temperature less its PWH-C
 * spread and that temperature.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung;
using BerechnungsOptionen = Talrovel.KTS.Services.Berechnung.BerechnungsOptionen;
using Bedarfsprofil = Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Bedarfsprofil;
using ZirkulationsProfil = Talrovel.KTS.Contracts.Options.Bedarfsermittlung.ZirkulationsProfil;

namespace Talrovel.KTS.Extensions
{
    public static class BedarfsprofilExtensions
    {
        public static Leistung[] GetEntnahmenAsLeistungsArray(this Bedarfsprofil bedarfsprofil)
        {
            var summenlinie = new Summenlinie();
            Temperatur kaltwasserTemperatur = BerechnungsOptionen.DefaultKaltwasserTemperatur;
            if (bedarfsprofil is ZirkulationsProfil zirkulationsProfil)
            {
                if (!zirkulationsProfil.PwhCSpreizung.HasValue) return summenlinie.EntnommeneLeistung;
                kaltwasserTemperatur = bedarfsprofil.WarmwasserTemperatur - zirkulationsProfil.PwhCSpreizung.Value;
            }

            foreach (var entnahme in bedarfsprofil.Entnahmen)
            {
                summenlinie.EntnehmeLeistung(entnahme.UhrzeitVon, entnahme.UhrzeitBis, entnahme.GetLeistung(kaltwasserTemperatur, bedarfsprofil.WarmwasserTemperatur));
            }

            return summenlinie.EntnommeneLeistung;
        }
    }
}
