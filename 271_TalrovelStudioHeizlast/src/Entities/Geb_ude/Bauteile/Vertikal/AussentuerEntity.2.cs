using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class AussentuerEntity : TuerEntity
    {
    }
}
