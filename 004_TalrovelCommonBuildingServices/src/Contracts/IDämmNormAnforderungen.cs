using Talrovel.Common.BuildingServices.Insulation;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Contracts
{
    /// <summary>
    /// Looks up the insulation the insulation standard requires for one pipe section from its
    /// dimensions, medium, temperatures and installation type.
    /// </summary>
    public interface IDämmNormAnforderungen
    {
        /// <summary>
        /// Inner diameter, outer diameter and nominal width are passed together, and each inline
        /// note says inner equals outer diameter here. The fluid temperature may be null.
        /// </summary>
        DämmNormAnforderung GetAnforderung(
            Durchmesser innenDurchmesserRohr          // Projektierte/ausgewählte Rohrdimension, hier nach Norm Innen- = Außen-Durchmesser
            , Durchmesser außenDurchmesserRohr        // Projektierte/ausgewählte Rohrdimension, hier nach Norm Innen- = Außen-Durchmesser
            , double nennweite                        // Projektierte/ausgewählte Rohrdimension, hier nach Norm Innen- = Außen-Durchmesser
            , Temperatur umgebungsTemperatur          // Für Sichtungsfaktor auf Außenlufttemperatur-Änderung
            , Medium teilstreckenMedium               // Welches Medium (Hydraulik-Definition anstelle Name/Bez.)
            , bool istZirkulierendeTeilstrecke        // Sichtungsfaktor auf Prozentwerte bei ohne Zirkulation
            , bool istEinzelStockwerksOderRingleitung // EFH/Ringleitung
            , bool istVerteilOderSteigleitung         // VBH=Verteilung (normal) oder Steigleitung (höhere Anforderungen, dickere Dämmung)
            , Temperatur? fluidTemperatur             // Anforderungsermittlung-relevante Fluid-Temperatur aus Kreislauf oder Event-Temperatur
            );

        /// <summary>
        /// Tells whether the standard sets any insulation requirement for this medium.
        /// </summary>
        bool HatAnforderung(Medium medium);

    }

}
