/*
 * A serializable FensterEntity subtype that inherits the window geometry and CreateDhciObj from
 * its base and changes only the BauteilTyp it reports.
 */
using System.Xml.Serialization;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class InnenfensterEntity : FensterEntity
    {
        /// <summary>
        /// FensterEntity does not override GetBauteilTyp, so this override replaces the answer
        /// inherited from further up the hierarchy; the nullable result may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BauteilTyp? GetBauteilTyp()
        {
            return default(BauteilTyp?);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InnenfensterEntity()
        {
        }

    }
}
