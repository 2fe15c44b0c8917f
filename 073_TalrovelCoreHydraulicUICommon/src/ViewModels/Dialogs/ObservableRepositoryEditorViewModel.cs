/*
 * Edits a working copy of a record collection in a dialog and writes it back to the caller's
 * collection only when the dialog is confirmed. The constructor builds an AutoMapper map from the
 * record type to itself and maps the passed collection into a new collection. That result is
 * wrapped in an ObservableCollection that serves as both Repository and Items. Setting
 * SelectedItem re-runs the delete and rename filters into two bindable flags, and the delete
 * command checks the delete flag before removing the item. Ok calls SaveChanges, which maps
 * Repository back onto the original collection, and then runs the base Ok handling.
 */
using AutoMapper;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs
{
    public abstract class ObservableRepositoryEditorViewModel<TRecordType> : TalrovelDialogViewModel, IObservableRepositoryEditorViewModel<TRecordType>
    {
        private readonly ICanDeleteFilter<TRecordType> _canDeleteFilter;
        private readonly ICanRenameFilter<TRecordType> _canRenameFilter;

        /// <summary>
        /// Configured only for mapping TRecordType to itself, both for the initial copy and for
        /// writing back in SaveChanges.
        /// </summary>
        private readonly IMapper _mapper;

        private bool _isSelectedItemDeletable;
        private bool _isSelectedItemRenameable;
        private TRecordType _selectedItem;

        protected ObservableRepositoryEditorViewModel
        (
            ICollection<TRecordType> repository
        )
            : this
            (
                repository,
                canDeleteFilter: null,
                canRenameFilter: null
            )
        { }

        protected ObservableRepositoryEditorViewModel
        (
            ICollection<TRecordType> repository,
            ICanDeleteFilter<TRecordType> canDeleteFilter,
            ICanRenameFilter<TRecordType> canRenameFilter
        )
        {
            var mapperConfig = new MapperConfiguration(cfg => cfg.CreateMap<TRecordType, TRecordType>());
            _mapper = mapperConfig.CreateMapper();

            _canDeleteFilter = canDeleteFilter;
            _canRenameFilter = canRenameFilter;

            OriginalRepository = repository;

            // Edits go to this mapped collection, so the caller's collection stays unchanged until
            // SaveChanges maps back onto it.
            var mappedRepository = _mapper.Map<ICollection<TRecordType>, ICollection<TRecordType>>(OriginalRepository);
            Repository = new ObservableCollection<TRecordType>(mappedRepository);

            // Items and Repository are the same instance, so removals made through Items are what
            // SaveChanges writes back.
            Items = Repository;

            DeleteCommand = new DelegateCommand(HandleDeleteCommand);
            RenameCommand = new DelegateCommand(HandleRenameCommand);
        }

        /// <summary>
        /// Kept so that SaveChanges can map onto the caller's own instance instead of returning a
        /// new collection.
        /// </summary>
        private ICollection<TRecordType> OriginalRepository { get; }

        protected ICollection<TRecordType> Repository { get; }

        public ICommand NewCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand RenameCommand { get; set; }

        public bool IsSelectedItemDeletable
        {
            get { return _isSelectedItemDeletable; }
            set
            {
                if (_isSelectedItemDeletable != value)
                {
                    _isSelectedItemDeletable = value;
                    OnPropertyChanged(nameof(IsSelectedItemDeletable));
                }
            }
        }

        public bool IsSelectedItemRenameable
        {
            get { return _isSelectedItemRenameable; }
            set
            {
                if (_isSelectedItemRenameable != value)
                {
                    _isSelectedItemRenameable = value;
                    OnPropertyChanged(nameof(IsSelectedItemRenameable));
                }
            }
        }

        public ICollection<TRecordType> Items { get; set; }

        public TRecordType SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Compares references, so assigning the same instance again raises no notification
                // and does not re-run the filters.
                if (!ReferenceEquals(_selectedItem, value))
                {
                    _selectedItem = value;

                    OnPropertyChanged(nameof(SelectedItem));

                    // Recomputed after SelectedItem is announced, and each flag's setter notifies
                    // only when its value actually changes.
                    IsSelectedItemDeletable = CanDeleteSelectedItem();
                    IsSelectedItemRenameable = CanRenameSelectedItem();
                }
            }
        }

        protected virtual bool CanDeleteSelectedItem()
        {
            return _canDeleteFilter.CanDelete(SelectedItem);
        }

        protected virtual bool CanRenameSelectedItem()
        {
            return _canRenameFilter.CanRename(SelectedItem);
        }

        protected virtual void HandleDeleteCommand()
        {
            // Uses the flag cached at selection time instead of asking the filter again.
            if (IsSelectedItemDeletable)
            {
                Items.Remove(SelectedItem);
            }
        }

        protected virtual void HandleRenameCommand()
        {
        }

        protected override void Ok()
        {
            // Runs before base.Ok so the original collection is updated before the base
            // confirmation logic.
            SaveChanges();

            base.Ok();
        }

        protected virtual void SaveChanges()
        {
            // Maps into the existing OriginalRepository, so code holding that instance sees the
            // edited items.
            _mapper.Map<ICollection<TRecordType>, ICollection<TRecordType>>(Repository, OriginalRepository);
        }
    }
}
