/*
 * Editor for doors, gates and windows, typed on VertikalesBauteilEntity and plugged into
 * HeizlastEntityEditor so that the untyped Edit call reaches EditEntities below.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Editors;
using Talrovel.Studio.EntityModel.EntityCommittedMessage;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Logic.Konstruktionen;
using Talrovel.Studio.Heizlast.Properties;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.Heizlast.ViewModels;

/// <summary>
/// Diese Datei enthält den Editor zum Bearbeiten von Türen, Tore und Fenster.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public class TuerUndFensterEditor
    public class TuerUndFensterEditor : HeizlastEntityEditor<VertikalesBauteilEntity>
    {
        #region EditEntities
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EditEntities(CadDocument cadDocument, IEnumerable<VertikalesBauteilEntity> entities)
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
