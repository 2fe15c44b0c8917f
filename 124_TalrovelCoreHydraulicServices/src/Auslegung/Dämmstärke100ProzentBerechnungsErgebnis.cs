/*
 * Holds a Länge value Dämmstärke100Prozent and a flag MaxDämmstärkeÜberschritten, both set once in
 * the constructor and read-only within the assembly.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Services.Auslegung;

internal class Dämmstärke100ProzentBerechnungsErgebnis
{
    public Dämmstärke100ProzentBerechnungsErgebnis(Länge dämmstärke100Prozent, bool maxDämmstärkeÜberschritten)
    {
        Dämmstärke100Prozent = dämmstärke100Prozent;
        MaxDämmstärkeÜberschritten = maxDämmstärkeÜberschritten;
    }

    internal Länge Dämmstärke100Prozent { get; }

    internal bool MaxDämmstärkeÜberschritten { get; }
}
