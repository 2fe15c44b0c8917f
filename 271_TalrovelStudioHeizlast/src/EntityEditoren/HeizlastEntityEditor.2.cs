/*
 * Generic base of the heat-load entity editors. It adapts ICadEntityEditor's untyped Edit call to
 * the typed EditEntities that each derived editor supplies. It also gives access to the current
 * heat-load trade view model and offers a helper that lists entity handles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.EntityModel.Editors;
using Talrovel.Studio.Heizlast.Properties;
using Talrovel.Studio.Heizlast.Services;

/// <summary>
/// Diese Datei enthält die Basisklasse der Editoren.
/// </summary>
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    #region public abstract class HeizlastEntityEditor : ICadEntityEditor
    public abstract partial class HeizlastEntityEditor<TEntity> : ICadEntityEditor where TEntity : CadEntity
    {
        #region public HeizlastGewerkViewModel Heizlast {get;}
        public HeizlastGewerkViewModel Heizlast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The as cast yields null when the current trade is not the heat-load trade, so
                // callers must expect null.
                var gewerk = ApplicationModel.Instance.State.Gewerk as HeizlastGewerkViewModel;
                return gewerk;
            }
        }
        #endregion

        #region Edit
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Edit(CadDocument cadDocument, IEnumerable<CadEntity> entities)
        {
            // Cast is lazy: an entity that is not a TEntity throws InvalidCastException only when
            // EditEntities enumerates it.
            return this.EditEntities(cadDocument, entities.Cast<TEntity>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Edit(CadDocument cadDocument, IEnumerable<TEntity> entities)
        {
            return this.EditEntities(cadDocument, entities);
        }
        #endregion

        #region protected string GetToEditHandles(IEnumerable<TEntity> entities)
        protected string GetToEditHandles(IEnumerable<TEntity> entities)
        {
            var sb = new StringBuilder();

            foreach (var fl in entities.Select(entity => entity.CoreEntity.CadHandle))
            {
                // The first handle is prefixed with a quote and each further one with a comma,
                // e.g. handles A1 and B2 give 'A1,B2; no entities give an empty string.
                sb.Append(sb.Length == 0 ? "'" + fl : "," + fl);
            }
            return sb.ToString();
        }
        #endregion
    }
    #endregion
}
