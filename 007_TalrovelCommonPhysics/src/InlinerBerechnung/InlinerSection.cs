using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.InlinerBerechnung
{
    /// <summary>
    /// Die Daten einer Teilstrecke für die Temperaturberechnung von Inliner-Leitungen.
    /// </summary>
    public class InlinerSection
    {
        /// <param name="id">Id der Teilstrecke.</param>
        /// <param name="außendurchmesserDämmung">Außendurchmesser inklusive Dämmung.</param>
        /// <param name="außendurchmesser">Außendurchmesser des Rohres.</param>
        /// <param name="hydraulischerDurchmesser">Hydraulischer Durchmesser.</param>
        /// <param name="innendurchmesser">Innendurchmesser des Rohres.</param>
        /// <param name="lambdaRohr">Wärmeleitfähigkeit des Rohres.</param>
        /// <param name="lambdaDämmung">Wärmeleitfähigkeit der Dämmung.</param>
        /// <param name="länge">Länge der Teilstrecke.</param>
        /// <param name="umgebungsluftTemperatur">Temperatur der Umgebungsluft.</param>
        /// <param name="fließgeschwindigkeit">Fließgeschwindigkeit.</param>
        /// <param name="volumenstrom">Volumenstrom.</param>
        /// <param name="startTemperaturCallback">Liefert die Starttemperatur der Teilstrecke zur Temperatur davor, oder null.</param>
        public InlinerSection(string id, Durchmesser außendurchmesserDämmung, Durchmesser außendurchmesser, Durchmesser hydraulischerDurchmesser,
            Durchmesser innendurchmesser, Wärmeleitfähigkeit lambdaRohr, Wärmeleitfähigkeit lambdaDämmung, Länge länge,
            Temperatur umgebungsluftTemperatur, StrömungsGeschwindigkeit fließgeschwindigkeit, Volumenstrom volumenstrom,
            Func<Temperatur, Temperatur> startTemperaturCallback)
        {
            Id = id;
            AußendurchmesserDämmung = außendurchmesserDämmung;
            Außendurchmesser = außendurchmesser;
            HydraulischerDurchmesser = hydraulischerDurchmesser;
            Innendurchmesser = innendurchmesser;
            LambdaRohr = lambdaRohr;
            LambdaDämmung = lambdaDämmung;
            Länge = länge;
            UmgebungsluftTemperatur = umgebungsluftTemperatur;
            Fließgeschwindigkeit = fließgeschwindigkeit;
            Volumenstrom = volumenstrom;
            StartTemperaturCallback = startTemperaturCallback;
        }

        public string Id { get; }

        public Durchmesser AußendurchmesserDämmung { get; }

        public Durchmesser Außendurchmesser { get; }

        public Durchmesser HydraulischerDurchmesser { get; }

        public Durchmesser Innendurchmesser { get; }

        public Wärmeleitfähigkeit LambdaRohr { get; }

        public Wärmeleitfähigkeit LambdaDämmung { get; }

        public Länge Länge { get; }

        public Temperatur UmgebungsluftTemperatur { get; }

        public StrömungsGeschwindigkeit Fließgeschwindigkeit { get; }

        public Volumenstrom Volumenstrom { get; }

        public Func<Temperatur, Temperatur> StartTemperaturCallback { get; }
    }
}
