using System.Linq;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Common.Partslist.Report.ReportModels;

namespace Talrovel.Core.Partslist.Report.Ui
{
    class BasisDerMassenAusFilterViewModel : IBasisDerMassen
    {
        private readonly PartsListFilterViewModel _partsListFilterViewModel;

        public BasisDerMassenAusFilterViewModel(PartsListFilterViewModel partsListFilterViewModel)
        {
            _partsListFilterViewModel = partsListFilterViewModel;
        }

        public string[] BerechneteDokumente =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Calculations)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                    ? System.IO.Path.GetFileNameWithoutExtension(x.Name)
                    : x.Name).ToArray();

        public string[] Gewerke =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Trades)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Bauabschnitte =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Update)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Medien =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Utilities)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();

        public string[] Hersteller =>
            _partsListFilterViewModel?.GroupCheckBoxViewModels?
                .FirstOrDefault(vm => vm.FilterGroup == FilterGroup.Manufacturers)?
                .CheckBoxViewModels.Where(c => c.IsChecked)
                .Select(x => x.Name).ToArray();
    }
}
