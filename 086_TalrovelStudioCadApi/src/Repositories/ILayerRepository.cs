/*
 * Contract for a document's layers. It enumerates them, raises collection-change notifications,
 * and offers lookup by id, activation, creation on demand, renaming and a temporary layer. The
 * hide, lock and freeze methods default to applying the state, so passing false reverses it.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Dom;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Talrovel.Studio.CadApi.Repositories
{
    public interface ILayerRepository : IEnumerable<CadLayer>, INotifyCollectionChanged
    {
        void ActivateLayer(string layerId);
        void ClearTemporaryLayer();
        bool ExistsLayer(string layerID);
        void FreezeLayer(string LayerId, bool freeze = true);
        CadLayer GetActiveLayer();
        HashSet<string> GetHashSetOfAllLayerIDs();
        CadLayer GetLayer(string layerID);
        CadLayer GetOrCreateLayer(string layerID);
        void HideLayer(string LayerId, bool hidden = true);
        void LockLayer(string LayerId, bool locked = true);
        void RenameLayer(string oldLayerID, string newLayerID);
        void SyncWithDocument();
        CadLayer TemporaryLayer { get; }
        CadLayer this[string layerID] { get; }
    }
}
