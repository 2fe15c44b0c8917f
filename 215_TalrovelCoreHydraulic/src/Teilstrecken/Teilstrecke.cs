using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Eine Teilstrecke ist die Folge der Einbauteile zwischen zwei Knoten des Rohrnetzes, in der
    /// Medium und Volumenstrom gleich bleiben. Die Daten je Betriebsfall hängen an der Teilstrecke.
    /// </summary>
    [Serializable]
    public partial class Teilstrecke
    {
        private readonly List<Einbauteil> _einbauteile;
        private readonly Dictionary<BetriebsFall, ITeilstreckenDatenDesBetriebsFalls> _datenDerBetriebsFälle = new Dictionary<BetriebsFall, ITeilstreckenDatenDesBetriebsFalls>();
        private TeilstreckenMerkmale _merkmale;

        public Teilstrecke(Einbauteil[] einbauteile,
            Medium medium,
            Anschluss eingangVonBauteilAnStartNode,
            Anschluss ausgangVonBauteilAnStartNode,
            Anschluss eingangVonBauteilAnEndNode,
            Anschluss ausgangVonBauteilAnEndNode,
            string idVonVorgängerTeilstrecke = null,
            TeilstreckenMerkmale merkmale = null)
        {
            _einbauteile = (einbauteile ?? new Einbauteil[0]).ToList();
            Medium = medium;
            EingangVonBauteilAnStartNode = eingangVonBauteilAnStartNode;
            AusgangVonBauteilAnStartNode = ausgangVonBauteilAnStartNode;
            EingangVonBauteilAnEndNode = eingangVonBauteilAnEndNode;
            AusgangVonBauteilAnEndNode = ausgangVonBauteilAnEndNode;
            _merkmale = merkmale ?? new TeilstreckenMerkmale();
            // Eine neue Teilstrecke setzt die Nummerierung ihres Vorgängers fort.
            if (_merkmale.TeilstreckenId == null)
                _merkmale.TeilstreckenId = (idVonVorgängerTeilstrecke ?? Guid.NewGuid().ToString()) + "-ext";
            AuslegungsFließrichtung = Fließrichtung.VonStartNachEnde;
            // Each two-connection part learns which of its connections faces the start node: the
            // one joined to the part before it, the first part the one not joined to the next.
            for (var i = 0; i < _einbauteile.Count; i++)
            {
                if (_einbauteile[i] is BauteilMitZweiAnschlüssen bauteil)
                    bauteil.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten = i > 0
                        ? bauteil.Anschluss2.AngeschlosseneEinbauteile?.Contains(_einbauteile[i - 1]) == true
                        : i + 1 < _einbauteile.Count
                            ? bauteil.Anschluss1.AngeschlosseneEinbauteile?.Contains(_einbauteile[i + 1]) == true
                            : bauteil.Anschluss2 == eingangVonBauteilAnStartNode;
            }
        }

        public TeilstreckenMerkmale Merkmale
        {
            get => _merkmale;
            set => _merkmale = value ?? throw new ArgumentNullException(nameof(value));
        }

        public string TeilstreckenId => Merkmale.TeilstreckenId;

        public Medium Medium { get; set; }

        public ITeilstreckenNode StartNode { get; set; }

        public ITeilstreckenNode EndNode { get; set; }

        public Anschluss EingangVonBauteilAnStartNode { get; }

        public Anschluss AusgangVonBauteilAnStartNode { get; }

        public Anschluss EingangVonBauteilAnEndNode { get; }

        public Anschluss AusgangVonBauteilAnEndNode { get; }

        /// <summary>
        /// Die Fließrichtung, in der die Teilstrecke ausgelegt wird.
        /// </summary>
        public Fließrichtung AuslegungsFließrichtung { get; set; }

        /// <summary>
        /// Der Betriebsfall, nach dem die Teilstrecke ausgelegt wird.
        /// </summary>
        public virtual BetriebsFall AuslegungsBetriebsFall => BetriebsFall.None;

        public ITeilstreckenDatenDesBetriebsFalls AuslegungsFall => GetTeilstreckenDatenDesBetriebsFalls(AuslegungsBetriebsFall);

        private IRohr _rohr;

        /// <summary>
        /// Das ausgelegte Rohr der Teilstrecke. Die Daten jedes Betriebsfalls behalten die mit dem Rohr berechneten Werte,
        /// mit dem sie zuerst gelesen wurden: ein neues Rohr verwirft sie.
        /// </summary>
        public IRohr Rohr
        {
            get => _rohr;
            set
            {
                if (_rohr == value)
                    return;
                _rohr = value;
                foreach (var daten in _datenDerBetriebsFälle.Values)
                    daten.ResetVolumenstromabhängigeDaten();
            }
        }

        /// <summary>
        /// Die Einbauteile in Auslegungsfließrichtung.
        /// </summary>
        public IEnumerable<Einbauteil> Einbauteile => AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Enumerable.Reverse(_einbauteile) : _einbauteile;

        /// <summary>
        /// Die Hauptbauteile der Einbauteile, jedes nur einmal.
        /// </summary>
        public IEnumerable<IRohrnetzBauteil> Bauteile => _einbauteile.Select(e => (IRohrnetzBauteil)e.HauptBauteil).Distinct();

        public void AddBauteil(Einbauteil einbauteil)
        {
            _einbauteile.Add(einbauteil);
        }

        /// <summary>
        /// Die festgelegte Länge, sonst die Summe der Längen der Einbauteile.
        /// </summary>
        public Länge Länge => Merkmale.FestgelegteLänge ?? GezeichneteLänge;

        public Länge GezeichneteLänge => new Länge(_einbauteile.OfType<IBauteilMitLänge>().Sum(b => b.Länge.InMeter));

        public ITeilstreckenDatenDesBetriebsFalls GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall betriebsFall)
        {
            if (!_datenDerBetriebsFälle.TryGetValue(betriebsFall, out var daten))
            {
                daten = new TeilstreckenDatenDesBetriebsFalls(this, betriebsFall) { Fließrichtung = AuslegungsFließrichtung };
                _datenDerBetriebsFälle.Add(betriebsFall, daten);
            }

            return daten;
        }

        public IEnumerable<ITeilstreckenDatenDesBetriebsFalls> TeilstreckenDatenDesBetriebsFalls => _datenDerBetriebsFälle.Values;

        public override string ToString()
        {
            return $"{GetType().Name}({TeilstreckenId})";
        }
    }
}
