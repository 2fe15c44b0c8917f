/*
 * Wraps a Derivat with a selection flag and reports each change of that flag to a callback
 * supplied by the owner. The initial value passed to the constructor does not invoke the callback.
 */
using System;
using Talrovel.Common.Installation;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Viewmodel für ein <see cref="Derivat"/>.
    /// </summary>
    public class DerivatViewModel : ViewModelBase
    {
        private bool _selected;
        private readonly Action _changed;

        public DerivatViewModel(Derivat derivat, bool selected, Action changed)
        {
            Derivat = derivat;
            _selected = selected;
            _changed = changed;
        }

        public Derivat Derivat { get; }

        /// <summary>
        /// Selektion.
        /// </summary>
        public bool Selected
        {
            get => _selected;
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    // The callback replaces a property-changed notification here; this setter
                    // raises none itself.
                    _changed.Invoke();
                }
            }
        }
    }
}
