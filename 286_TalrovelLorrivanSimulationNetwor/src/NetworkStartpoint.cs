using System;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Network
{
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Common.Physics.Kennlinien;

    using Contract.Network;

    using PressureLoss;

    /// <summary>
    /// Beschreibt eine Wasserquelle.
    /// </summary>
    [Serializable]
    public class NetworkStartpoint : INetworkStartpoint
    {
        /// <summary>
        /// Datenreihe, die die Kennlinie beschreibt.
        /// </summary>
        [NonSerialized]
        private DatenReihe<Volumenstrom, Druck> _datenreihe;

        /// <summary>
        /// Datenreihe, die die Kennlinie beschreibt.
        /// </summary>
        private DatenReihe<Volumenstrom, Druck> Datenreihe => _datenreihe ?? (_datenreihe = new DatenReihe<Volumenstrom, Druck>(CharacteristicLine.Select(p => new WertePaar<Volumenstrom, Druck>(p.VolumeFlow, p.Pressure)).ToArray()));

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="NetworkStartpoint"/>.
        /// </summary>
        /// <param name="id">Id des Starts</param>
        /// <param name="pressure">Druck der an dieser Quelle herrscht</param>
        /// <param name="description">Beschreibung des Starts</param>
        public NetworkStartpoint(PartId id, Druck pressure, string description = null)
            : this(id, new[] { new InputCharacteristicLineCurvePoint(Volumenstrom.Zero, pressure), new InputCharacteristicLineCurvePoint(Volumenstrom.FromM3ProH(100000.0), pressure) }, description)
        {
        }

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="NetworkStartpoint"/>.
        /// </summary>
        /// <param name="id">Id des Starts</param>
        /// <param name="characteristicLine">Gibt die Drücke zu vorgegebenen Volumenströmen. Bezieht sich immer auf positive Volumenströme. Ganzes Dreieck oder nur eine Seite.</param>
        /// <param name="description">Beschreibung des Starts</param>
        public NetworkStartpoint(PartId id, InputCharacteristicLineCurvePoint[] characteristicLine, string description = null)
        {
            CharacteristicLine = characteristicLine;
            Description = description;
            Id = id;
        }

        /// <summary>
        /// Gibt die Kennlinie der aktuellen Quelle an.
        /// </summary>
        public InputCharacteristicLineCurvePoint[] CharacteristicLine { get; }

        /// <summary>
        /// Optionale Beschreibung für die Quelle.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Id der Quelle.
        /// </summary>
        public PartId Id { get; }

        /// <summary>
        /// Gibt den Druck am Start für einen bestimmten Volumenstrom zurück.
        /// </summary>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <returns>Austrittsdruck am Start</returns>
        public Druck GetPressure(Volumenstrom volumenstrom)
        {
            if (double.IsNaN(volumenstrom.InLtrProH)) return Druck.Zero;

            return Datenreihe.ErzeugendeFunktion(Volumenstrom.FromLtrProH(Math.Abs(volumenstrom.InLtrProH)));
        }
    }
}
