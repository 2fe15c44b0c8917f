/*
 * Bundles a consumer's volume flow, variant and flow-calculation type in one serializable object;
 * the constructor sets all three, and the public setters let callers change them later.
 */
using System;
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung
{
    /// <summary>
    /// Auszug der Datensätze-DTO-Daten. Hier im Contract-Projekt damit unabhängig von der Datenhaltung (vgl. MongoDB) benutzt werden kann
    /// </summary>
    [Serializable]
    public class VerbraucherDaten
    {
        public Volumenstrom Volumenstrom { get; set; }
        public VerbraucherVariante VerbraucherVariante { get; set; }
        public DurchflussBerechnungsTyp DurchflussBerechnungsTyp { get; set; }

        public VerbraucherDaten(Volumenstrom volumenstrom, VerbraucherVariante verbraucherVariante, DurchflussBerechnungsTyp? durchflussBerechnungsTyp)
        {
            Volumenstrom = volumenstrom;
            VerbraucherVariante = verbraucherVariante;
            // A null durchflussBerechnungsTyp becomes the enum's default value (its zero member),
            // so the property never holds null.
            DurchflussBerechnungsTyp = durchflussBerechnungsTyp.GetValueOrDefault();
        }
    }
}
