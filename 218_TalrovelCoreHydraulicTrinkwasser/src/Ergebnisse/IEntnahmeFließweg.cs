using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    /// <summary>
    /// Draw-off flow path from the building entry to one consumer, with the pressure balance used
    /// to size its segments.
    /// </summary>
    public interface IEntnahmeFließweg : ITrinkwasserFließweg
    {
        /// <summary>
        /// Pressure left for pipe friction and single resistances in the segments after the fixed
        /// losses are subtracted.
        /// </summary>
        Druck GetVerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken();
        /// <summary>
        /// Available friction loss spread over the path length, used as the sizing target per
        /// metre.
        /// </summary>
        DruckVerlust GetVerfügbarenDruckVerlustProMeter();
        /// <summary>
        /// Actual segment loss including zeta values; compare with
        /// GetTeilstreckenDruckVerlustAusRohrreibung to separate the share of single resistances.
        /// </summary>
        DruckVerlust GetTeilstreckenDruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert();
        DruckVerlust GetTeilstreckenDruckVerlustAusRohrreibung();

        /// <summary>
        /// Fließdruck als Rest der zur Verfügung stehenden Drücke abzüglich der Druckverluste im Hausanschluss, im Wohnungswasserzähler, ggf. im Hauptfilter, ggf. bei Erzeugung 
        /// im Gebäude und den geodätischen Mehrhöhen. Alles bezogen auf den Bereich jenseits der Versorgungsleitungen im Gebäude
        /// </summary>
        Druck GetFließdruck();

        /// <summary>
        /// Ruhedruck als Druck im System ohne Stromfluss.
        /// Ruhedruck als Betrag aus Bilanzierung der Anfangsdrücke (Eintritt ins Gebäude) abzüglich der Druckverluste im Hausanschluss, 
        /// im Wohnungswasserzähler, ggf. im Hauptfilter und für die geodätischen Höhendifferenzen der Steigleitungen.
        /// Es wird davon ausgegangen, dass kein liftender Druckverlust in Reihenbauteilen entstehen kann
        /// </summary>
        new Druck GetRuhedruck();

        /// <summary>
        /// Minimum flow pressure the consumer requires at its draw-off point.
        /// </summary>
        Druck GetMindestFließDruck();
        /// <summary>
        /// Pressure loss from the height difference of GetGeodätischeHöhendifferenz.
        /// </summary>
        DruckVerlust GetGeodätischenDruckverlust();

        /// <summary>
        /// Positive Differenz zwischen Niveau des Verbrauchers zu Niveau des Eintritts ins Gebäude
        /// </summary>
        Länge GetGeodätischeHöhendifferenz();

        IEinzelVerbraucher GetVerbraucher();
        Druck BerechneVerfügbareRohrreibungsDruckdifferenz();
        DruckVerlust GetDruckverlustInDerHausanschlussleitung();
        Druck GetMindestdruckNachDemHauswasserzähler();
        DruckVerlust GetDruckverlustHausanschlussZähler();
        DruckVerlust GetDruckverlustWohnungsZähler();
        Druck GetMindestVersorgungsdruck();
        IStartBauteil GetStartBauteil();
        /// <summary>
        /// Returns the pressure regulating consumer on this path, if there is one.
        /// </summary>
        IDruckRegulierungsVerbraucher TryGetDruckRegulierungsVerbraucher();
    }
}
