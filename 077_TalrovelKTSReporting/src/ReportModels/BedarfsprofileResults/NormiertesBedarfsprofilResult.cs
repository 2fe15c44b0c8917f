/*
 * Reads a normed profile's name, description, reference-quantity label, reference value and
 * specific demand into a report row.
 */
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;

namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public class NormiertesBedarfsprofilResult : BedarfsprofilResult
    {
        public NormiertesBedarfsprofilResult(NormiertesBedarfsprofil normiertesBedarfsprofil)
        {
            Bezeichnung = normiertesBedarfsprofil.Name;
            Beschreibung = normiertesBedarfsprofil.Beschreibung;
            Bezugsgröße = normiertesBedarfsprofil.BezugsgrößeBezeichnung;
            // Anzahl holds the reference quantity's value, not a count of profiles, and as a
            // double it may be fractional.
            Anzahl = normiertesBedarfsprofil.BezugsgrößeWert;
            SpezifischerBedarf = normiertesBedarfsprofil.SpezifischerBedarf;
        }

        public double Anzahl { get; set; }
        public string Bezugsgröße { get; set; }
        public double SpezifischerBedarf { get; set; }
    }
}
