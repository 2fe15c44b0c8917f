/*
 * Editor for room symbols of the heat load, plugged into the HeizlastEntityEditor base so that the
 * untyped Edit call, after casting to RaumEntity, reaches EditEntities below.
 */
using System.Collections.Generic;
using Talrovel.Studio.Services.Resources;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels.Gebaeude;
using Talrovel.Studio.CadApi.AcadSafe;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Ansicht3d.Editoren;
using Teigha.Geometry;

/// <summary>
/// Diese Datein enthält den Editor für Raumsymbole der Heizlast.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public class RaumSymbolEditor : HeizlastEntityEditor
    public class RaumSymbolEditor : HeizlastEntityEditor<RaumEntity>
    {
        #region public override bool EditEntities(CadDocument cadDocument, IEnumerable<RaumEntity> entities)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EditEntities(CadDocument cadDocument, IEnumerable<RaumEntity> entities)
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
