/*
 * Adapts a parts-list filter view model to IBasisDerMassen by exposing, for each filter group, the
 * names of its checked check boxes as a string array. Every read recomputes the array from the
 * current check states, using the first group whose FilterGroup matches.
 */
using System.Linq;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Common.Partslist.Report.ReportModels;

namespace Talrovel.Core.Partslist.Report.Ui
{
    class BasisDerMassenAusFilterViewModel : IBasisDerMassen
    {
        private readonly PartsListFilterViewModel _partsListFilterViewModel;

        /// <summary>
        /// A null filter view model is accepted. Each property then returns null, as it also does
        /// when the group list is null or no group matches.
        /// </summary>
        public BasisDerMassenAusFilterViewModel(PartsListFilterViewModel partsListFilterViewModel)
        {
            _partsListFilterViewModel = partsListFilterViewModel;
        }

        /// <summary>
        /// A document name that contains no invalid file-name characters loses its extension, so
        /// "Plan.pdf" becomes "Plan". Other names are kept unchanged.
        /// </summary>
        public string[] BerechneteDokumente =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Dokument)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                    ? System.IO.Path.GetFileNameWithoutExtension(x.Name)
                    : x.Name).ToArray();

        /// <summary>
        /// Names are returned unchanged and in check-box order.
        /// </summary>
        public string[] Gewerke =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Gewerk)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Bauabschnitte =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Bauabschnitt)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Medien =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Medium)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Hersteller =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Hersteller)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();
    }
}
