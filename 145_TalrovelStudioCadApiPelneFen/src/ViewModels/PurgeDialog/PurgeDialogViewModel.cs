/*
 * Builds six purge categories from one vdDocument and serves them as a bindable list: unused
 * layers, line types, text styles, dimension styles, attribute definitions and multiline styles.
 * The selection helpers change IsSelected only on categories that have items. Purge runs the
 * delegate of each selected category and totals the counts.
 */
#region Using Directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

using Talrovel.Studio.UI.WPF.Resources;
using Talrovel.Studio.Engine.ViewModels;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels.PurgeDialog
{
    public class PurgeDialogViewModel : IEnumerable<UnusedObjectList>
    {
        #region Fields

        private Collection<UnusedObjectList> _unusedObjects;

        #endregion

        #region Constructors

        public PurgeDialogViewModel(vdDocument document)
        {
            var layers = new vdLayers();

            foreach (vdLayer layer in document.Layers)
            {
                // A layer qualifies only if it is unused, in ACTIVE state and not frozen in new
                // viewports; the layers are copied into a separate vdLayers, so this list is fixed
                // at construction.
                if (!layer.IsUsed && layer.State == vdLayer.STATE.ACTIVE && layer.FrezeInNewViewPort == false)
                    layers.Add(layer);
            }

            // Apart from the layer snapshot, each category's items are a deferred LINQ query over
            // the document, so they are evaluated again whenever they are enumerated.
            _unusedObjects = new Collection<UnusedObjectList>
            {
                new UnusedObjectList("LayersObjectCollectionName", "ImageLayers.png", layers, layers.Purge ),
                new UnusedObjectList("LineFontsObjectCollectionName", "ImageLineFont.png", document.LineTypes.Where(lf => !lf.IsUsed && lf.State == vdLineType.STATE.ACTIVE), () => 0),
                new UnusedObjectList("TextStylesObjectCollectionName", "ImageTextFont.png", document.CharacterStyles.Where(ts => !ts.IsUsed), () => 0),
                new UnusedObjectList("DimensionStylesObjectCollectionName", "Image.png", document.DimStyles.Where(ds => ds.Name.ToLower().Contains("standard") == false && !ds.IsUsed), () => 0),
                new UnusedObjectList("AttributeObjectCollectionName", "Image.png", document.AttributeDefinitions.Where(a => a.Instances.Count <= 0), () => 0) ,
                new UnusedObjectList("VectorDraw.Professional.ActionUtilities.SharedResourceStrings.DenepriaLayoutForm_MLStylesObjectCollectionName", "Image.png", document.MLStyles.Where(ml => !ml.IsUsed), () => 0),
            };
        }

        #endregion

        #region Methods

        public int Purge()
        {
            // Sums the values returned by the selected categories' delegates; e.g. selected layers
            // returning 3 and selected text styles returning 0 give 3, and no selection gives 0.
            var deletedObject = _unusedObjects.Where(uo => uo.IsSelected).Sum(uo => uo.Purge());

            return deletedObject;
        }

        public IEnumerator<UnusedObjectList> GetEnumerator()
        {
            // Enumerates a copy made by ToList, whereas the non-generic enumerator walks the
            // collection itself.
            return _unusedObjects.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        { 
            return _unusedObjects.GetEnumerator();
        }

        internal void SelectAll()
        {
            foreach (var item in _unusedObjects.Where(unusedObject => unusedObject.IsVisible))
                item.IsSelected = true;
        }

        internal void DeleteSelection()
        {
            foreach (var item in _unusedObjects.Where(unusedObject => unusedObject.IsVisible))
                item.IsSelected = false;
        }

        internal void InvertSelection()
        {
            foreach (var item in _unusedObjects.Where(unusedObject => unusedObject.IsVisible))
                item.IsSelected = !item.IsSelected;
        }

        #endregion
    }
}
