/*
 * Exposes the layers of a VectorDraw document through the LayerRepository contract, finding each
 * layer by its exact name in the document's layer collection. Query methods turn the found vdLayer
 * into a CadLayer, while activate, rename, freeze, hide and lock change the vdLayer in place and
 * do nothing for ids that match no layer. SyncWithDocument brings the inherited LookupTable in
 * line with the drawing and uses each layer's TimeStamp to decide whether a cached entry must be
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Repositories;
using VectorDraw.Professional.vdPrimaries;
using TalrovelLayerConverter = Talrovel.Studio.CadApi.VectorDrawProvider.Converters.VectorDrawLayerConverter;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    public class VectorDrawLayerRepository: LayerRepository
    {
        /// <summary>
        /// Casts the inherited _document, so a repository built over any other document type throws
        /// InvalidCastException on first access.
        /// </summary>
        public VectorDrawDocument Document
        {
            get { return (VectorDrawDocument)_document; } 
        }

        public override void ActivateLayer(string layerId)
        {
            vdLayer layer = TryGetVdrawLayer(layerId);
            if (layer != null)
                Document.vdPrimaryDocument.ActiveLayer = layer;
        }

        /// <summary>
        /// An unknown old id, or a new name equal to the old one, changes nothing. If a layer
        /// already has the new name it is deleted first so names stay unique: renaming "A" to "B"
        /// while "B" exists drops the old "B" and leaves the former "A" named "B".
        /// </summary>
        public override void RenameLayer(string oldLayerID, string newLayerID)
        {
            vdLayer layer = TryGetVdrawLayer(oldLayerID);
            if (layer == null || oldLayerID == newLayerID)
            {
                return;
            }
            if (ExistsLayer(newLayerID))
            {
                vdPrimaryDocument.Layers.Delete(newLayerID);
            }
            layer.Name = newLayerID;

        }

        /// <summary>
        /// Uses the same exact, case-sensitive match as TryGetVdrawLayer, so "Wall" and "wall" are
        /// different ids.
        /// </summary>
        public override bool ExistsLayer(string layerID)
        {
            vdLayer existentLayer = TryGetVdrawLayer(layerID);
            return existentLayer != null;
        }

        public override CadLayer GetActiveLayer()
        {
            var activeLayer = Document.vdPrimaryDocument.ActiveLayer;
            return TalrovelLayerConverter.Convert(activeLayer);
        }

        public override HashSet<string> GetHashSetOfAllLayerIDs()
        {
            //Vectordraw gibt alle Layer als Vector<vdLayer> zurück. Layer sind immer eindeutig benannt.
            //Daher kann man die Namen auslesen um ein HashSet<string> zu bekommen.
            return new HashSet<string>(vdPrimaryDocument.Layers.ToList().Select(l => l.Name));
        }

        /// <summary>
        /// Returns null for an unknown id; otherwise fills the CadLayer directly from the vdLayer,
        /// with IsHidden true only for the Hide state.
        /// </summary>
        public override CadLayer GetLayer(string layerId)
        {
            var layer = TryGetVdrawLayer(layerId);

            if (layer == null)
                return null;

            var dndLayer = new CadLayer
            {
                ID = layer.Name,
                Color = new CadColor(layer.Color.Red, layer.Color.Green, layer.Color.Blue),
                IsHidden = layer.LayerState == vdLayer.LayerStateEnum.Hide,
                IsFrozen = layer.Frozen,
                IsLocked = layer.Lock,
                TimeStamp = layer.TimeStamp
            };

            return dndLayer;
        }

        public override CadLayer GetOrCreateLayer(string layerID)
        {
            vdLayer layer = GetAndValidateVdrawLayer(layerID);

            var cadLayer = new CadLayer
            {
                ID = layer.Name,
                Color = new CadColor(layer.Color.Red, layer.Color.Green, layer.Color.Blue),
                IsHidden = layer.LayerState == vdLayer.LayerStateEnum.Hide,
                IsFrozen = layer.Frozen,
                IsLocked = layer.Lock,
                TimeStamp = layer.TimeStamp
            };

            return cadLayer;
        }

        public override void FreezeLayer(string layerId, bool freeze = true)
        {
            vdLayer layer = TryGetVdrawLayer(layerId);
            if (layer != null)
                layer.Frozen = freeze;
        }

        /// <summary>
        /// Passing false sets the layer state back to Show.
        /// </summary>
        public override void HideLayer(string layerId, bool hidden = true)
        {
            vdLayer layer = TryGetVdrawLayer(layerId);

            if (layer != null)
                layer.LayerState = hidden ? vdLayer.LayerStateEnum.Hide : vdLayer.LayerStateEnum.Show;
        }

        public override void LockLayer(string layerId, bool locked = true)
        {
            vdLayer layer = TryGetVdrawLayer(layerId);
           
            if (layer != null)
                layer.Lock = locked;
        }

        /// <summary>
        /// RemoveLayersNotExistingInVDrawDocument runs before the loop and
        /// SetDocumentChangedTimestamp runs only after every document layer has been checked
        /// against LookupTable.
        /// </summary>
        public override void SyncWithDocument()
        {
            RemoveLayersNotExistingInVDrawDocument();

            vdPrimaryDocument.Layers.ToList().ForEach(
               dwgLayer =>
               {
                   CadLayer dndLayer = LookupTable.ContainsKey(dwgLayer.Name) ? LookupTable[dwgLayer.Name] : null;

                   //Falls es die ID im Cache nicht gibt, fügen wir es im Cache hinzu
                   if (dndLayer == null)
                   {
                       dndLayer = TalrovelLayerConverter.Convert(dwgLayer);
                       LookupTable.Add(dndLayer.ID, dndLayer);
                   }
                   else
                   {
                       // Falls die Zeichnung und unser Cache nicht gleich sind,
                       // Sondern unsere Details nicht mit denen der Zeichnung übereinstimmen
                       if (dwgLayer.TimeStamp != dndLayer.TimeStamp)
                       {
                           //Wir aktualisieren die Details
                           LookupTable[dndLayer.ID] = TalrovelLayerConverter.Convert(dwgLayer);
                       }
                   }
               });

            SetDocumentChangedTimestamp();
        }

        #region Helper methods

        /// <summary>
        /// Null or empty ids and ids with no matching layer both raise ArgumentException, with the
        /// CadLayer type name given as the parameter name.
        /// </summary>
        private vdLayer GetAndValidateVdrawLayer(string layerId)
        {
            if (string.IsNullOrEmpty(layerId))
            {
                throw new ArgumentException("Given invalid layerID", typeof(CadLayer).ToString());
            }
            vdLayer layer = TryGetVdrawLayer(layerId);
            if (layer == null)
            {
                throw new ArgumentException("All CadLayer must be already exist", typeof(CadLayer).ToString());
            }
            return layer;
        }

        /// <summary>
        /// Scans a list copy of the layers with case-sensitive string equality and returns the
        /// first match or null, so an unknown or null id gives null rather than an exception.
        /// </summary>
        private vdLayer TryGetVdrawLayer(string layerId)
        {
            return vdPrimaryDocument.Layers.ToList().FirstOrDefault(l => l.Name == layerId);
        } 

        #endregion
    }
}
