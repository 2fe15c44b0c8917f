using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
    /// <summary>
    /// Das Interface ist ganz speziell für 3- oder höher-Wegeventile (per Stutzenart mit dem Thema verknüpft)
    /// und auch in ihr wird die Unterscheidung zwischen Vor- und Rücklauf durchführt, 
    /// weil bei manchen Programmen genau bekannt sein muss was vom der Vor- oder Rücklauf abzweigt.
    /// 
    /// 
    /// Hier sind die zusätzlichen Methoden, die für das übliche Rohrnetzbauteil hinzugefügt werden sollen.
    /// Jetzt werden alle Bauteile zwei Zetawerten haben (auch wenn man es per Datanormlink löst) 
    /// Es wird erwartet, dass das Bauteil intern Tabellen führt, die zu entsprechenden Abstimmsituationen passen
    /// </summary>
    public interface IVerzweigungsBauteil : IBauteilMitProdukt,IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink
    {
        /// <summary>
        /// Tells for a given segment whether it is the branching leg, which selects the zeta table
        /// to use.
        /// </summary>
        bool IstAbzweig(VerzweigungsSegment segment);

        /// <summary>
        /// Returns null where no branch angle is known for the segment.
        /// </summary>
        Winkel? TryGetAbzweigWinkel(VerzweigungsSegment segment);

        /// <summary>
        /// Returns null when the component has no zeta value for this connection situation, so
        /// callers must handle a missing loss coefficient.
        /// </summary>
        ZetaWert? TryGetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation);

        string GetBeschreibung();
    }

    /// <summary>
    /// Die Methoden sind  etwas verändert und hier können die Fließwege-spezifischen Methoden drin stehen,
    /// die aber auch statisch sind, also auf Datanormlink basieren.
    /// 
    /// Die Notwendigkeit dieser Schnittstelle ergibt sich, weil in Danicad 5er viele Daten in Datanormlinks, die aber pro Anschluss unterschiedlich sind.
    /// Weil IBauteilMitProdukt derzeit nicht nur pro Datanormlink sondern auch für Anschluss eindeutig suchen muss.
    /// der Datenhaushalt ist aber in iD inkonsistenter als in Danicad so dass man für Danicad eine kontextabhängige Suche braucht
    /// </summary>
    public interface IVerzweigungsSegment:IRohrnetzBauteil
    {
        /// <summary>
        /// Each segment points back to its owning branch component, so loss data can be looked up
        /// per connection.
        /// </summary>
        IVerzweigungsBauteil ParentBauteil { get; }

        bool IstAbzweig { get; }

        /// <summary>
        /// Unlike the component method, this returns a non-nullable zeta value for the segment.
        /// </summary>
        ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen anschlussSituation);

        /// <summary>
        /// Pressure loss of one segment from fluid, design flow, temperature and inner diameter;
        /// the connection situation selects the loss coefficient.
        /// </summary>
        Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckverlust(Talrovel.Common.Physics.Fluids.IFluid fluid, Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur, Durchmesser innenDurchMesser, EinzelwiderstandsKurzzeichen anschlussSituation);
    }
}
