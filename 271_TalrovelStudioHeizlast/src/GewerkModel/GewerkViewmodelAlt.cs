/*
 * Base view model for one Gewerk, tying a GewerkId to its logical layers and to the CAD document
 * held by the toolbar view model. Layers and VisibleLayers are recomputed from the LogicalLayers
 * singleton on each read. VisibleLayers additionally keeps only layers whose CAD layer is visible
 * in the drawing. Each instance gets its own child Unity container and an image path taken from
 * its concrete type. The virtual lifecycle hooks InitializeGewerk, ResetGewerk and Dispose are
 * empty here and exist for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Graphics;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.GewerkModel
{
    public abstract class GewerkViewModelAlt : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Settable, but changing it raises no PropertyChanged; Layers and VisibleLayers pick up
        /// the new id only on their next read.
        /// </summary>
        public GewerkId GewerkId { get; set; }

        public HaustechnikToolbarViewModel HaustechnikToolbarViewModel { get; }

        public LazyLoadedImage Image { get; protected set; }

        public virtual bool IsAvailable => true;

        public virtual IEnumerable<LogicalLayer> Layers
        {
            // Not cached: a new query runs on each read, so layer registry changes appear without
            // invalidation.
            get { return LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId, false); }
        }

        public string Name { get; set; }

        public int SortOrder { get; }

        public IUnityContainer UnityContainer { get; set; }

        public virtual IEnumerable<LogicalLayer> VisibleLayers
        {
            // Filters visibility on every read, so layer changes show up without caching: a layer is visible when its
            // CAD layer is shown in the drawing.
            get
            {
                // ToArray takes one snapshot of visible layer ids, so the Contains test below does
                // not re-enumerate the drawing's layers for every logical layer.
                var visibleCadLayers = HaustechnikToolbarViewModel.CadDocument.Drawing.Layers.Where(layer => layer.IsVisible).Select(layer => layer.LayerId).ToArray();
                // The Where is deferred, but it filters against the snapshot above, so visibility
                // toggled after this read is only seen on the next read of the property.
                return LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId, false).Where(logicalLayer => visibleCadLayers.Contains(logicalLayer.CadLayerID));
            }
        }

        protected GewerkViewModelAlt(HaustechnikToolbarViewModel haustechnikToolbarViewModel, GewerkId gewerkId, string name, int sortOrder)
        {
            HaustechnikToolbarViewModel = haustechnikToolbarViewModel;
            // Registrations made on the child stay local to this instance, while resolution still
            // falls back to the global container.
            UnityContainer = ServiceLocator.UnityContainer.CreateChildContainer();
            // The path follows the runtime type, so a subclass named Foo looks for
            // "Images/Foo.png".
            Image = new LazyLoadedImage(this, "Images/" + GetType().Name + ".png");
            GewerkId = gewerkId;
            Name = name;
            SortOrder = sortOrder;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void InitializeGewerk()
        {
        }

        public virtual void ResetGewerk()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers this does nothing; CallerMemberName fills in the calling
            // property's name when none is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
        }
    }
}
