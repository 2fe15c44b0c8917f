/*
 * Editor for room air symbols, built on HeizlastEntityEditor; it also lists ICadEntityEditor
 * directly, which the base already implements.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.EntityModel.Editors;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Entities.Gebäude.LuftWasserAdapter;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

/// <summary>
/// Diese Datei enthält den Editor für Raumluftsymbole.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public class RaumluftEditor : HeizlastEntityEditor, ICadEntityEditor
    public class RaumluftEditor : HeizlastEntityEditor<RaumluftEntity>, ICadEntityEditor
    {
        #region public override bool EditEntities(CadDocument cadDocument, IEnumerable<RaumluftEntity> entities)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EditEntities(CadDocument cadDocument, IEnumerable<RaumluftEntity> entities)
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
