/*
 * A serializable WandEntity subtype whose public parameterless constructor meets the new()
 * constraint of WandGraphic<TEntity>.
 */
using System.Xml.Serialization;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Gebaeude;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class GaubenwandEntity : WandEntity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GaubenwandEntity()
        {
        }

        /// <summary>
        /// The return type is nullable, so callers must handle null as well as a BauteilTyp value;
        /// this override replaces the inherited answer for this wall type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BauteilTyp? GetBauteilTyp()
        {
            return default(BauteilTyp?);
        }

    }
}
