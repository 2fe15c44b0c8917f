/*
 * Wraps one segment of a storage water heater as a fitting with content. Inhalt asks the product
 * for its volume in the hot-water medium. It returns zero when there is no product or the product
 * cannot report a volume.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

[Serializable]
public class TrinkwasserErwärmerSegmentMitSpeicher : TrinkwasserErwärmerSegmentMitZetaWert, IEinbauteilMitInhalt, IRohrnetzBauteil
{
    public TrinkwasserErwärmerSegmentMitSpeicher(
        SpeicherTrinkwasserErwärmer trinkwasserErwärmer,
        AnschlussCollection anschlüsse,
        Func<ZetaWert> zetaWertProvider) : base(trinkwasserErwärmer, anschlüsse, zetaWertProvider) { }

    public Volumen Inhalt => (Produkt as IProduktMitInhalt)?.GetInhalt(Medium.Trinkwasserwarmleitung) ?? Volumen.Zero;

    /// <summary>
    /// Explicit implementation that forwards to the base Merkmale, so both views read and write the
    /// same object.
    /// </summary>
    BauteilMerkmale IRohrnetzBauteil.Merkmale
    {
        get => base.Merkmale;
        set => base.Merkmale = value;
    }
}
