/*
 * Editor for walls, typed on WandEntity and plugged into HeizlastEntityEditor so that the untyped
 * Edit call reaches EditEntities below.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal.BauteilEintraege;
using Talrovel.Studio.Heizlast.Logic.Konstruktionen;
using Talrovel.Studio.Heizlast.Properties;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;

/// <summary>
/// Diese Datei enthält den Editor für Wände.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public class WandEditor : HeizlastEntityEditor
    public class WandEditor : HeizlastEntityEditor<WandEntity>
    {
        #region public override bool EditEntities(CadDocument cadDocument, IEnumerable<WandEntity> entities)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EditEntities(CadDocument cadDocument, IEnumerable<WandEntity> entities)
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
