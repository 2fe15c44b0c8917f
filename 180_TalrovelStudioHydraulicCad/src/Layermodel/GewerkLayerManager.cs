/*
 * Singleton that holds the selected logical layer for the HeizUndKühlLast trade and lists that
 * trade's layers. Setting SelectedLayer makes the matching CAD layer the active layer of the
 * active DWG document. It also refreshes the bindings of every trade layer and raises
 * SelectedLayerChanged, then PropertyChanged. CommandSelectLayer sends UI selections through
 * SelectLayer into the same setter. The class also maps trade IDs to default component layers and
 * parses trade IDs.
 */
using Talrovel.Core.BauteilLibrary.Entities;
using Talrovel.Core.Entity;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Talrovel.Studio.Hydraulic.Cad.Layermodel
{
	public class GewerkLayerManager : System.ComponentModel.INotifyPropertyChanged
	{
		private static GewerkLayerManager? _instace = null;

		/// <summary>
		/// Created lazily on first access, without locking; that first access already runs the
		/// SelectedLayer setter from the constructor.
		/// </summary>
		public static GewerkLayerManager Instance => _instace ?? (_instace = new GewerkLayerManager());

		private LogicalLayer _selectedLayer;

		public ICommand CommandSelectLayer { get; }

		/// <summary>
		/// Recomputed from LogicalLayers on every read, not cached.
		/// </summary>
		public virtual IEnumerable<LogicalLayer> Layers {get{return LogicalLayers.Instance.GetGewerkSpecificLayers(GetGewerId());}}

		public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
		public event EventHandler? SelectedLayerChanged;
		public LogicalLayer SelectedLayer
		{
			get => _selectedLayer;
			set
			{
				// Assigning the current layer again does nothing, so no events fire.
				if (value != _selectedLayer)
				{
					_selectedLayer = value;
					// Assigning null clears the selection without touching the CAD active layer,
					// but PropertyChanged still fires.
					if (_selectedLayer != null)
					{
						var serviceLocator = ServiceLocator.Resolve<IProjectServices>();
						var dwgDocument = serviceLocator.ActiveProject?.ActiveDocument;
						// With no active DWG document, only the field changes and PropertyChanged
						// fires; SelectedLayerChanged is not raised.
						if (dwgDocument is IDwgDocument doc)
						{
							doc.CadDocument.Drawing.Layers.ActiveLayer 
								= doc.CadDocument.Drawing.Layers[_selectedLayer.CadLayerID];
							foreach (var layer in Layers)
							{
								layer.UpdateBindings();
							}
							SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
						}
					}
					OnPropertyChanged();
				}
			}
		}
		private GewerkLayerManager()
		{
			CommandSelectLayer = new DelegateCommand<LogicalLayer>(SelectLayer); 
			// Ordering by IsPipeLayer descending puts pipe layers first, so for [A non-pipe, B
			// pipe] First picks B. It falls back to any layer of the trade, and it throws if the
			// trade has no layer.
			SelectedLayer = Layers.OrderByDescending(l => l.IsPipeLayer)
				.First(l => l.GewerkId == GetGewerId(Gewerk.HeizUndKühlLast));
		}
		/// <summary>
		/// Same source as Layers, keeping only layers that are visible and not disabled.
		/// </summary>
		public IEnumerable<LogicalLayer> VisibleLayers => LogicalLayers.Instance
					.GetGewerkSpecificLayers(GetGewerId())
					.Where(logicalLayer => ((logicalLayer as LogicalLayer)
					.Visible) && !((logicalLayer as LogicalLayer).Disabled ));
		public LogicalLayer GetDefaultBauteilLayer() => GetDefaultBauteilLayer(GetGewerId(Gewerk.HeizUndKühlLast));
		public LogicalLayer GetDefaultBauteilLayer(GewerkId gewerkId)
		{
            // Single requires exactly one registered layer with that ID; zero or several throw.
            switch (gewerkId)
            {
                case GewerkId.HeizungGBA:
                    return LogicalLayers.Instance.RegisteredLayers.Single(l => l.TalrovelID == Studio.Hydraulic.Shared.Layermodel.Data.TalrovelLayerId.H_GBA_Bauteile);
                case GewerkId.KälteGBA:
                    return LogicalLayers.Instance.RegisteredLayers.Single(l => l.TalrovelID == Studio.Hydraulic.Shared.Layermodel.Data.TalrovelLayerId.K_GBA_Bauteile);
                case GewerkId.Solar_GBA:
                    return LogicalLayers.Instance.RegisteredLayers.Single(l => l.TalrovelID == Studio.Hydraulic.Shared.Layermodel.Data.TalrovelLayerId.S_GBA_Bauteile);
                case GewerkId.HeizungLast:
                    return LogicalLayers.Instance.RegisteredLayers.Single(l => l.TalrovelID == Studio.Hydraulic.Shared.Layermodel.Data.TalrovelLayerId.H_L_Bauteile);
                default:
                    throw new Exception($"Kein Default Bauteillayer für Gewerk '{gewerkId}' definiert.");
            }
        }

        public GewerkId GetGewerId() => GetGewerId(Gewerk.HeizUndKühlLast);


		/// <summary>
		/// Parses the trade's OldId case-insensitively, so "heizunggba" gives HeizungGBA; an
		/// unknown name makes Enum.Parse throw.
		/// </summary>
		public GewerkId GetGewerId(IGewerk gewerk) => (GewerkId)Enum.Parse(typeof(GewerkId), gewerk.OldId, true);
		public bool IstRohrnetzGewerk() => IstRohrnetzGewerk(GetGewerId());
		/// <summary>
		/// Only the three GBA trades count; HeizungLast returns false even though it has a default
		/// component layer.
		/// </summary>
		public bool IstRohrnetzGewerk(GewerkId gewerkId) => new GewerkId[] { GewerkId.HeizungGBA, GewerkId.KälteGBA, GewerkId.Solar_GBA}.Contains(gewerkId);

		public virtual void SelectLayer(LogicalLayer layer)
		{
			SelectedLayer = layer;
		}

		protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			// CallerMemberName passes "SelectedLayer" when called from that setter.
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

	}
}
