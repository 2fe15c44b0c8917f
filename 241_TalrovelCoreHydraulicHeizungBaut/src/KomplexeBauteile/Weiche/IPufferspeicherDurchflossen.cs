/*
 * Contract for a flow-through buffer storage in a hydraulic separator. It holds specified and
 * calculated recharge power, the upper volume to recharge, bridging times, charging times at peak
 * and without load, and four segments for two flow and two return sides.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;

public interface IPufferspeicherDurchflossen : IBauteilMitProdukt, IRohrnetzBauteil
{
    Leistung? NachladeLeistung { get; set; }

    Leistung? BerechneteNachladeLeistung { get; set; }

    /// <summary>
    /// Der Wasserinhalte des Pufferspeichers im oberen Teil (was nachgeladen werden soll).
    /// </summary>
    Volumen? VolumenMin { get; set; }

    /// <summary>
    /// Read-only, unlike its actual-value counterpart in minutes, and its name states no unit.
    /// </summary>
    double? ÜberbrückungsZeit { get; }

    double? ÜberbrückungsZeitIstInMin { get; set; }

    double? LadezeitBeiSpitzeInMin { get; set; }

    double? LadezeitOhneLastInMin { get; set; }


    HydraulischeWeicheSegment Vorlauf1 { get; }

    HydraulischeWeicheSegment Vorlauf2 { get; }

    HydraulischeWeicheSegment Rücklauf1 { get; }

    HydraulischeWeicheSegment Rücklauf2 { get; }
}
