using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Rohr für Heizungs,- Solar,- Trinkwasser,- Raumkühlungs- und Propangas- Rohrleitungen - Rohrberechnung 
    /// </summary>
    public interface IRohr : IBauteilMitZweiAnschlüssen, IRohrSystemProdukt
    {
        /// <summary>
        /// Gibt den Außendurchmesser eines Rohres an
        /// </summary>
        Durchmesser Aussendurchmesser {get;}

        /// <summary>
        /// Gibt den Rohrinhalt angegeben in Liter pro Meter bei den darrin verlaufendem Medium an
        /// </summary>
        double InhaltInLiterProMeter {get;}

        /// <summary>
        /// Gibt den Innendurchmesser eines Rohres an
        /// </summary>
        Durchmesser Innendurchmesser {get;}

        /// <summary>
        /// Gibt die Nennweite DN eines Rohres an
        /// </summary>
        int Nennweite {get;}

        /// <summary>
        /// Gibt den Nenndruck eines Rohres an
        /// </summary>
        string Nenndruck {get;}

        /// <summary>
        /// Gibt die Rohrlänge an einem Rohr an
        /// </summary>
        Länge RohrLänge {get;}
        /// <summary>
        /// Optional because not every pipe has a delivery form; the enum starts at 1, so a default
        /// of 0 would not be a defined member and null stands for "unknown" instead.
        /// </summary>
        Lieferform? Lieferform { get; }

        /// <summary>
        /// Gibt die nutzbare Rohrlänge an einem rohr an
        /// </summary>
        Länge NutzbareRohrLänge {get;}

        /// <summary>
        /// Gibt die Rohrrachheit am Rohr an
        /// </summary>
        Länge Rohrrauhigkeit {get;}

        /// <summary>
        /// Gibt den spezifischen Wärmeverlust am Rohr an
        /// </summary>
        double SpezifischerWärmeverlustInWProMK {get;}

        /// <summary>
        /// Gibt des Rohrs Wandstärke an
        /// </summary>
        Länge Wandstärke {get;}

        /// <summary>
        /// Gibt die Wärmeleitfähigkeit des Rohres an
        /// </summary>
        Wärmeleitfähigkeit MittlereWärmeleitfähigkeitRohr {get;}

        /// <summary>
        /// Gibt die Wanddicke eines Rohres an
        /// </summary>
        Länge WanddickeRohr {get;}

        /// <summary>
        /// Gibt die mittlere Wärmeleitfähigkeit der Dämmung an
        /// </summary>
        Wärmeleitfähigkeit? MittlereWärmeleitfähigkeitDämmung {get;}

        /// <summary>
        /// Gibt die Wanddicke der Dämmung an
        /// </summary>
        Länge? WanddickeDämmung {get;}

        /// <summary>
        /// Gibt an ob das Rohr vorgedämmt ist (true / false)
        /// </summary>
        bool IsVorgedämmt {get;}

        /// <summary>
        /// Gibt das Rohr Außendurchmesserschema an z.B. Kupferrohre oder V-Rohre
        /// </summary>
        string DaMals {get;}

        /// <summary>
        /// Gibt an, ob man das Rohr biegen kann
        /// true = Rohr ist biegbar
        /// </summary>
        bool IsBiegbar {get;}

        /// <summary>
        /// Gibt den Biegeradius an
        /// </summary>
        Länge? MinimalerBiegeRadius {get;}

        /// <summary>
        /// Gibt an ob das Rohr Standartmäßig gebogen ist
        /// </summary>
        bool WirdGebogenVerlegtDefaultWert {get;}

        /// <summary>
        /// Gibt den Eingang des Bauteiles an
        /// </summary>
        IGeometrieAnschlussDaten Eingang {get;}

        /// <summary>
        /// Gibt den Ausgang des Bauteiles an
        /// </summary>
        IGeometrieAnschlussDaten Ausgang {get;}

        /// <summary>
        /// Gibt den EinzelwiderstandsKurzzeichenAsString an
        /// </summary>
        string EinzelwiderstandsKurzzeichenAsString {get;}

        /// <summary>
        /// Gibt die maximale Betriebstemperatur an
        /// </summary>
        Temperatur? MaximaleBetriebsTemperatur { get; }

        /// <summary>
        /// Gibt den maximalen Betriebsdruck an
        /// </summary>
        Druck? MaximalerBetriebsDruck { get; }

        /// <summary>
        /// Gibt an, ob dieses Bauteil zertifiziert ist.
        /// </summary>
        bool Zertifiziert { get; }

        /// <summary>
        /// Gibt die erlaubten Rohrmedien als IEnumerable an
        /// </summary>
        System.Collections.Generic.IEnumerable<Medium> AllowedMedien { get; }

        /// <summary>
        /// Prüft, ob Medium erlaubt ist
        /// </summary>
        /// <param name="medium">Das Medium das gecheckt werden soll</param>
        bool IsMediumAllowed(Medium medium);
    }
}
