/*
 * Holds the catalogue data of a FrischwasserStation component as read-only properties set once in
 * the constructor; the attribute lets GetComponent<FrischwasserStation> resolve it to
 * ComponentType.FrischwasserStation.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.FrischwasserStation)]
    public class FrischwasserStation : ComponentBase
    {
        /// <summary>
        /// Arguments are stored as given, without checks, and the arrays and the Pumpe object are
        /// kept by reference, so later changes the caller makes to them show through. Several int
        /// and double parameters sit side by side, so swapping two of them still compiles. The
        /// parameter order also differs from the property order.
        /// </summary>
        public FrischwasserStation(DatanormLink datanormLink, int anzahlGeraete, WaermetauscherArt waermetauscherAusführung, GeraeteTyp geraeteTyp, double minimaleAufstellflaechenBreite, double minimaleAufstellflaechenTiefe, int plattenanzahl, int nennweite, DatanormLink integriertePumpe, KennlinienPunkt[] kennliniePrimaer, KennlinienPunkt[] kennlinieSekundaer, Pumpe pumpe, KennlinienPunkt[] pumpenkennlinie, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            AnzahlGeraete = anzahlGeraete;
            WaermetauscherAusführung = waermetauscherAusführung;
            GeraeteTyp = geraeteTyp;
            MinimaleAufstellflaechenBreite = minimaleAufstellflaechenBreite;
            MinimaleAufstellflaechenTiefe = minimaleAufstellflaechenTiefe;
            Plattenanzahl = plattenanzahl;
            Nennweite = nennweite;
            IntegriertePumpe = integriertePumpe;
            KennliniePrimaer = kennliniePrimaer;
            KennlinieSekundaer = kennlinieSekundaer;
            Pumpe = pumpe;
            Pumpenkennlinie = pumpenkennlinie;
        }

        public int AnzahlGeraete { get; }

        /// <summary>
        /// IntegriertePumpe is only a DatanormLink, while Pumpe holds a full Pumpe component whose
        /// own Pumpenkennlinie is separate from this class's Pumpenkennlinie.
        /// </summary>
        public DatanormLink IntegriertePumpe { get; }

        public KennlinienPunkt[] KennliniePrimaer { get; }

        public KennlinienPunkt[] KennlinieSekundaer { get; }

        public double MinimaleAufstellflaechenBreite { get; }

        public double MinimaleAufstellflaechenTiefe { get; }

        public int Nennweite { get; }

        public int Plattenanzahl { get; }

        public Pumpe Pumpe { get; }

        public KennlinienPunkt[] Pumpenkennlinie { get; }

        public WaermetauscherArt WaermetauscherAusführung { get; }

        public GeraeteTyp GeraeteTyp { get; }
    }
}
