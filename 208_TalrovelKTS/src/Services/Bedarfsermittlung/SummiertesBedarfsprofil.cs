/*
 * Builds a per-minute demand profile that adds up several other profiles. Entnahmen always holds
 * 1440 one-minute slots starting at flow zero. Calculate rebuilds them, takes each member
 * profile's power array in kW, and converts every positive value back to a flow at the default
 * cold- and hot-water temperatures. It then adds that flow into the matching minute slot. The
 * result is one combined flow per minute of the day.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    /// <summary>
    /// Kapselt die Berechnung des Gesamtbedarfs einer summierten Bedarfsberechnung.
    /// </summary>
    public class SummiertesBedarfsprofil : Bedarfsprofil
    {
        public SummiertesBedarfsprofil()
        {
            Bedarfsprofile = new List<Bedarfsprofil>();
            // Fills the 1440 empty slots at construction, so Entnahmen is usable before the first
            // Calculate.
            InitializeEntnahmen();
        }

        public List<Bedarfsprofil> Bedarfsprofile { get; set; }

        public override string TechnischeKurzBeschreibung
        {
            get { return "Der Gesamtbedarf aller Bedarfsprofile."; }
        }

        /// <summary>
        /// Führt eine Berechung auf allen im Bedarfsprofil enthaltenen Berechnungen durch.
        /// </summary>
        public void Calculate()
        {
            // Starting from fresh zero slots means a repeated Calculate doesn't add the same
            // profiles twice.
            InitializeEntnahmen();

            foreach (Bedarfsprofil bedarfsProfil in Bedarfsprofile)
            {
                var einzelBedarfsProfilLeistung = bedarfsProfil.GetEntnahmenAsLeistungsArray().Select(s => s.InKW).ToArray();

                AddEntnahmenFromLeistungsArray(einzelBedarfsProfilLeistung);
            }
        }

        private void AddEntnahmenFromLeistungsArray(double[] leistung)
        {
            // Index i is the minute of the day. Each member's array must have at least 1440
            // entries, or indexing throws.
            for (int i=0;i< 1440;i++)
            {
                if (leistung[i] > 0)
                {
                    var v = Wasser.Fluid.ConvertLeistungToVolumenstrom(Leistung.FromKW(leistung[i]),
                        BerechnungsOptionen.DefaultKaltwasserTemperatur, BerechnungsOptionen.DefaultWarmwasserTemperatur);
                    // The quiet setter skips 1440 separate notifications. A single "Entnahmen"
                    // notification follows the loop.
                    Entnahmen[i].SetVolumenstromQuite(Entnahmen[i].Volumenstrom + v);
                }
            }
            OnPropertyChanged("Entnahmen");
        }

        private void InitializeEntnahmen()
        {
            var minutes = new List<Entnahme>();
            for (int i = 0; i < 1440; i++)
            {
                // Slot i spans minute i to i+1. For example, i = 0 gives 00:00–00:01 and i = 1439
                // gives 23:59–24:00. Von is set before Bis so the setter's ordering rule doesn't
                // move Bis.
                var entnahme = new Entnahme
                {
                    UhrzeitVon = new System.TimeSpan(0, i, 0),
                    UhrzeitBis = new System.TimeSpan(0, i + 1, 0),
                    Volumenstrom = Volumenstrom.Zero
                };
                minutes.Add(entnahme);
            }
            Entnahmen = new ObservableCollection<Entnahme>( minutes);
        }
    }
}
