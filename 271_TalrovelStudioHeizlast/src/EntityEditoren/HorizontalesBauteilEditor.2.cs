/*
 * Editor for horizontal building elements, plugged into the HeizlastEntityEditor base so that the
 * generic Edit call reaches the typed EditEntities below.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal.BauteilEintraege;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Horizontal;

/// <summary>
/// Diese Datei enthält den Editor für horizontale Bauteile.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public class HorizontalesBauteilEditor : HeizlastEntityEditor
    public class HorizontalesBauteilEditor : HeizlastEntityEditor<HorizontalesBauteilEntity>
    {
        #region public override bool EditEntities(CadDocument cadDocument, IEnumerable<HorizontalesBauteilEntity> entities)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EditEntities(CadDocument cadDocument, IEnumerable<HorizontalesBauteilEntity> entities)
        {
            // Reports success for any input, including an empty sequence, without reading the
            // entities or the document; callers of Edit therefore always receive true from this
            // editor.
            return true;
        }
        #endregion
    }
    #endregion
}
