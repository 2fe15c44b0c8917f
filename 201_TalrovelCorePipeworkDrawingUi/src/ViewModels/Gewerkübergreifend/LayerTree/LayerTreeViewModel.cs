using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend.LayerTree
{
    /// <summary>
    /// The drawing's layers as the layer tree dialog shows them: one node per trade of the layer model with the trade's layers that
    /// the drawing holds, then one node with the drawing's other layers. Switching a layer's visibility switches the CAD layer.
    /// </summary>
    public class LayerTreeViewModel : ViewModelBase
    {
        public LayerTreeViewModel(IDrawing drawing)
        {
            var cadLayers = drawing.Layers.ToArray();
            var logicalLayers = LogicalLayers.Instance.RegisteredLayers.ToArray();
            Nodes = logicalLayers.GroupBy(l => l.GewerkId)
                .Select(g => new LayerTreeNode(g.Key.ToString(),
                    g.Select(l => cadLayers.FirstOrDefault(c => c.LayerId == l.CadLayerID)).Where(c => c != null)
                        .Select(c => new LayerTreeNode(c, g.First(l => l.CadLayerID == c.LayerId).Description))))
                .Concat(new[]
                {
                    new LayerTreeNode("Weitere Layer", cadLayers.Where(c => logicalLayers.All(l => l.CadLayerID != c.LayerId))
                        .Select(c => new LayerTreeNode(c, c.LayerId)))
                })
                .Where(n => n.Children.Any()).ToArray();
        }

        public IEnumerable<LayerTreeNode> Nodes { get; }
    }

    /// <summary>
    /// A trade with its layers, or one CAD layer.
    /// </summary>
    public class LayerTreeNode : ViewModelBase
    {
        private readonly ICadLayer _layer;

        public LayerTreeNode(string name, IEnumerable<LayerTreeNode> children)
        {
            Name = name;
            Children = children.ToArray();
        }

        public LayerTreeNode(ICadLayer layer, string name)
        {
            _layer = layer;
            Name = name;
            Children = new LayerTreeNode[0];
        }

        public string Name { get; }

        public LayerTreeNode[] Children { get; }

        /// <summary>
        /// A trade node is visible while one of its layers is; setting it sets all of them.
        /// </summary>
        public bool IsVisible
        {
            get => _layer?.IsVisible ?? Children.Any(c => c.IsVisible);
            set
            {
                if (_layer != null)
                    _layer.IsVisible = value;
                foreach (var child in Children)
                    child.IsVisible = value;
                OnPropertyChanged();
            }
        }
    }
}
