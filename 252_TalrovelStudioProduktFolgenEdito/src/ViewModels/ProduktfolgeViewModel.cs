/*
 * Wraps one Produktfolge for the editor, exposing its name, its article view models and a status
 * flag with change notification. The derivate selection is built lazily from the available
 * derivates, and each DerivatViewModel change writes the selection back to Produktfolge.Derivate
 * and then calls the callback passed to the constructor.
 */
using Talrovel.Common.Installation;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    public class ProduktFolgeViewModel : ViewModelBase
    {
        private readonly Derivat[] _availableDerivate;
        private readonly Action _changed;
        private bool? _isStatusOk;
        private List<DerivatViewModel> _derivates;

        public BauteilViewModel BauteilViewModel { get; set; }

        public string DisplayName
        {
            get => Produktfolge.Name;
            set
            {
                if (Produktfolge.Name != value)
                {
                    Produktfolge.Name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Cached on first access; the selection callbacks read this cached field rather than a
        /// local list.
        /// </summary>
        public List<DerivatViewModel> Derivates => _derivates ?? (_derivates = CreateDerivates());

        private List<DerivatViewModel> CreateDerivates()
        {
            var enabledDerivate = Produktfolge.Derivate != null ? //if no derivate is explicitly set, 
                Derivat.GetDerivateIdsFromString(Produktfolge.Derivate) : //all derivates are enabled
                _availableDerivate.Select(d => d.Id).ToArray();            
            
            return new List<DerivatViewModel>(_availableDerivate.Select(d => 
                new DerivatViewModel(d, enabledDerivate.Contains(d.Id), () =>
                    {
                        // Example: with derivates x, y and z and only x and z selected, Derivate
                        // becomes "x;z"; selecting all stores null again, which the code above
                        // reads as all enabled.
                        Produktfolge.Derivate = _derivates.All(vm => vm.Selected) ?
                            null :
                            string.Join(";", _derivates.Where(vm => vm.Selected).Select(vw => vw.Derivat.Id));

                        _changed();
                    })));
        }

        public ObservableCollection<ArtikelViewModel> ArtikelViewModels { get; set; }
        
        public Produktfolge Produktfolge { get; set; }
        
        public bool? IsStatusOk
        {
            get { return _isStatusOk; }
            set
            {
                if (_isStatusOk != value)
                {
                    _isStatusOk = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public ProduktFolgeViewModel(Action changed)
        {
            // Derivates is built from this snapshot and from Produktfolge.Derivate, so
            // Produktfolge must be set before Derivates is first read.
            _availableDerivate = Derivat.VerfügbareDerivate.ToArray();

            _changed = changed;
        }
    }
}
