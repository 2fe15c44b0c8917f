/*
 * Holds one heating fitting product: its nominal size, housing details, operating limits,
 * connections and mass. It also carries five arrays of type-specific setting records (A, B, C, D
 * and I). Nullable quantities mean the value was not supplied. All the arrays and the connection
 * list start empty rather than null, so readers can enumerate them without null checks unless a
 * setter assigns null.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using System.Collections.Generic;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class HzArmaturDaten : ProduktDaten
    {
        public int Nennweite { get; set; }

        public TypspezifischeDatenA[] TypspezifischeDatenA { get; set; } = new TypspezifischeDatenA[0];

        public TypspezifischeDatenB[] TypspezifischeDatenB { get; set; } = new TypspezifischeDatenB[0];

        public TypspezifischeDatenC[] TypspezifischeDatenC { get; set; } = new TypspezifischeDatenC[0];

        public TypspezifischeDatenD[] TypspezifischeDatenD { get; set; } = new TypspezifischeDatenD[0];

        public TypspezifischeDatenI[] TypspezifischeDatenI { get; set; } = new TypspezifischeDatenI[0];

        public string GehäuseBauform { get; set; }

        public string GehäuseWerkstoff { get; set; }

        public Temperatur? MaximaleBetriebsTemperatur { get; set; }

        public Druck? MaximalerBetriebsDruck { get; set; }

        /// <summary>
        /// Starts as an empty, mutable list, so connections can be added straight away without
        /// creating the list first.
        /// </summary>
        public List<AnschlussDaten> Anschlüsse { get; set; } = new List<AnschlussDaten>();

        public Masse? Masse { get; set; }

        public KvWert? KvsWert { get; set; }
    }
}
