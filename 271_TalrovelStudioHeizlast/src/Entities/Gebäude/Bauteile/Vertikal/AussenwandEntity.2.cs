/*
 * Exterior wall entity whose GetBauteilTyp override returns null.
 */
using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class AussenwandEntity : WandEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }
}
