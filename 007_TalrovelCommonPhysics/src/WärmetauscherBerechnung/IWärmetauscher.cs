/*
 * Describes a plate heat exchanger by plate count, plate area, wall thickness, plate thermal
 * conductivity and flow cross-section per gap. It also gives an effective flow cross-section for
 * each side.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    public interface IWärmetauscher
    {
        int PlattenAnzahl { get; set; }

        Fläche PlattenOberfläche { get; set; }

        Länge PlattenWandstärke { get; set; }

        Wärmeleitfähigkeit PlattenWärmeleitfähigkeit { get; set; }
        
        Fläche StrömungsQuerschnittJeSpalt { get; set; }

        Fläche GetEffektiverStrömungsquerschnitt(WärmetauscherSeite wärmetauscherSeite);
    }
}
