/*
 * Builds a whole-day draw profile at one-minute resolution by summing the profiles held in
 * Bedarfsprofile. Each child profile is read as a power array in kW. Every minute with positive
 * power is converted back into a flow between the default cold and warm water temperatures and
 * added to the matching minute slot. The constructor only creates empty slots, so Calculate has to
 * run after the children are filled.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Extensions;

namespace Talrovel.KTS.Bedarfsermittlung
{
    internal class ProfilErzeuger
    {
        public ProfilErzeuger()
        {
        }
    }

    public class SummiertesBedarfsprofil : Bedarfsprofil
    {
        /// <summary>
        /// Number of minute slots, and also the number of power entries read from each child
        /// profile, so every child array needs at least this many entries.
        /// </summary>
        private const int MinutenProTag = 1440;

        public SummiertesBedarfsprofil()
        {
            Bedarfsprofile = new List<Bedarfsprofil>();
            InitializeEntnahmen();
        }

        public List<Bedarfsprofil> Bedarfsprofile { get; set; }
        public override string TechnischeKurzBeschreibung => "Der Gesamtbedarf aller Bedarfsprofile.";

        public void Calculate()
        {
            // Rebuilding the slots first keeps repeated calls from adding the children a second
            // time.
            InitializeEntnahmen();

            // add each profile to `Entnahmen`
            foreach (var summiertesBedarfsprofil in Bedarfsprofile)
            {
                var leistung = summiertesBedarfsprofil.GetEntnahmenAsLeistungsArray(false).Select(s => s.InKW).ToArray();
                AddEntnahmenFromLeistungsArray(leistung);
            }
        }

        private void AddEntnahmenFromLeistungsArray(double[] leistung)
        {
            for (int i = 0; i < MinutenProTag; i++)
            {
                // Zero and negative minutes are skipped, so a minute with negative power leaves
                // its slot unchanged instead of lowering it.
                if(leistung[i] > 0.0) {
                    var entnahme = Wasser.Fluid.ConvertLeistungToVolumenstrom(Leistung.FromKW(leistung[i]),
                        BerechnungsOptionen.DefaultKaltwasserTemperatur,
                        BerechnungsOptionen.DefaultWarmwasserTemperatur);

                    Entnahmen[i].Volumenstrom += entnahme;
                }
            }
        }

        private void InitializeEntnahmen()
        {
            var entnahmen = new List<Entnahme>();

            for (int i = 0; i < MinutenProTag; i++)
            {
                var entnahme = new Entnahme
                {
                    UhrzeitVon = new System.TimeSpan(0, i, 0), UhrzeitBis = new System.TimeSpan(0, i + 1, 0),
                    Volumenstrom = Volumenstrom.Zero
                };

                entnahmen.Add(entnahme);
            }

            // A new collection replaces Entnahmen, so code holding the previous collection keeps
            // the old values.
            Entnahmen = new ObservableCollection<Entnahme>(entnahmen);
        }
    }
}
