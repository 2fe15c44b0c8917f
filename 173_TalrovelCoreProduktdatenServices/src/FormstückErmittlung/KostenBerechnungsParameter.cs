using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    /// <summary>
    /// Sammelt die Übergänge und Adapter einer Adapterkombination und berechnet daraus deren Kosten:
    /// jeder Adapter kostet 1, ein nicht kraftschlüssiger Adapter zusätzlich 0,5, jeder Übergang
    /// zwischen Anschlüssen verschiedenen Durchmessers 1, und jeder Wechsel der Richtung, in der sich
    /// der Durchmesser entlang der Kette ändert (ansteigend/abfallend, eine Nennweitenverjüngung), 10.
    /// </summary>
    internal class KostenBerechnungsParameter
    {
        private const double KostenJeAdapter = 1;
        private const double KostenJeNichtKraftschlüssigemAdapter = 0.5;
        private const double KostenJeDurchmesserwechselAmÜbergang = 1;
        private const double KostenJeÄnderungDurchmesserAnsteigendOderAbfallend = 10;

        private DurchmesserAnsteigendOderAbfallend? _letzteRichtung;

        public int AnzahlAdapter { get; private set; }

        public int AnzahlNichtKraftschlüssigerAdapter { get; private set; }

        public int AnzahlDurchmesserwechselAmÜbergang { get; private set; }

        /// <summary>
        /// Wie oft der Durchmesser entlang der Kette von ansteigend auf abfallend wechselt oder umgekehrt.
        /// </summary>
        public int AnzahlÄnderungDurchmesserAnsteigendOderAbfallend { get; private set; }

        public void AddParameterFürÜbergang(IGeometrieAnschlussDaten vonAnschluss, IGeometrieAnschlussDaten zuAnschluss)
        {
            if (vonAnschluss.MinimalerVerbindungsdurchmesserInMillimeter != zuAnschluss.MinimalerVerbindungsdurchmesserInMillimeter)
            {
                AnzahlDurchmesserwechselAmÜbergang++;
                AddRichtung(vonAnschluss, zuAnschluss);
            }
        }

        public void AddParameterFürAdapter(IGeometrieAnschlussDaten eingang, IGeometrieAnschlussDaten ausgang, bool kraftschlüssig)
        {
            AnzahlAdapter++;
            if (!kraftschlüssig)
                AnzahlNichtKraftschlüssigerAdapter++;
            AddRichtung(eingang, ausgang);
        }

        public double BerechneKosten()
        {
            return AnzahlAdapter * KostenJeAdapter
                   + AnzahlNichtKraftschlüssigerAdapter * KostenJeNichtKraftschlüssigemAdapter
                   + AnzahlDurchmesserwechselAmÜbergang * KostenJeDurchmesserwechselAmÜbergang
                   + AnzahlÄnderungDurchmesserAnsteigendOderAbfallend * KostenJeÄnderungDurchmesserAnsteigendOderAbfallend;
        }

        private void AddRichtung(IGeometrieAnschlussDaten von, IGeometrieAnschlussDaten zu)
        {
            var d1 = von.MinimalerVerbindungsdurchmesserInMillimeter;
            var d2 = zu.MinimalerVerbindungsdurchmesserInMillimeter;
            if (d1 == d2)
                return;
            var richtung = d2 > d1 ? DurchmesserAnsteigendOderAbfallend.Ansteigend : DurchmesserAnsteigendOderAbfallend.Abfallend;
            if (_letzteRichtung != null && _letzteRichtung != richtung)
                AnzahlÄnderungDurchmesserAnsteigendOderAbfallend++;
            _letzteRichtung = richtung;
        }
    }
}
