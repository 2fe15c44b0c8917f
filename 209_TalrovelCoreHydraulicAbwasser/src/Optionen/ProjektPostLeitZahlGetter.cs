namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Liefert die Postleitzahl des Projekts (leer, wenn keine erfasst ist); der Abwasserbericht sucht damit den Ort der Regenspende.
    /// </summary>
    public delegate string ProjektPostLeitZahlGetter();
}
