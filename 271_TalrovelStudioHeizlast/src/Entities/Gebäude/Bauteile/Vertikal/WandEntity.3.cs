using System.Xml.Serialization;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Haustechnik.Rohrnetz.EntityModel.RohrnetzSystem.References;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Helferlein;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Gebaeude;
using Talrovel.Studio.Heizlast.Dhci;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public partial class WandEntity : VertikalesBauteilEntity
    {
    }
}
