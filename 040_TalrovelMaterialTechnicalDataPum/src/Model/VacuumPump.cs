using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
    /// <summary>
    /// Eine Vakuumpumpe mit einer Tabelle der maximalen Schlauchlänge je Steighöhe.
    /// </summary>
    [Serializable]
    public class VacuumPump : PumpBase, IVacuumPump
    {
        private List<KeyValuePair<Länge, Länge>> _maximaleSchlauchlängen = new List<KeyValuePair<Länge, Länge>>();

        /// <summary>
        /// Erzeugt eine Vakuumpumpe.
        /// </summary>
        public VacuumPump() : base(AvailablePumpOperatingModes.Pmax)
        {
        }

        public int MaximaleAnzahlSammelTanks { get; set; }

        public Länge MaximaleHöheDruckseite { get; set; }

        public Länge MaximaleHöheSaugseite { get; set; }

        public IGeometrieAnschlussDaten Anschluss { get; set; }

        /// <summary>
        /// Die Paare Steighöhe / maximale Schlauchlänge, nach der Steighöhe geordnet.
        /// </summary>
        public IEnumerable<KeyValuePair<Länge, Länge>> MaximaleSchlauchlängen
        {
            get => _maximaleSchlauchlängen.ToList();
            set => _maximaleSchlauchlängen = value.OrderBy(p => p.Key.InMeter).ToList();
        }

        public Länge MinimaleSteighöhe => _maximaleSchlauchlängen.First().Key;

        public Länge MaximaleSteighöhe => _maximaleSchlauchlängen.Last().Key;

        /// <summary>
        /// Interpoliert linear zwischen den beiden Tabellenzeilen, die die Steighöhe einschließen;
        /// außerhalb der Tabelle gilt die Länge der nächsten Zeile.
        /// </summary>
        public Länge GetMaximaleSchlauchlänge(Länge steigHöhe)
        {
            var paare = _maximaleSchlauchlängen;
            if (steigHöhe <= paare[0].Key)
                return paare[0].Value;

            for (var i = 0; i < paare.Count - 1; i++)
            {
                if (steigHöhe <= paare[i + 1].Key)
                {
                    var anteil = (steigHöhe - paare[i].Key) / (paare[i + 1].Key - paare[i].Key);
                    return paare[i].Value + (paare[i + 1].Value - paare[i].Value) * anteil;
                }
            }

            return paare[paare.Count - 1].Value;
        }

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return new[] { Anschluss };
        }
    }
}
