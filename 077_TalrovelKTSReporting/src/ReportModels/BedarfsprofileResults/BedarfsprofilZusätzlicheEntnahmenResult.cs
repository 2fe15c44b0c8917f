/*
 * Turns a profile's withdrawals into report rows. The constructor copies the name and description,
 * then copies seven values from each withdrawal into a new Entnahme, keeping the source order; an
 * empty source gives an empty list rather than null.
 */
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch;
using System.Collections.Generic;

namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public class BedarfsprofilZusätzlicheEntnahmenResult : BedarfsprofilResult
    {
        public BedarfsprofilZusätzlicheEntnahmenResult(Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Bedarfsprofil bedarfsprofilZusätzlicheEntnahmen)
        {
            Bezeichnung = bedarfsprofilZusätzlicheEntnahmen.Name;
            Beschreibung = bedarfsprofilZusätzlicheEntnahmen.Beschreibung;
            Entnahmen = new List<Entnahme>();
            foreach (var entnahme in bedarfsprofilZusätzlicheEntnahmen.Entnahmen)
            {
                // Every entry must be a ZusätzlicheEntnahme: for any other type `as` gives null
                // and the property reads below throw NullReferenceException.
                var zusätzlicheEntnahme = entnahme as ZusätzlicheEntnahme;
                var neueEntnahme = new Entnahme()
                {
                    Vorgang = zusätzlicheEntnahme.Vorgang,
                    Anzahl = zusätzlicheEntnahme.Anzahl,
                    Volumenstrom = zusätzlicheEntnahme.Volumenstrom,
                    Auslauftemperatur = zusätzlicheEntnahme.Auslauftemperatur,
                    GleichzeitigkeitOptionen = zusätzlicheEntnahme.GleichzeitigkeitOptionen,
                    UhrzeitBis = zusätzlicheEntnahme.UhrzeitBis,
                    UhrzeitVon = zusätzlicheEntnahme.UhrzeitVon
                };
                Entnahmen.Add(neueEntnahme);
            }
        }

        public List<Entnahme> Entnahmen { get; set; }
    }
}
