/*
 * A serializable TuerEntity subtype that adds only a public parameterless constructor, which lets
 * it serve as the type argument of TuerGraphic<TEntity>.
 */
using System.Xml.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class InnentuerEntity : TuerEntity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InnentuerEntity()
        {
        }
    }
}
