/*
 * Copies the name, description, demand figure and peak time from a DIN 4708 profile adapter into a
 * flat report row. The values are read once in the constructor, so later changes to the adapter do
 * not show here.
 */
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708;
using System;

namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public class BedarfsprofilDin4708Result : BedarfsprofilResult
    {
        public BedarfsprofilDin4708Result(BedarfsprofilNachDin4708Adapter bedarfsprofilDin4708)
        {
            Bezeichnung = bedarfsprofilDin4708.Name;
            Beschreibung = bedarfsprofilDin4708.Beschreibung;
            Bedarfskennzahl = bedarfsprofilDin4708.BedarfsprofilNachDin4708.Bedarfskennzahl;  //Wichtige Parameter vom DIN Bedarfsprofil
            BedarfsspitzeUhrzeit = bedarfsprofilDin4708.BedarfsspitzeUhrzeit; //Wichtige Parameter vom DIN Bedarfsprofil
        }

        public double Bedarfskennzahl { get; set; }
        public TimeSpan BedarfsspitzeUhrzeit { get; set; }
    }
}
