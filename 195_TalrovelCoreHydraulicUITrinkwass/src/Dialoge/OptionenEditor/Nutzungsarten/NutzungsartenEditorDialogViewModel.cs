/*
 * Wraps a usage-type editor both as a dialog and as an observable repository editor. The
 * constructor loads the editor's model, Ok saves it, and Dispose releases it. Items and
 * SelectedItem translate between the editor's selection entries and their plain usage-type view
 * models.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    /// <summary>
    /// ViewModel für den Editor der Hydraulischen Daten von Nutzungsarten.
    /// </summary>
    public class NutzungsartenEditorDialogViewModel : TalrovelDialogViewModel, IObservableRepositoryEditorViewModel<NutzungsartViewModel>
    {
        public NutzungsartenEditorViewModel NutzungsartenEditorViewModel { get; set; }

        /// <summary>
        /// A single collection instance is reused, so bound views keep the same reference while
        /// Items refills it.
        /// </summary>
        private readonly ICollection<NutzungsartViewModel> _nutzungsarten = new ObservableCollection<NutzungsartViewModel>();

        public NutzungsartenEditorDialogViewModel(NutzungsartenEditorViewModel nutzungsartenEditorViewModel)
        {
            NutzungsartenEditorViewModel = nutzungsartenEditorViewModel;
            NutzungsartenEditorViewModel.LoadModel();
        }

        protected override void Ok()
        {
            // The model is saved before the base dialog handling runs.
            NutzungsartenEditorViewModel.SaveModel();
            base.Ok();
        }

        public void Dispose()
        {
            // After this the editor reference is null, so Items and SelectedItem must not be read
            // afterwards.
            NutzungsartenEditorViewModel.Dispose();
            NutzungsartenEditorViewModel = null;
        }

        public ICollection<NutzungsartViewModel> Items
        {
            get
            {
                // Every read clears and refills the collection from AvailableNutzungsarten, so the
                // result mirrors the editor's current list.
                _nutzungsarten.Clear();
                foreach (var nutzungsart in NutzungsartenEditorViewModel.AvailableNutzungsarten)
                {
                    _nutzungsarten.Add(nutzungsart.Item);
                }

                return _nutzungsarten;
            }
        }
        
        public NutzungsartViewModel SelectedItem
        {
            // Returns null if no item is selected.
            get => NutzungsartenEditorViewModel.SelektierteNutzungsart?.NutzungsartViewModel;
            set
            {
                // Looks up the entry whose Item equals the value; a null or unknown value finds
                // none, which clears the editor's selection.
                var nutzungsartAuswahlItem = NutzungsartenEditorViewModel.AvailableNutzungsarten.FirstOrDefault(na => na.Item.Equals(value));
                NutzungsartenEditorViewModel.SelektierteNutzungsart = nutzungsartAuswahlItem;
            }
        }
    }
}
