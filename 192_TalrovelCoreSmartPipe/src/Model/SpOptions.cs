using System.Collections.Generic;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpOptions
    {
        /// <param name="entferneLeitungVorErsterFase">If true, removes the part of the target pipe leading from the anbindungsPoint to the first fase</param>
        /// <param name="chamferableLayers">List of Layers that can be chamfered, if the component is not too close to the ends of the target pipe</param>
        public SpOptions(IReadOnlyCollection<SpAnbindungsStrategie> anbindungStrategien, double? matchingLineSearchRadius, List<string> chamferableLayers = null,
            bool entferneLeitungVorErsterFase = false)
        {
            AnbindungStrategien = anbindungStrategien;
            ChamferableLayers = chamferableLayers ?? new List<string>();
            EntferneLeitungVorErsterFase = entferneLeitungVorErsterFase;
            MatchingLineSearchRadius = matchingLineSearchRadius;
        }

        public IReadOnlyCollection<SpAnbindungsStrategie> AnbindungStrategien { get; }

        /// <summary>
        /// If not set, the whole networks takeoff lines will be searched for a matching pipe
        /// </summary>
        public double? MatchingLineSearchRadius { get; }

        public IReadOnlyCollection<string> ChamferableLayers { get; }

        /// <summary>
        /// Removes the part of the main pipe from the AnbindungsPosition to the first Fase
        /// </summary>
        public bool EntferneLeitungVorErsterFase { get; }
    }

    public enum SpAnbindungsStrategie
    {
        Keine = 0,
        Einbauteil =1,
        AlternativEinbauteil = 2,
        TstückAbgang = 3,
        TstückDurchgang = 4,
        Stichleitung = 5
    }
}
