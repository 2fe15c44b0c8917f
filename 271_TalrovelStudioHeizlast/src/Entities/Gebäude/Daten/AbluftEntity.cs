/*
 * Exhaust-air symbol entity built on RaumluftEntity. IsUeberstroemung always returns false, so
 * RaumluftEditor treats it as a non-overflow symbol.
 */
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [CadEntityRegistration("AbluftEntity", "Abluft", "DEND_HL_RLT_AB")]
    [Serializable]
    public class AbluftEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return false;
        }
    }
}
