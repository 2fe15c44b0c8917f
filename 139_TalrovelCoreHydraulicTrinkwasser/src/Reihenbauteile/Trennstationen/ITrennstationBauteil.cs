/*
 * Describes a Trennstation component in the pipe network that has a Datanorm link and reuses
 * DruckRegulierungsEinheitMerkmale as its features.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;

public interface ITrennstationBauteil : IBauteilMitDatanormLink,
                                        IRohrnetzBauteil
{
    DruckRegulierungsEinheitMerkmale Merkmale { get; }

    /// <summary>
    /// Förderstrom is nullable, so an implementation may report no flow value and callers must
    /// handle null.
    /// </summary>
    Volumenstrom? Förderstrom { get; }
}
