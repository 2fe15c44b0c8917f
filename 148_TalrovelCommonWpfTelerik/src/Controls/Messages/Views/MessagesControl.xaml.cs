/*
 * Hosts the message grid and forwards its MessageCollection and QuickFixFactory dependency
 * properties into a lazily created MessagesControlViewModel, whose filtered, grouped rows the grid
 * shows. Every change notice from that view model funnels into OnMessageListChanged, whether it is
 * a collection change or a FilteredMessages or all-properties change. OnMessageListChanged is
 * guarded against re-entry and calls ToolViewEinOderAusblenden. That method compares the current
 * messages with a snapshot from its previous run to detect new ones, raises ShowMessagesView and
 * ActivateMessagesView, and switches the filter to errors or to all. Expanding and collapsing
 * groups is always queued on the dispatcher rather than done at once.
 */
using Talrovel.Common.QuickFixes;
using Talrovel.Common.WpfTelerik.Controls.Messages.ViewModels;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Messages.Contracts;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Talrovel.Common.WpfTelerik.Controls.Messages.Views
{
    /// <summary>
    /// Control zur Anzeige aller Warnungen, Meldungen und Fehler.
    /// </summary>
    public partial class MessagesControl : UserControl
    {
        public MessagesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while ToolViewEinOderAusblenden runs. That method changes filter flags on the view
        /// model, whose notifications come straight back into OnMessageListChanged and are dropped
        /// because of this flag.
        /// </summary>
        private bool _isRecursiveCall;

        /// <summary>
        /// Messages seen by the previous run of ToolViewEinOderAusblenden. It stays null until the
        /// first run, so on that run any non-empty collection counts as new.
        /// </summary>
        private HashSet<IMessage> _oldMessages;
        /// <summary>
        /// Both events are raised only from ToolViewEinOderAusblenden: ActivateMessagesView
        /// whenever new messages arrive, ShowMessagesView only if, in addition, some message has a
        /// level above Success.
        /// </summary>
        public event EventHandler ActivateMessagesView;
        public event EventHandler ShowMessagesView;

        private MessagesControlViewModel _viewModel;

        /// <summary>
        /// The view model subscribes only to an INotifyCollectionChanged source for later adds and
        /// removes, so a plain enumerable is read only when it is assigned.
        /// </summary>
        public static readonly DependencyProperty MessageCollectionProperty = DependencyProperty.Register(
            nameof(MessageCollection),
            typeof(IEnumerable<IMessage>),
            typeof(MessagesControl),
            new PropertyMetadata(null, OnMessageCollectionChanged));

        public IEnumerable<IMessage> MessageCollection
        {
            get => (IEnumerable<IMessage>)GetValue(MessageCollectionProperty);
            set => SetValue(MessageCollectionProperty, value);
        }

        public static readonly DependencyProperty QuickFixFactoryProperty = DependencyProperty.Register(
            nameof(QuickFixFactory),
            typeof(IQuickFixFactory),
            typeof(MessagesControl),
            new PropertyMetadata(null, OnQuickFixFactoryChanged));

        public IQuickFixFactory QuickFixFactory
        {
            get => (IQuickFixFactory)GetValue(QuickFixFactoryProperty);
            set => SetValue(QuickFixFactoryProperty, value);
        }

        /// <summary>
        /// Creates the view model and wires its three events to this control on first access. The
        /// grid's DataContext binding and both property-changed callbacks go through here.
        /// </summary>
        public MessagesControlViewModel ViewModel => this._viewModel ?? (this._viewModel = this.CreateViewModel());

        private static void OnMessageCollectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((MessagesControl)d).OnMessageCollectionChanged();
        private static void OnQuickFixFactoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((MessagesControl)d).OnQuickFixFactoryChanged();

        private void CollapseAllButton_OnClick(object sender, RoutedEventArgs e)
        {
            CollapseAllGroups();
        }

        private void CollapseAllGroups()
        {
            // Queued at Background priority so it runs after pending binding and layout work, that
            // is, after the grid has regrouped a newly assigned FilteredMessages.
            Dispatcher.CurrentDispatcher.InvokeAsync(
                LvMessages.CollapseAllGroups,
                DispatcherPriority.Background);
        }

        private void CopyMessageToClipboard_Click(object sender, RoutedEventArgs e)
        {
            var copyText = string.Join("\n", LvMessages.SelectedItems.Cast<MessageViewModel>().Select(m => this.CreateMessageTextToCopy(m)));
            Clipboard.SetData(DataFormats.UnicodeText, copyText);

            e.Handled = true;
        }

        private string CreateMessageTextToCopy(MessageViewModel viewModel)
        {
            // Builds "group: text", or "group: id; text" while the Id column is shown; for
            // example, id 42 and text X in a group printed as G give "G: 42; X". It uses the full
            // message text, including the norm reference that the grid shows in its own column.
            var copyText = (viewModel.MessageGroup)?.ToString() + ": ";
            if (this._viewModel.ShowMessageIdColumn)
            {
                copyText += viewModel.Message.MessageId + "; ";
            }
            copyText += viewModel.Message.Text;
            return copyText;
        }

        private MessagesControlViewModel CreateViewModel()
        {
            var viewModel = new MessagesControlViewModel();
            viewModel.MessageCollectionChanged += Model_MessageListChanged;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            viewModel.PrepareQuickFixExecutionEvent += ViewModel_PrepareQuickFixExecutionEvent;

            return viewModel;
        }

        private void ViewModel_PrepareQuickFixExecutionEvent(object sender, MessageViewModel messageViewModel)
        {
            // Selects the row whose quick fix is about to run; the event comes through the
            // callback that each MessageViewModel hands to its QuickFixExecutor objects.
            LvMessages.SelectedItem = messageViewModel;
        }

        private void ExpandAllButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The "+" button also toggles the Id column. With the column hidden, Ctrl+click shows
            // it, and a plain click leaves it hidden. With the column shown, any click hides it.
            // Groups are expanded in every case.
            var isCtrlPresed = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            if (!this._viewModel.ShowMessageIdColumn && isCtrlPresed)
            {
                this._viewModel.ShowMessageIdColumn = true;
            }
            else if (this._viewModel.ShowMessageIdColumn)
            {
                this._viewModel.ShowMessageIdColumn = false;
            }
            ExpandAllGroups();
        }

        private void ExpandAllGroups()
        {
            Dispatcher.CurrentDispatcher.InvokeAsync(
                LvMessages.ExpandAllGroups,
                DispatcherPriority.Background);
        }

        private void LvMessages_MouseDblClick(object sender, MouseButtonEventArgs e)
        {
            // With no selection or no default quick fix, the lookup returns null and the
            // double-click only marks the event handled.
            var messageViewModel = (MessageViewModel)LvMessages.SelectedItem;
            this.TryGetDefaultQuickFixAction(messageViewModel)?.Invoke(messageViewModel.Message);
            e.Handled = true;
        }

        private void LvMessages_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking the text of an unselected row makes that row the only selection, so
            // Copy acts on it. Right-clicking inside an existing selection keeps it, and clicks
            // that are not on a TextBlock change nothing.
            var elem = e.OriginalSource as FrameworkElement;

            if (elem is TextBlock)
            {
                var row = elem.ParentOfType<GridViewRow>();
                if (row is not null && !row.IsSelected)
                {
                    LvMessages.SelectedItems.Clear();
                    row.IsSelected = true;
                }
            }
        }

        private void MessageLevelButton_Click(object sender, RoutedEventArgs e)
        {
            ExpandAllGroups();
        }

        private void MessageLevelButtonAllMessages_Click(object sender, RoutedEventArgs e)
        {
            CollapseAllGroups();
        }

        private void Model_MessageListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnMessageListChanged();
        }

        private void OnMessageCollectionChanged()
        {
            this.ViewModel.MessageCollection = this.MessageCollection;
        }

        private void OnMessageListChanged()
        {
            // Drops notifications raised while ToolViewEinOderAusblenden itself changes the view
            // model; the finally block resets the flag even if that method throws.
            if (_isRecursiveCall)
            {
                return; // ToolViewEinOderAusblenden ist die einzige Methode, in der versteckte Einträge eingeblendet werden können.
            }

            try
            {
                _isRecursiveCall = true;
                this.ToolViewEinOderAusblenden();
            }
            finally
            {
                _isRecursiveCall = false;
            }
        }

        private void OnQuickFixFactoryChanged()
        {
            this.ViewModel.QuickFixFactory = this.QuickFixFactory;
        }

        /// <summary>
        /// Zeigt die Meldungsansicht einmalig an, wenn neue Meldungen angekommen sind und übergibt ggf. den Fokus
        /// </summary>
        private void ToolViewEinOderAusblenden()
        {
            // A filter change made through a severity button keeps IsChangingMessageCategory set
            // throughout, so its notifications neither count as new messages nor refresh the
            // snapshot.
            if (_viewModel.IsChangingMessageCategory)
            {
                return;
            }

            // Wurden neue Meldungen hinzugefügt?
            var hasNewMessages = false;

            // The snapshot below is replaced on every run that gets this far, so each message is
            // reported as new only once.
            if (_viewModel.MessageCollection is not null)
            {
                // Messages count as new when there is no snapshot or some current message is
                // missing from it, and the collection is not empty; for example, old {a, b} with
                // current {a, b, c} is new, while current {a} is not.
                if ((_oldMessages is null) || !_viewModel.MessageCollection.All(e => _oldMessages.Contains(e)))
                {
                    hasNewMessages = _viewModel.MessageCollection.Any();
                }
            }

            // Jetzt die letzten Messages holen.
            this._oldMessages = _viewModel?.MessageCollection is not null
                                    ? new HashSet<IMessage>(_viewModel.MessageCollection)
                                    : new HashSet<IMessage>();

            var anyVisibleMessages = _viewModel.MessageCollection is not null && _viewModel.MessageCollection.Any(msg => msg.Level > MessageLevel.Success);

            // Wenn bereits Meldungen angezeigt werden und neue hinzugefügt werden, die in Filter nicht ausgeblendet sind -> Meldungsansicht einblenden
            if ((anyVisibleMessages) && hasNewMessages)
            {
                ShowMessagesView?.Invoke(this, EventArgs.Empty);
            }

            // Wenn Meldungen hinzugefügt werden und so viele Meldungen da sind, dass die Expander zugeklappt sind -> Meldungsansicht aufklappen.
            if (hasNewMessages)
            {
                ActivateMessagesView?.Invoke(this, EventArgs.Empty);
                
                // A message at Error level or above selects the errors filter and expands all
                // groups. Otherwise all messages are shown and the groups collapsed, except during
                // a removal, where the step below expands them instead.
                if (this._viewModel.MessageCollection.Any(msg => msg.Level >= MessageLevel.Error))
                {
                    this._viewModel.ShowErrors = true;
                    ExpandAllGroups();
                }
                else
                {
                    this._viewModel.ShowAll = true;
                    if (!this._viewModel.IsRemovingMessages)
                    {
                        CollapseAllGroups();
                    }
                }

                if (this._viewModel.IsRemovingMessages)
                {
                    ExpandAllGroups();
                }
            }
        }

        /// <summary>
        /// Returns null for a null row or a row without a default quick fix. Otherwise it returns
        /// an action that executes the row's first default quick fix with a null parameter.
        /// </summary>
        private Action<IMessage> TryGetDefaultQuickFixAction(MessageViewModel viewModel) =>
            viewModel?.QuickFixes.Any(q => q.QuickFix.IsDefaultQuickFix) ?? false
                ? msg => { viewModel.QuickFixes.First(q => q.QuickFix.IsDefaultQuickFix).Execute(null); }
                : null;

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The view model raises an empty property name for whole-collection changes and
            // FilteredMessages for every rebuild; both count as a change of the message list.
            if (e.PropertyName == nameof(MessagesControlViewModel.FilteredMessages) || (e.PropertyName == string.Empty))
            {
                this.OnMessageListChanged();
            }
        }

        private void LvMessages_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.LvMessages.HandleGroupHeaderExpanderClick(e.OriginalSource as FrameworkElement);
        }
    }
}
