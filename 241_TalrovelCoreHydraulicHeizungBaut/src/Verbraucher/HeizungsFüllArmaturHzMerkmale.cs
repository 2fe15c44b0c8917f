/*
 * This is the feature type of the heating fill fitting and adds nothing to the terminating-fitting
 * features.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;

    [Serializable]
    public class HeizungsFüllArmaturHzMerkmale : HeizungsTerminierungsArmaturMerkmale
    {
    }
}
