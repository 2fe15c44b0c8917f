using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Talrovel.Core.CadApi.Services.Trace;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend
{
    /// <summary>
    /// The trace layout dialog's view model: the parallel lines of the trace (distance to the next line and layer of each), the
    /// layers a line can go on, and adding or removing the last line.
    /// </summary>
    public class TrassenLayoutEditorViewModel : TalrovelDialogViewModel
    {
        private TrassenLayout _trassenLayout = new TrassenLayout();

        public TrassenLayoutEditorViewModel()
        {
            AddItemCommand = new DelegateCommand(() => TrassenLayout.Add(TrassenLayout.LastOrDefault()?.Distance ?? 0.2,
                TrassenLayout.LastOrDefault()?.LayerID ?? AvailableLayers?.FirstOrDefault()?.CadLayerID));
            RemoveItemCommand = new DelegateCommand(() => TrassenLayout.Remove());
        }

        public IEnumerable<LogicalLayer> AvailableLayers { get; set; }

        public TrassenLayout TrassenLayout
        {
            get => _trassenLayout;
            set
            {
                _trassenLayout = value;
                OnPropertyChanged();
            }
        }

        public ICommand AddItemCommand { get; }

        public ICommand RemoveItemCommand { get; }
    }
}
