/*
 * Base of the requirement tabs (usage, drinking water, climate, equipment): it lists the room
 * book's requirements of one type as view models, adds new ones under a unique name and deletes
 * them from the repository and from every room that references them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.Extensions;
using Telerik.Windows.Controls;

namespace Talrovel.Raumbuch.UI.ViewModels
{
    public abstract class RaumanforderungTabCtrlViewModel<TAnforderung> where TAnforderung : Raumanforderung
    {
        private readonly RaumanforderungsRepository _anforderungsRepository;
        private readonly Modell.GebäudeStruktur.Raumbuch _raumbuch;

        protected RaumanforderungTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository, Modell.GebäudeStruktur.Raumbuch raumbuch)
        {
            _anforderungsRepository = anforderungsRepository;
            _raumbuch = raumbuch;
            RaumanforderungsCollection = new ObservableCollection<RaumanforderungViewModel>(
                anforderungsRepository.Elemente.OfType<TAnforderung>().Select(a => CreateViewModel(a, OnRaumanforderungPropertyChanged)));
            AddCommand = new DelegateCommand(_ => AddRaumanforderung());
            DeleteCommand = new DelegateCommand(_ => DeleteRaumanforderung(SelectedRaumanforderung), _ => SelectedRaumanforderung != null);
        }

        public ObservableCollection<RaumanforderungViewModel> RaumanforderungsCollection { get; }

        public RaumanforderungViewModel? SelectedRaumanforderung { get; set; }

        public DelegateCommand AddCommand { get; }

        public DelegateCommand DeleteCommand { get; }

        /// <summary>
        /// Raised with the view model and the property name whenever a requirement of this tab changes.
        /// </summary>
        public event Action<object, string>? RaumanforderungChanged;

        protected abstract RaumanforderungViewModel CreateViewModel(Raumanforderung raumanforderung, Action<object, string> onRaumanforderungPropertyChanged);

        protected abstract Raumanforderung CreateRaumanforderung();

        public RaumanforderungViewModel AddRaumanforderung()
        {
            var raumanforderung = CreateRaumanforderung();
            _anforderungsRepository.Add(raumanforderung);
            var viewModel = CreateViewModel(raumanforderung, OnRaumanforderungPropertyChanged);
            RaumanforderungsCollection.Add(viewModel);
            SelectedRaumanforderung = viewModel;
            return viewModel;
        }

        /// <summary>
        /// Removes the requirement from the rooms that use it and from the repository.
        /// </summary>
        public void DeleteRaumanforderung(RaumanforderungViewModel? viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            _raumbuch.EntferneAnforderung(viewModel.Raumanforderung.Id);
            _anforderungsRepository.Remove(viewModel.Raumanforderung.Id);
            RaumanforderungsCollection.Remove(viewModel);
            if (SelectedRaumanforderung == viewModel)
            {
                SelectedRaumanforderung = RaumanforderungsCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gives firstName when no requirement of this type has it yet, else the pattern filled with
        /// the first free number from startIndex on ("Ausstattung {0}" gives "Ausstattung 1", ...).
        /// </summary>
        protected string CreateUniqueRaumanforderungName(string pattern, int startIndex = 1, string? firstName = null)
        {
            var names = _anforderungsRepository.Elemente.OfType<TAnforderung>().Select(a => a.Name).ToList();
            if (firstName != null && !names.Contains(firstName))
            {
                return firstName;
            }

            var index = startIndex;
            while (names.Contains(string.Format(pattern, index)))
            {
                index++;
            }

            return string.Format(pattern, index);
        }

        private void OnRaumanforderungPropertyChanged(object sender, string propertyName)
        {
            RaumanforderungChanged?.Invoke(sender, propertyName);
        }
    }
}
