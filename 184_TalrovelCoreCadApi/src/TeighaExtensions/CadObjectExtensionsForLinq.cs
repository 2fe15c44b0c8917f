/*
 * Wraps any sequence of graphic objects in a new CadGraphicObjectCollection. The collection
 * initializer calls the collection's Add once, with the whole sequence.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.TeighaExtensions {
    public static class CadObjectExtensionsForLinq {
        public static CadGraphicObjectCollection AsCadGraphicObjectCollection(this IEnumerable<CadGraphicObject> cadObjects){
            return new CadGraphicObjectCollection() {cadObjects};
        }
    }
}
