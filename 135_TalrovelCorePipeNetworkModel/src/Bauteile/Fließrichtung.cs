/*
 * Flow direction within a pipe section; the default value is Unbekannt.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public enum Fließrichtung
    {
        Unbekannt = 0,
        VonStartNachEnde = 1,
        VonEndeNachStart = 2,
        Auslegungsrichtung,
        VonEndKnotenNachStartKnoten,
        Ausström_Stich_Übergang,
    }
}
