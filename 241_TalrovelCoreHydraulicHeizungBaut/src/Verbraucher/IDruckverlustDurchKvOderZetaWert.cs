/*
 * Contract for parts whose pressure loss is described by a nullable Kv or zeta value, with a
 * method returning a text description.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

#region IFußbodenHeizungsSegment

public interface IDruckverlustDurchKvOderZetaWert
{
    KvWert? KvWert { get; }

    ZetaWert? ZetaWert { get; }

    string GetBeschreibung();
}
#endregion
