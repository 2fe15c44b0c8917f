/*
 * Turns an enumerable of messages into the sorted, severity-filtered MessageViewModel rows the
 * control binds to, along with per-level counts and button captions. Each message gets one
 * MessageViewModel, which is kept in a dictionary across rebuilds, so rows and their quick fixes
 * survive refiltering. Assigning MessageCollection or changing a category flag rebuilds
 * FilteredMessages as a new collection. A Remove notice from an observable source instead takes
 * rows out of the current collection. IsChangingMessageCategory and IsRemovingMessages are set
 * only while these operations run, so the view can tell why it is being notified.
 */
using Talrovel.Common.QuickFixes;
using Talrovel.Common.UiServices.Messages;
using IQuickFix = Talrovel.Common.QuickFixes.IQuickFix;
using Talrovel.Common.WpfTelerik.Properties;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Talrovel.Common.WpfTelerik.Controls.Messages.ViewModels
{
    public class MessagesControlViewModel : ViewModelBase
    {
        public MessagesControlViewModel()
        {
            ShowAll = true;
        }

        public IQuickFixFactory QuickFixFactory { get; set; }

        public event EventHandler<MessageViewModel> PrepareQuickFixExecutionEvent;

        private IEnumerable<IMessage> _messageCollection = new MessageCollection();

        /// <summary>
        /// One view model per distinct message, replaced wholesale by UpdateMessageViewModels;
        /// between rebuilds it may still hold messages that have already been removed.
        /// </summary>
        private IDictionary<IMessage, MessageViewModel> _messageViewModels = new Dictionary<IMessage, MessageViewModel>();

        private ObservableCollection<MessageViewModel> _filteredMessages = new ObservableCollection<MessageViewModel>();

        private readonly IMessageGroupProvider _messageGroupProvider = new MessageGroupProvider();

        private bool _showMessageIdColumn;

        public IEnumerable<IMessage> MessageCollection
        {
            get => _messageCollection;
            set
            {
                // For the same instance nothing happens: no resubscription, no rebuild and no
                // notification.
                if (ReferenceEquals(value, _messageCollection))
                {
                    return;
                }

                // Moves the CollectionChanged subscription from the old source to the new one, so
                // only the current source drives updates.
                if (_messageCollection is not null)
                {
                    if (_messageCollection is INotifyCollectionChanged filteredMessages)
                    {
                        filteredMessages.CollectionChanged -= MessageCollectionOnCollectionChanged;
                    }
                }

                _messageCollection = value;

                if (_messageCollection is not null)
                {
                    if (_messageCollection is INotifyCollectionChanged filteredMessages)
                    {
                        filteredMessages.CollectionChanged += MessageCollectionOnCollectionChanged;
                    }
                }

                CreateFilteredMessages();
                // An empty name tells bindings that every property changed, which refreshes counts
                // and captions, and it prompts the control to check for new messages.
                OnPropertyChanged(string.Empty);
            }
        }

        public ObservableCollection<MessageViewModel> FilteredMessages
        {
            get => _filteredMessages;
            set
            {
                if (!ReferenceEquals(_filteredMessages, value))
                {
                    _filteredMessages = value;
                    OnPropertyChanged(nameof(FilteredMessages));
                }
            }
        }

        private void CreateFilteredMessages()
        {
            this.UpdateMessageViewModels();

            MessageViewModel[] filteredMessages;

            // The dictionary was just rebuilt from every current message, so each filtered message
            // has an entry. Rows are sorted with the default comparer of MessageViewModel.
            var elements = MessageCollection?.Where(IsMessageVisible).ToArray() ?? Array.Empty<IMessage>();

            filteredMessages = elements.Select(m => this._messageViewModels[m]).OrderBy(m => m).ToArray();

            // A new collection each time rather than an in-place update, so the setter always
            // raises FilteredMessages.
            this.FilteredMessages = new ObservableCollection<MessageViewModel>(filteredMessages);
        }

        private void RemoveFilteredMessages(IList messages)
        {
            // Removes rows in place and skips messages that have no view model; their dictionary
            // entries stay until the next rebuild.
            foreach (IMessage message in messages)
            {
                if (_messageViewModels.ContainsKey(message))
                {
                    _ = this.FilteredMessages.Remove(_messageViewModels[message]);
                }
            }
        }

        private void UpdateMessageViewModels()
        {
            var tempMessageViewModels = new Dictionary<IMessage, MessageViewModel>();

            if (this.MessageCollection != null)
            {
                foreach (IMessage message in this.MessageCollection)
                {
                    // Existing view models are reused, so the factory is asked for quick fixes
                    // only when a message is first seen, and a factory assigned later affects only
                    // newer messages. Without a factory, a row gets no quick fixes.
                    if (!_messageViewModels.TryGetValue(message, out var messageViewModel))
                    {
                        var quickFixes = this.QuickFixFactory is not null ? this.QuickFixFactory.GetQuickFixes(message.GetSolutions()).ToArray() : Array.Empty<IQuickFix>();
                        var messageGroup = this._messageGroupProvider.GetMessageGroupAndSortKey(message, out var sortKey);
                        messageViewModel = new MessageViewModel(message, quickFixes, messageGroup, sortKey, this.PrepareQuickFixExecution);
                    }

                    // A message listed twice gets one entry, and messages no longer in the
                    // collection are dropped when the dictionary is swapped.
                    if (!tempMessageViewModels.ContainsKey(message))
                    {
                        tempMessageViewModels.Add(message, messageViewModel);
                    }
                }
            }

            _messageViewModels = tempMessageViewModels;
        }

        private void PrepareQuickFixExecution(MessageViewModel message)
        {
            this.PrepareQuickFixExecutionEvent?.Invoke(this, message);
        }

        private bool IsMessageVisible(IMessage msg)
        {
            // ShowAll lets everything through, and the errors filter covers both Error and
            // Exception.
            return (ShowAll)
                   || (msg.Level == MessageLevel.Error && ShowErrors)
                   || (msg.Level == MessageLevel.FatalError && ShowErrors)
                   || (msg.Level == MessageLevel.Warning && ShowWarnings)
                   || (msg.Level == MessageLevel.Information && ShowInfos)
                   || (msg.Level == MessageLevel.Success && ShowSuccessMessages);
        }

        /// <summary>
        /// Sum of the five counted levels; each count enumerates the whole collection again.
        /// </summary>
        public int TotalMessageCount => ErrorMessageCount + WarningMessageCount + InformationMessageCount + SuccessMessageCount;

        public string MeldungenButtonText => $"{TotalMessageCount} {Resources.MeldungenButtonText_Meldungen}";

        public int ErrorMessageCount => GetMessageCount(MessageLevel.Error) + GetMessageCount(MessageLevel.FatalError);

        public string ErrorButtonText => $"{ErrorMessageCount} {Resources.ErrorButtonText_Fehler}";

        public int InformationMessageCount => GetMessageCount(MessageLevel.Information);

        public string InformationButtonText => $"{InformationMessageCount} {Resources.InformationButtonText_Hinweise}";

        public int SuccessMessageCount => GetMessageCount(MessageLevel.Success);

        public string SuccessButtonText => $"{SuccessMessageCount} {Resources.SuccessButtonText_Erfolge}";

        public int WarningMessageCount => GetMessageCount(MessageLevel.Warning);

        public string WarningButtonText => $"{WarningMessageCount} {Resources.WarningButtonText_Warnungen}";

        private bool _showWarnings;
        public bool ShowWarnings
        {
            get => _showWarnings;
            set => SetMessageCategoryField(ref _showWarnings, value);
        }

        private bool _showInfos;
        public bool ShowInfos
        {
            get => _showInfos;
            set => SetMessageCategoryField(ref _showInfos, value);
        }

        private bool _showAll;
        public bool ShowAll
        {
            // Also true when no single-level flag is set, so clearing every flag still shows all
            // messages.
            get => _showAll || (!ShowSuccessMessages && !ShowInfos && !ShowWarnings && !ShowErrors);
            set => SetMessageCategoryField(ref _showAll, value);
        }

        private bool _showErrors;
        public bool ShowErrors
        {
            get => _showErrors;
            set => SetMessageCategoryField(ref _showErrors, value);
        }

        private bool _showSuccessMessages;
        public bool ShowSuccessMessages
        {
            get => _showSuccessMessages;
            set => SetMessageCategoryField(ref _showSuccessMessages, value);
        }

        public bool IsChangingMessageCategory { get; set; }

        /// <summary>
        /// Does nothing for an unchanged value. Otherwise IsChangingMessageCategory stays true
        /// while the flag is stored, notifications are raised and the list is rebuilt, and the
        /// finally block clears it even on failure.
        /// </summary>
        private void SetMessageCategoryField(ref bool categoryField, bool newValue, [CallerMemberName] string propertyName = null)
        {
            if (categoryField == newValue)
            {
                return;
            }
            
            try
            {
                this.IsChangingMessageCategory = true;
                
                categoryField = newValue;
                this.OnPropertyChanged(nameof(FilteredMessages));
                this.OnPropertyChanged(propertyName);
                this.CreateFilteredMessages();
            }
            finally
            {
                this.IsChangingMessageCategory = false;
            }
        }

        public bool HasErrors => ErrorMessageCount > 0;

        public bool HasWarnings => WarningMessageCount > 0;

        public bool HasInformations => InformationMessageCount > 0;

        /// <summary>
        /// Raises PropertyChanged even when the value is unchanged.
        /// </summary>
        public bool ShowMessageIdColumn
        {
            get => _showMessageIdColumn;
            set
            {
                _showMessageIdColumn = value;
                this.OnPropertyChanged(nameof(ShowMessageIdColumn));
            }
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> MessageCollectionChanged;

        public bool IsRemovingMessages { get; private set; }

        /// <summary>
        /// IsRemovingMessages reflects only this notice and is restored afterwards, so a nested
        /// notice cannot leave it set. Counts refresh and the event is forwarded before the rows
        /// change. Remove takes rows out of the current list, while any other action, including
        /// Reset, rebuilds it.
        /// </summary>
        private void MessageCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            var wasRemoving = this.IsRemovingMessages;

            try
            {
                this.IsRemovingMessages = args.Action == NotifyCollectionChangedAction.Remove;

                OnPropertyChanged(string.Empty);

                MessageCollectionChanged?.Invoke(sender, args);

                if (args.Action == NotifyCollectionChangedAction.Remove)
                {
                    this.RemoveFilteredMessages(args.OldItems);
                }
                else
                {
                    this.CreateFilteredMessages();
                }
            }
            finally
            {
                this.IsRemovingMessages = wasRemoving;
            }
        }

        protected int GetMessageCount(MessageLevel level)
        {
            // Zero for a null collection.
            return MessageCollection == null
                ? 0
                : MessageCollection.Count(msg => msg.Level == level);
        }

        private ImageSource _messageGroupImage;

        public ImageSource MessageGroupImage
        {
            get => _messageGroupImage;
            set
            {
                _messageGroupImage = value;
                OnPropertyChanged(nameof(MessageGroupImage));
            }
        }
    }
}
