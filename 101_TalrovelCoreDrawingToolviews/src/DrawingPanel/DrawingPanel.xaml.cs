/*
 * A trade's drawing panel (written from its callers, 251's MainControl and 194's toolbar, in the
 * pipework drawing UI's namespace that both import): the trade's layers, the active one being the
 * drawing functions' layer, and buttons for the main drawing functions. Each function runs through
 * the drawing functions, whose before/after events the panel passes on with itself as sender,
 * and one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Pipework.Drawing.Ui
{
    public partial class DrawingPanel : UserControl, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Target of every command and source of ActiveLayer, Editor and
        /// RbzConfigurationRepository; null until DrawingFunctions is set.
        /// </summary>
        private IDrawingFunctions _drawingFunctions;
        private ICommand _showRoomBasedDrawingViewCommand;
        /// <summary>
        /// True while one command's function runs; every command's CanExecute is false meanwhile,
        /// so functions run one at a time.
        /// </summary>
        private bool _isBusy;

        public DrawingPanel()
        {
            // These properties are get-only and raise no change notice, so they are built before
            // InitializeComponent loads the XAML.
            DrawPipeCommand = CreateCommand(f => f.DrawPipe());
            ConnectPipesCommand = CreateCommand(f => f.ConnectPipes());
            SmartMoveCommand = CreateCommand(f => f.SmartMove());
            SmartEraseCommand = CreateCommand(f => f.SmartErase());
            EditBuildingDataCommand = CreateCommand(f => f.EditBuildingData());
            ValidatePipeworkCommand = CreateCommand(f => f.ValidatePipework());
            InitializeComponent();
        }

        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        public event PropertyChangedEventHandler PropertyChanged;

        public GewerkId ActiveGewerk { get; set; }

        /// <summary>
        /// The layer new objects are drawn on: the drawing functions' layer.
        /// </summary>
        public LogicalLayer ActiveLayer
        {
            // Null while no drawing functions are set; a value set then is dropped, though the
            // change notice is still raised.
            get => _drawingFunctions?.Layer;
            set
            {
                if (_drawingFunctions != null)
                    _drawingFunctions.Layer = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The component palette of the configuration folder, once a configuration path is set.
        /// </summary>
        public BauteilLibraryViewModel BauteilLibraryViewModel =>
            ConfigurationPath == null ? null : BauteilLibraryViewModel.GetInstance(ConfigurationPath);

        /// <summary>
        /// Raises no change notice; bindings to BauteilLibraryViewModel pick up a new path on the
        /// next OnPropertyChanged(string.Empty), as in OnPanelActivation or RefreshDrawingType.
        /// </summary>
        public string ConfigurationPath { get; set; }

        public IDrawingFunctions DrawingFunctions
        {
            get => _drawingFunctions;
            set
            {
                // Handlers are removed from the old instance first, so it stops forwarding events
                // to this panel; assigning the same instance again removes and re-adds them,
                // leaving one subscription each.
                if (_drawingFunctions != null)
                {
                    _drawingFunctions.BeforeDrawingFunctionExecuted -= DrawingFunctions_BeforeDrawingFunctionExecuted;
                    _drawingFunctions.AfterDrawingFunctionExecuted -= DrawingFunctions_AfterDrawingFunctionExecuted;
                    _drawingFunctions.ActiveLayerChange -= DrawingFunctions_ActiveLayerChange;
                }

                // No PropertyChanged is raised here, so bindings to ActiveLayer keep the old value
                // until a refresh or a layer change.
                _drawingFunctions = value;
                if (_drawingFunctions != null)
                {
                    _drawingFunctions.BeforeDrawingFunctionExecuted += DrawingFunctions_BeforeDrawingFunctionExecuted;
                    _drawingFunctions.AfterDrawingFunctionExecuted += DrawingFunctions_AfterDrawingFunctionExecuted;
                    _drawingFunctions.ActiveLayerChange += DrawingFunctions_ActiveLayerChange;
                }
            }
        }

        public ICadEditor Editor
        {
            // Editor and RbzConfigurationRepository live on the drawing functions, so they are to
            // be set after DrawingFunctions; a value set before that is dropped.
            get => _drawingFunctions?.Editor;
            set
            {
                if (_drawingFunctions != null)
                    _drawingFunctions.Editor = value;
            }
        }

        public IRbzConfigurationRepository RbzConfigurationRepository
        {
            get => _drawingFunctions?.RbzConfigurationRepository;
            set
            {
                if (_drawingFunctions != null)
                    _drawingFunctions.RbzConfigurationRepository = value;
            }
        }

        public IToolViewManager ToolViewManager { get; set; }

        /// <summary>
        /// Builds a new array on every read; ActiveGewerk raises no notice, so a changed trade
        /// shows after OnPropertyChanged(string.Empty).
        /// </summary>
        public IEnumerable<LogicalLayer> Layers => GewerkLayerManager.Instance.GetLayers(ActiveGewerk).ToArray();

        public ICommand ShowRoomBasedDrawingViewCommand
        {
            get => _showRoomBasedDrawingViewCommand;
            set
            {
                _showRoomBasedDrawingViewCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand DrawPipeCommand { get; }

        public ICommand ConnectPipesCommand { get; }

        public ICommand SmartMoveCommand { get; }

        public ICommand SmartEraseCommand { get; }

        public ICommand EditBuildingDataCommand { get; }

        public ICommand ValidatePipeworkCommand { get; }

        public void Dispose()
        {
            // Goes through the setter, which detaches the three handlers from the drawing
            // functions.
            DrawingFunctions = null;
        }

        public void OnPanelActivation()
        {
            // Asks WPF to re-query CanExecute, so the commands' enabled state reflects the current
            // editor and busy flag.
            CommandManager.InvalidateRequerySuggested();
            // An empty property name tells bindings that all properties changed, so Layers,
            // ActiveLayer and the palette are read anew.
            OnPropertyChanged(string.Empty);
        }

        public void OnPanelDeactivation()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The drawing type decides which layers and functions apply; the bindings read them anew.
        /// </summary>
        public void RefreshDrawingType()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Makes the trade's layer with that CAD layer id the active one; false when the trade has
        /// no such layer.
        /// </summary>
        public bool TrySetActiveLayer(string cadLayerId)
        {
            // Ordinal, case-sensitive match on the CAD layer id; with duplicate ids the trade's
            // first such layer wins.
            var layer = Layers.FirstOrDefault(l => l.CadLayerID == cadLayerId);
            if (layer == null)
                return false;

            // Returns true once the layer is found; the assignment reaches the drawing functions
            // only when they are set.
            ActiveLayer = layer;
            return true;
        }

        private ICommand CreateCommand(Func<IDrawingFunctions, DrawingFunctionReturnValue> function)
        {
            // The lambda reads _drawingFunctions when it runs, not when it is created, so commands
            // built in the constructor use whatever instance is set later.
            return new DelegateCommand(() =>
            {
                _isBusy = true;
                try
                {
                    function(_drawingFunctions);
                }
                finally
                {
                    // Reset in finally, so a function that throws does not leave every command
                    // disabled.
                    _isBusy = false;
                }
            }, () => !_isBusy && _drawingFunctions?.Editor != null);
        }

        private void DrawingFunctions_ActiveLayerChange(object sender, LogicalLayer e)
        {
            // The new layer in e is not stored; the notice makes bindings read ActiveLayer back
            // from the drawing functions.
            OnPropertyChanged(nameof(ActiveLayer));
        }

        private void DrawingFunctions_AfterDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            // Re-raised with the panel as sender, so subscribers see the panel rather than the
            // drawing functions.
            AfterDrawingFunctionExecuted?.Invoke(this, e);
        }

        private void DrawingFunctions_BeforeDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            BeforeDrawingFunctionExecuted?.Invoke(this, e);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
