/*
 * Dialog view model that shows the presets of an IPresetsRepository as validatable view models for
 * the tree view editor, and saves the repository when the dialog is confirmed.
 * CreateViewModelsFromRepository must run before the dialog shows anything, because it fills
 * ViewModels. Each record is wrapped by GetViewModel. When the repository is not editable, the
 * item view models are disabled and OK is blocked.
 */
using System.Collections;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Ui.Wpf.ViewModels;
using IViewModelFactory = Talrovel.Common.ViewModels.IViewModelFactory;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class
        PresetsRepositoryEditorDialogViewModel<TRepositoryDatensatz> : TreeViewDialogViewModel
    {
        #region Fields

        private readonly IViewModelFactory _viewModelFactory;

        #endregion

        #region Constructors and Destructors

        public
            PresetsRepositoryEditorDialogViewModel(IPresetsRepository<TRepositoryDatensatz> repository, IViewModelFactory viewModelFactory)
        {
            Repository = repository;
            _viewModelFactory = viewModelFactory;
        }

        #endregion

        #region Properties

        public bool IsEditable => Repository.IsEditable;

        public IPresetsRepository<TRepositoryDatensatz> Repository { get; }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Repository.Preset is treated as a collection when it is enumerable and otherwise as a
        /// single record. A preset holding three records therefore yields three view models, and a
        /// plain preset yields one. ViewModels is replaced as a whole, not updated in place.
        /// </summary>
        public void CreateViewModelsFromRepository()
        {
            TRepositoryDatensatz preset = Repository.Preset;
            IEnumerable datensaetze = Repository.Preset as IEnumerable ?? new TRepositoryDatensatz[] { preset };
            List<IValidatable> result = new List<IValidatable>();
            foreach (object datensatz in datensaetze)
            {
                result.Add(GetViewModel(datensatz));
            }

            ViewModels = result;
        }

        protected override void Ok()
        {
            // The repository is saved before the base OK handling runs, so if SaveChanges throws,
            // the dialog does not complete its OK step.
            Repository.SaveChanges();
            base.Ok();
        }

        protected override bool CanOk()
        {
            // OK stays disabled for a read-only repository even when every entry validates.
            return base.CanOk() && IsEditable;
        }
        #endregion

        #region Methods

        private IValidatable GetViewModel(object datensatz)
        {
            // A view model resolved for the record is preferred; otherwise a generic wrapper
            // holding the record as Model is used. The cast below throws InvalidCastException if
            // the resulting object does not implement IValidatable.
            object viewModel = _viewModelFactory.TryResolveViewModel(datensatz) ?? new ViewModelWithModel { Model = datensatz };
            IValidatable result = (IValidatable)viewModel;

            // Items that support enabling are disabled when the repository is not editable, so
            // read-only presets cannot be changed in the editor.
            if (result is IEnableableViewModel)
            {
                (result as IEnableableViewModel).IsEnabled = IsEditable;
            }
            return result;
        }
        #endregion
    }
}
