/*
 * View model of the component palette (namespace of the component library UI, which no part
 * holds; written from its callers in 101, 251 and 102). One instance per configuration folder;
 * it offers the visible components of the default component repository that have a graphic for
 * the drawing's graphic type ("schema", "plan", ...) and, when a layer is set, belong to that layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using IComponent = Talrovel.Core.BauteilLibrary.Contracts.IComponent;

namespace Talrovel.Core.BauteilLibrary.UI.ViewModels
{
    public class BauteilLibraryViewModel : INotifyPropertyChanged
    {
        private static readonly Dictionary<string, BauteilLibraryViewModel> Instances = new Dictionary<string, BauteilLibraryViewModel>();

        private string _graphicType;
        private string _layer;

        public static BauteilLibraryViewModel GetInstance(string configurationPath)
        {
            var key = configurationPath ?? string.Empty;
            if (!Instances.TryGetValue(key, out var instance))
            {
                instance = new BauteilLibraryViewModel();
                Instances[key] = instance;
            }

            return instance;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A component of the palette was chosen to be placed in the drawing.
        /// </summary>
        public event EventHandler<AddSymbolEventArgs> SymbolClick;

        public string GraphicType
        {
            get => _graphicType;
            set
            {
                _graphicType = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Components));
            }
        }

        public string Layer
        {
            get => _layer;
            set
            {
                _layer = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Components));
            }
        }

        public IEnumerable<IComponent> Components =>
            (ComponentRepository.DefaultInstance?.Components ?? Enumerable.Empty<IComponent>())
            .Where(c => c.Symbol != null && c.Symbol.Visible
                        && c.Symbol.Graphics.Any(g => string.Equals(g.Id, GraphicType, StringComparison.OrdinalIgnoreCase))
                        && (Layer == null || c.Symbol.Layers.Contains(Layer)))
            .ToArray();

        public void SetGraphicTypeAndLayer(string graphicType, string layer)
        {
            GraphicType = graphicType;
            Layer = layer;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The component chosen in the palette and whether it is to be drawn with its DIN symbol.
    /// </summary>
    public class AddSymbolEventArgs : EventArgs
    {
        public AddSymbolEventArgs(IComponent component, bool dinMode)
        {
            Component = component;
            DinMode = dinMode;
        }

        public IComponent Component { get; }

        public bool DinMode { get; }
    }
}
