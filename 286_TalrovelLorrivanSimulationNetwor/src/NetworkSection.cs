using System;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Network
{
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;

    using Contract.Network;

    using PressureLoss;
    using Medium = Contract.Network.Medium;

    [Serializable]
    public class NetworkSection : INetworkSection
    {
        public NetworkSection(PartId id, PartId startingPart, PartId endingPart, NetworkPipe networkPipe, NetworkPart[] parts, Temperatur tu, Temperatur initialMediumTemperature, bool isCirculating = false, Medium medium = Medium.PWC, SectionType sectionType = SectionType.Default, Temperatur? fixOutputTemperature = null, Volumen? volume = null)
            : this(id, startingPart, endingPart, null, null, networkPipe, parts, tu, initialMediumTemperature, null, medium, isCirculating, sectionType, fixOutputTemperature, volume)
        {
        }

        public NetworkSection(PartId id, PartId startingPart, PartId endingPart, NetworkPipe networkPipe, NetworkPart[] parts, Temperatur tu, Temperatur initialMediumTemperature, ShutOffValve shutOffValve, bool isCirculating = false, Medium medium = Medium.PWC, SectionType sectionType = SectionType.Default, Temperatur? fixOutputTemperature = null, Volumen? volume = null)
            : this(id, startingPart, endingPart, null, null, networkPipe, parts, tu, initialMediumTemperature, shutOffValve, medium, isCirculating, sectionType, fixOutputTemperature, volume)
        {
        }

        public NetworkSection(PartId id, PartId startingPart, PartId endingPart, Tee startingTee, Tee endingTee, NetworkPipe networkPipe, NetworkPart[] parts, Temperatur tu, Temperatur initialMediumTemperature, bool isCirculating = false, Medium medium = Medium.PWC, SectionType sectionType = SectionType.Default, Temperatur? fixOutputTemperature = null, Volumen? volume = null)
            : this(id, startingPart, endingPart, startingTee, endingTee, networkPipe, parts, tu, initialMediumTemperature, null, medium, isCirculating, sectionType, fixOutputTemperature, volume)
        {
        }

        public NetworkSection(PartId id, PartId startingPart, PartId endingPart, Tee startingTee, Tee endingTee, NetworkPipe networkPipe, NetworkPart[] parts, Temperatur tu, Temperatur initialMediumTemperature, ShutOffValve shutOffValve, Medium medium, bool isCirculating = false, SectionType sectionType = SectionType.Default, Temperatur? fixOutputTemperature = null)
            : this(id, startingPart, endingPart, startingTee, endingTee, networkPipe, parts, tu, initialMediumTemperature, shutOffValve, medium, isCirculating, sectionType, fixOutputTemperature, null)
        {
        }

        public NetworkSection(PartId id, PartId startingPart, PartId endingPart, Tee startingTee, Tee endingTee, NetworkPipe networkPipe, NetworkPart[] parts, Temperatur tu, Temperatur initialMediumTemperature, ShutOffValve shutOffValve, Medium medium, bool isCirculating = false, SectionType sectionType = SectionType.Default, Temperatur? fixOutputTemperature = null, Volumen? volume = null)
        {
            NetworkPipe = networkPipe;
            Parts = parts;
            Id = id;
            StartingPart = startingPart;
            EndingPart = endingPart;
            StartingTee = startingTee;
            EndingTee = endingTee;
            Tu = tu;
            Medium = medium;
            IsCirculating = isCirculating;
            ShutOffValve = shutOffValve ?? new ShutOffValve(ShutOffValveType.None, PartId.Empty);
            SectionType = sectionType;
            InitialMediumTemperature = initialMediumTemperature;
            FixOutputTemperature = fixOutputTemperature;
            Volume = volume;
        }

        public PartId EndingPart { get; }

        public Tee EndingTee { get; }

        ITee INetworkSection.EndingTee => EndingTee;

        public Temperatur? FixOutputTemperature { get; }

        public PartId Id { get; }

        public Temperatur InitialMediumTemperature { get; }

        public bool IsCirculating { get; }

        Länge INetworkSection.Length => NetworkPipe.Length;

        public Medium Medium { get; }

        public NetworkPipe NetworkPipe { get; }

        public NetworkPart[] Parts { get; }

        public SectionType SectionType { get; }

        public ShutOffValve ShutOffValve { get; }

        public PartId StartingPart { get; }

        public Tee StartingTee { get; }

        ITee INetworkSection.StartingTee => StartingTee;

        public Temperatur Tu { get; }

        public Volumen? Volume { get; }

        public bool CanFlowThrough(FlowDirection flowDirection, Druck inputPressure, Druck outputPressure)
        {
            return flowDirection == FlowDirection.Forward ? (!Parts.Any(p => p.ForwardPressureLoss is Lock) && !Parts.Any(p => p.ForwardPressureLoss is PressureReducer && outputPressure >= ((PressureReducer)p.ForwardPressureLoss).OutputPressure) && !Parts.Any(p => p.ForwardPressureLoss is Dea && outputPressure > ((Dea)p.ForwardPressureLoss).OutputPressure)) : (!Parts.Any(p => p.BackwardPressureLoss is Lock) && !Parts.Any(p => p.BackwardPressureLoss is PressureReducer && inputPressure >= ((PressureReducer)p.BackwardPressureLoss).OutputPressure) && !Parts.Any(p => p.BackwardPressureLoss is Dea && inputPressure > ((Dea)p.BackwardPressureLoss).OutputPressure));
        }

        /// <summary>
        /// Gibt zurück, ob eine turbulente Strömung vorliegt.
        /// </summary>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <param name="mediumTemperatur">Mediumtemperatur</param>
        /// <returns>True, falls turbulente Strömung vorliegt. False, falls laminare Strömung vorliegt.</returns>
        public bool GetIsTurbulent(Volumenstrom volumenstrom, Temperatur mediumTemperatur)
        {
            if (NetworkPipe.Length <= Länge.Zero) return true;
            return NetworkPipe.GetIsTurbulent(volumenstrom, mediumTemperatur);
        }

        /// <summary>
        /// Liefert den Ausgangsdruck des Druckminderers oder des DEA`s dieses Strangs ab, falls vorhanden.
        /// Ansonsten wird Druck.Zero zurückgegeben.
        /// </summary>
        public Druck GetOutputSetting4DruckmindererDea(FlowDirection direction)
        {
            IPressureReducer pressureReducer = GetPressureReducerDea(direction);
            return pressureReducer?.OutputPressure ?? Druck.Zero;
        }

        /// <summary>
        /// Gibt den Druckverlust zurück, der durch diesen Strang am vorgegebenen Volumenstrom entsteht.
        /// </summary>
        /// <param name="direction">Flussrichtung</param>
        /// <param name="volumeflow">Volumenstrom</param>
        /// <param name="startSituation">Durchflusssituation im Start-T-Stück</param>
        /// <param name="endSituation">Durchflusssituation im End-T-Stück</param>
        /// <param name="inputPressure">Startdruck, der am Anfang des Strangs herrscht</param>
        /// <param name="outputPressure">Enddruck, der am Ende des Strangs herrscht</param>
        /// <param name="calculationTemperatur">Berechnungstemperatur</param>
        /// <returns>Druckverlust, der entsteht</returns>
        public DruckVerlust GetPressureLoss(FlowDirection direction, Volumenstrom volumeflow, TeeFlowSituation startSituation, TeeFlowSituation endSituation, Druck inputPressure, Druck outputPressure, Temperatur calculationTemperatur)
        {
            if (volumeflow < Volumenstrom.Zero) volumeflow *= -1d;
            DruckVerlust druckVerlust = DruckVerlust.Zero;

            druckVerlust += GetPressureLossLxR(direction, volumeflow, inputPressure, outputPressure, calculationTemperatur);
            druckVerlust += GetPressureLossZ(direction, volumeflow, startSituation, endSituation, inputPressure, outputPressure, calculationTemperatur);
            druckVerlust += GetPressureLossApparte(direction, volumeflow, inputPressure, outputPressure, calculationTemperatur);
            druckVerlust += GetPressureLoss4DruckmindererDea(direction, volumeflow, inputPressure, outputPressure, calculationTemperatur);

            if (druckVerlust > Lock.ConstantPressureLoss) druckVerlust = Lock.ConstantPressureLoss;

            return druckVerlust;
        }

        /// <summary>
        /// Gibt den Druckverlust zurück, der durch die Druckminderer und das DEA dieses Strangs am vorgegebenen Volumenstrom (für die gegebene Richtung) entsteht.
        /// </summary>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <param name="direction">FlussRichtung</param>
        /// <param name="inputPressure">Druck, der am Anfang des Strangs herrscht</param>
        /// <param name="outputPressure">Druck, der am Ende des Strangs herrscht</param>
        /// <param name="calculationTemperatur">Berechnungstemperatur</param>
        public DruckVerlust GetPressureLoss4DruckmindererDea(FlowDirection direction, Volumenstrom volumenstrom, Druck inputPressure, Druck outputPressure, Temperatur calculationTemperatur)
        {
            if (double.IsNaN(volumenstrom.InLtrProH)) return DruckVerlust.Zero;
            if (volumenstrom < Volumenstrom.Zero) throw new Exception("Der Volumenstrom darf nicht negativ sein.");

            Druck druck = direction == FlowDirection.Forward ? inputPressure : outputPressure;
            Druck hinterdruck = direction == FlowDirection.Forward ? outputPressure : inputPressure;

            return Parts
                .Where(p => p.PressureLossType == PressureLossType.PressureReducer)
                .Sum(p => p.GetPressureLoss(direction, volumenstrom, calculationTemperatur, druck, hinterdruck));
        }

        /// <summary>
        /// Gibt den Druckverlust zurück, der durch die Apparate dieses Strangs am vorgegebenen Volumenstrom (für die gegebene Richtung) entsteht.
        /// </summary>
        /// <param name="direction">Flussrichtung</param>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <param name="inputPressure">Druck, der am Anfang des Strangs herrscht</param>
        /// <param name="outputPressure">Druck, der am Ende des Strangs herrscht</param>
        /// <param name="calculationTemperatur">Berechnungstemperatur</param>
        public DruckVerlust GetPressureLossApparte(FlowDirection direction, Volumenstrom volumenstrom, Druck inputPressure, Druck outputPressure, Temperatur calculationTemperatur)
        {
            if (double.IsNaN(volumenstrom.InLtrProH)) return DruckVerlust.Zero;
            if (volumenstrom < Volumenstrom.Zero) throw new Exception("Der Volumenstrom darf nicht negativ sein.");

            Druck druck = direction == FlowDirection.Forward ? inputPressure : outputPressure;
            Druck hinterdruck = direction == FlowDirection.Forward ? outputPressure : inputPressure;

            return Parts
                .Where(p => p.PressureLossType == PressureLossType.Apparate)
                .Sum(p => p.GetPressureLoss(direction, volumenstrom, calculationTemperatur, druck, hinterdruck));
        }

        /// <summary>
        /// Gibt den Druckverlust zurück, der durch die Rohrleitung dieses Strangs am vorgegebenen Volumenstrom (für die gegebene Richtung) entsteht.
        /// </summary>
        /// <param name="direction">Flussrichtung</param>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <param name="inputPressure">Druck, der am Anfang des Strangs herrscht</param>
        /// <param name="outputPressure">Druck, der am Ende des Strangs herrscht</param>
        /// <param name="calculationTemperatur">Berechnungstemperatur</param>
        public DruckVerlust GetPressureLossLxR(FlowDirection direction, Volumenstrom volumenstrom, Druck inputPressure, Druck outputPressure, Temperatur calculationTemperatur)
        {
            if (volumenstrom < Volumenstrom.Zero) throw new Exception("Der Volumenstrom darf nicht negativ sein.");

            var druck = direction == FlowDirection.Forward ? inputPressure : outputPressure;
            var hinterdruck = direction == FlowDirection.Forward ? outputPressure : inputPressure;

            return NetworkPipe.GetPressureLoss(volumenstrom, calculationTemperatur, druck, hinterdruck);
        }

        /// <summary>
        /// Gibt den Druckverlust zurück, der durch die Zeta-Werte dieses Strangs am vorgegebenen Volumenstrom (für die gegebene Richtung) entsteht.
        /// </summary>
        /// <param name="direction">Flussrichtung</param>
        /// <param name="volumenstrom">Volumenstrom</param>
        /// <param name="startSituation">Durchflusssituation im Start-T-Stück</param>
        /// <param name="endSituation">Durchflusssituation im End-T-Stück</param>
        /// <param name="inputPressure">Druck, der am Anfang des Strangs herrscht</param>
        /// <param name="outputPressure">Druck, der am Ende des Strangs herrscht</param>
        /// <param name="calculationTemperatur">Berechnungstemperatur</param>
        public DruckVerlust GetPressureLossZ(FlowDirection direction, Volumenstrom volumenstrom, TeeFlowSituation startSituation, TeeFlowSituation endSituation, Druck inputPressure, Druck outputPressure, Temperatur calculationTemperatur)
        {
            if (double.IsNaN(volumenstrom.InLtrProH)) return DruckVerlust.Zero;
            if (volumenstrom < Volumenstrom.Zero) throw new Exception("Der Volumenstrom darf nicht negativ sein.");

            Druck druck = direction == FlowDirection.Forward ? inputPressure : outputPressure;
            Druck hinterdruck = direction == FlowDirection.Forward ? outputPressure : inputPressure;

            DruckVerlust druckverlust = Parts
                .Where(p => p.PressureLossType == PressureLossType.Zeta)
                .Sum(p => p.GetPressureLoss(direction, volumenstrom, calculationTemperatur, druck, hinterdruck));

            if (StartingTee != null && startSituation != TeeFlowSituation.None)
                druckverlust += StartingTee.GetPressureLoss(volumenstrom, startSituation);
            if (EndingTee != null && endSituation != TeeFlowSituation.None)
                druckverlust += EndingTee.GetPressureLoss(volumenstrom, endSituation);

            return druckverlust;
        }

        /// <summary>
        /// Liefert das Ausgangsdruck-Setting des evtl. in diesem Strang eingebauten DEA`s bzw. Druckminderers.
        /// Ansonsten wird null zurückgegeben.
        /// </summary>
        /// <param name="direction">Optional die direction, um festzustellen, ob der Druckminderer richtig eingebaut ist.
        /// Wenn keine Richtung übergeben wird, wird nach einem Druckminderer in beiden Richtungen gesucht.</param>
        /// <returns>Falls der Druckminderer/das Dea richtig eingebaut ist Druckregler, ansonsten null.</returns>
        public IPressureReducer GetPressureReducerDea(FlowDirection? direction = null)
        {
            if (direction == null)
                return Parts.Select(p => p.ForwardPressureLoss).Concat(Parts.Select(p => p.BackwardPressureLoss)).OfType<IPressureReducer>().SingleOrDefault();
            if (direction == FlowDirection.Forward)
                return Parts.Select(p => p.ForwardPressureLoss).OfType<IPressureReducer>().SingleOrDefault();
            return Parts.Select(p => p.BackwardPressureLoss).OfType<IPressureReducer>().SingleOrDefault();
        }

        public Volumen GetVolume() => Volume ?? NetworkPipe.Volume;

        /// <summary>
        /// Wandelt die Instanz in eine Zeichenfolge des aktuellen Objekts um.
        /// </summary>
        /// <returns>Eine Zeichenfolge, die das aktuelle Objekt darstellt.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString() => $"ID: {Id} - ({StartingPart} => {EndingPart})";
    }
}
