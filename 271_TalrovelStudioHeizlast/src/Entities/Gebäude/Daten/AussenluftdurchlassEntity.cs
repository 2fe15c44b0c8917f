/*
 * Registered CAD entity built on RaumluftEntity. IsUeberstroemung always returns false, so
 * RaumluftEditor will not edit it together with overflow symbols.
 */
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [CadEntityRegistration("AussenluftdurchlassEntity", "Außenluftdurchlass", "DEND_HL_RLT_ZU")]
    [Serializable]
    public class AussenluftdurchlassEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return false;
        }
    }
}
