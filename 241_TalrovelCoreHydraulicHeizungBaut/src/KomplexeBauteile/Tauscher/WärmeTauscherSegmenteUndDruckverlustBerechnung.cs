/*
 * Connects a WärmeTauscher to the pressure-loss calculation on its two sides. Each service reads
 * the kv and zeta values from one side's Merkmale, and each segment passes its service to its base
 * class and reports that side's fixed content as its volume. A segment's service should belong to
 * the same exchanger, because the segment reads its volume from the exchanger directly.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;

[Serializable]
public class WärmeTauscherVerbraucherDruckverlustBerechnungsService : IDruckverlustDurchKvOderZetaWert
{
    private readonly WärmeTauscher _wärmeTauscher;

    public WärmeTauscherVerbraucherDruckverlustBerechnungsService(WärmeTauscher wärmeTauscher)
    {
        _wärmeTauscher = wärmeTauscher;
    }

    /// <summary>
    /// Read from the exchanger on every access rather than copied in the constructor, so later
    /// changes to the consumer Merkmale are seen. Either value may be null.
    /// </summary>
    public KvWert? KvWert => _wärmeTauscher.Merkmale.Verbraucher.KvWert;

    public ZetaWert? ZetaWert => _wärmeTauscher.Merkmale.Verbraucher.ZetaWert;

    public string GetBeschreibung()
    {
        return "WT-Verbraucher-Vorlauf";
    }
}

[Serializable]
public class WärmeTauscherErzeugerDruckverlustBerechnungsService : IDruckverlustDurchKvOderZetaWert
{
    private readonly WärmeTauscher _wärmeTauscher;

    public WärmeTauscherErzeugerDruckverlustBerechnungsService(WärmeTauscher wärmeTauscher)
    {
        _wärmeTauscher = wärmeTauscher;
    }

    /// <summary>
    /// Works like the consumer service but reads the generator side's Merkmale.
    /// </summary>
    public KvWert? KvWert => _wärmeTauscher.Merkmale.Erzeuger.KvWert;

    public ZetaWert? ZetaWert => _wärmeTauscher.Merkmale.Erzeuger.ZetaWert;

    public string GetBeschreibung()
    {
        return "WT-Erzeuger-Vorlauf";
    }
}

[Serializable]
public class WärmeTauscherErzeugerStartSegment : SegmentMitKvOderZetaWert, IEinzelWiderstandMitZetaWert,
    IEinbauteilMitInhalt
{
    private readonly WärmeTauscher _wärmeTauscher;

    public WärmeTauscherErzeugerStartSegment(WärmeTauscher wärmeTauscher, WärmeTauscherErzeugerDruckverlustBerechnungsService service,
        AnschlussCollection anschlüsse) : base(
        service, anschlüsse)
    {
        _wärmeTauscher = wärmeTauscher;
    }

    /// <summary>
    /// An unset fixed content gives Volumen.Zero, so this volume is never null.
    /// </summary>
    public Volumen Inhalt => _wärmeTauscher.Merkmale.Erzeuger.FestgelegterInhalt ?? Volumen.Zero;
}

[Serializable]
public class WärmeTauscherVerbraucherSegment : ThermischerVerbraucherSegmentMitKvOderZetaWert,
    IEinbauteilMitInhalt
{
    private readonly WärmeTauscher _wärmeTauscher;

    public WärmeTauscherVerbraucherSegment(WärmeTauscher wärmeTauscher, WärmeTauscherVerbraucherDruckverlustBerechnungsService service,
        AnschlussCollection anschlüsse) : base(
        service,
        anschlüsse)
    {
        _wärmeTauscher = wärmeTauscher;
    }

    /// <summary>
    /// Reads the consumer side's fixed content, while the generator start segment reads the
    /// generator side's.
    /// </summary>
    public Volumen Inhalt => _wärmeTauscher.Merkmale.Verbraucher.FestgelegterInhalt ?? Volumen.Zero;
}
