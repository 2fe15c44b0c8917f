/*
 * Contract for deciding whether connections fit each other. It offers three operations: a full
 * check of two connection descriptions, a check of form codes alone with opt-in permission for
 * Nipp/Nipp and Muff/Muff pairs, and a lookup of the connection types compatible with a given
 * connection.
 */
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.Contracts
{
    /// <summary>
    /// The defaults are the strict case: Nipp/Nipp and Muff/Muff pairs are refused and the form
    /// code is checked, so callers checking plant connections must pass prüfeAnschlussForm as
    /// false. SindAnschlussFormenKompatibel needs only the two form codes, so forms can be tested
    /// before any diameter or connection type is known. GetKompatibleVerbindungsArten returns an
    /// array because one connection can match several connection types.
    /// </summary>
    public interface IAnschlussKompatibilitätsService
    {
        /// <summary>
        /// Die Methode prüft ob die Anschlüsse kompatibel zueinnader sind.
        /// Hier wird zwischen glieder- und kraftschlüssigen Anschlüssen unterschieden. Bei kraftschlüssigen Anschlüssen wird die Nennweite geprüft,
        /// bei gliederschlüssigen nicht.
        /// </summary>
        /// <param name="anschluss1"> der 1. Anschluss </param>
        /// <param name="anschluss2"> der 2. Anschluss </param>
        /// <param name="erlaubeNippNipp"> Bei gliederschlüssigen Anschlüssen wird bei NippNipp Anschlüssen nur gprüft ob die Verbindungsarten gleich sind.  </param>
        /// <param name="erlaubeMuffMuff"> Bei gliederschlüssigen Anschlüssen wird bei MuffMuff Anschlüssen nur gprüft ob die Verbindungsarten gleich sind. </param>
        /// <param name="prüfeAnschlussForm">
        /// Bei Anlagen ist die Zuordnung zu den Anschlüssenformen häufig falsch. Deshalb soll hier auch das Anschlussformkürzel nicht geprüft werden.
        /// (TC-DDD003001)
        /// </param>
        /// <returns> Die Methode liefert true zurück wenn die Anschlüsse kompatibel sind </returns>
        bool IsCompatibleTo(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, bool erlaubeNippNipp = false,
            bool erlaubeMuffMuff = false, bool prüfeAnschlussForm = true);
        
        /// <summary>
        /// Die Methode prüft ob die Anschlussformen Kompatibel sind. 
        /// Hier wird zwischen den Kombinationen Spitzende & Spitzende, Spitzende & Muffe, Spitzende & Nippende, Nippende & Nippende, Nippende & Muffe, Muffe & Muffe unterschieden.
        /// </summary>
        /// <param name="anschlussForm1"> Die Kennung der ersten Anschlussform </param>
        /// <param name="anschlussForm2"> Die Kennung der zweiten Anschlussform</param>
        /// <param name="erlaubeNippNipp"> Lässt Nippende & Nippende 2 Rohre zusammenstecken wenn true</param>
        /// <param name="erlaubeMuffMuff"> Lässt Muffe & Muffe Formstücke zusammenstecken wenn true</param>
        bool SindAnschlussFormenKompatibel(AnschlussFormKennung anschlussForm1, AnschlussFormKennung anschlussForm2,
            bool erlaubeNippNipp=false, bool erlaubeMuffMuff = false);

        /// <summary>
        /// Die Methode ermittelt zu jeder Verbindungsart die zugehörigen kompatiblen Verbindungsarten aus der MDB
        /// </summary>
        /// <param name="anschluss">Der Anschluss, zu dem kompatible Verbindungsarten ermittelt werden sollen.</param>
        /// <returns>Ein Array mit den kompatiblen Verbindungsarten.</returns>
        string[] GetKompatibleVerbindungsArten(IGeometrieAnschlussDaten anschluss);
    }
}
