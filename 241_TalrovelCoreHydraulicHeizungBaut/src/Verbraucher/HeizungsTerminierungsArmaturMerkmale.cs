/*
 * These are the features of terminating heating fittings; the type adds nothing to the generic
 * component features.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    [Serializable]
    public class HeizungsTerminierungsArmaturMerkmale : BauteilMerkmale
    {
    }
}
