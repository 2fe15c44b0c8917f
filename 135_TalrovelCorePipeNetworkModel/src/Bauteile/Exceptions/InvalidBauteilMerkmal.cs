/*
 * Declares seven named cases, each an Aktiviere or Deaktiviere of a Bauteil feature, numbered 0 to
 * 6 in declaration order.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions
{
    public enum InvalidBauteilMerkmal
    {
        DeaktiviereSpülVerbraucherInRing,

        DeaktiviereNutzungsEinheitInRing,

        AktiviereZweitenZulauf,

        AktiviereSollGedämmtSein,

        DeaktiviereSollGedämmtSein,

        AktiviereSollBeheiztSein,

        DeaktiviereSollBeheiztSein
    }
}
