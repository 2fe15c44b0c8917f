/*
 * Builds one messages panel for the heating-load trade, hands it to a tool view manager, and asks
 * the manager to show it when warnings or errors exist. OnTradeActivated sets the flag that lets
 * GetControl return the panel. Reset clears that flag, but the built panel stays cached and is
 * reused. Activation and every change to the view model's message collection run the same warning
 * check.
 */
using Talrovel.Common.QuickFixes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.ViewManagement;
using Talrovel.Common.WpfTelerik.Controls.Messages.Views;
using Talrovel.Messages.Services;
using Talrovel.Studio.Heizlast.Ui.ViewModels;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Studio.Heizlast.Ui.ToolViews
{
    public class HeizlastMessageView : IControlContainer
    {
        private readonly IToolViewManager _toolViewManager;
        private readonly IQuickFixFactory _quickFixFactory;
        private readonly HeizlastToolViewModel _heizlastToolViewModel;

        private bool _isHeatingLoadTradeSelected;
        private MessageGroupProvider _messageGroupProvider;

        private MessagesControl _messagesControl;

        /// <summary>
        /// Returns false for every perspective, so this view is never opened by default.
        /// </summary>
        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        public ControlId ControlId
        {
            get { return HeizlastControlIds.HeizlastMessageView; }
        }

        public HeizlastMessageView(IToolViewManager toolViewManager, IQuickFixFactory quickFixFactory, HeizlastToolViewModel heizlastToolViewModel)
        {
            _toolViewManager = toolViewManager;
            _quickFixFactory = quickFixFactory;
            _heizlastToolViewModel = heizlastToolViewModel;
        }

        public void Reset()
        {
            _isHeatingLoadTradeSelected = false;
        }

        /// <summary>
        /// Building the control here also hooks the collection-change handler, so later message
        /// changes can bring up the view.
        /// </summary>
        public void OnTradeActivated()
        {
            _isHeatingLoadTradeSelected = true;
            CreateMessageView();

            if (MessageCollectionContainsWarningsOrErrors)
            {
                ShowHeizlastMessagesView();
            }
        }

        public UIElement GetControl()
        {
            // Stays null while the trade is not selected, for example before OnTradeActivated or
            // after Reset.
            UIElement control = null;
            if (IsControlValid())
            {
                control = CreateMessageView();
            }

            return control;
        }

        public bool IsControlValid()
        {
            return _isHeatingLoadTradeSelected;
        }

        private MessagesControl CreateMessageView()
        {
            // The early return keeps the event handlers and the collection subscription below from
            // being added twice.
            if (_messagesControl != null)
            {
                return _messagesControl;
            }

            _messagesControl = new MessagesControl { DataContext = _heizlastToolViewModel };
            _messagesControl.ActivateMessagesView += (s, e) => ShowHeizlastMessagesView();
            _messagesControl.ShowMessagesView += (s, e) => ShowHeizlastMessagesView();

            // create the MessageGroupProviders
            if (_messageGroupProvider == null)
                _messageGroupProvider = new MessageGroupProvider();

            _messagesControl.MessageGroupProvider = _messageGroupProvider;
            _messagesControl.QuickFixFactory = _quickFixFactory;

            //Binding to Project-Messages
            _messagesControl.SetBinding(MessagesControl.MessageCollectionProperty, new Binding("MessageCollection")
            {
                Mode = BindingMode.OneWay,
                IsAsync = true,
            });

            // The binding above reads MessageCollection from the view model set as DataContext,
            // and this subscription reacts to each later change.
            _heizlastToolViewModel.MessageCollection.CollectionChanged += MessageCollection_CollectionChanged;

            return _messagesControl;
        }

        private void MessageCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change, even a removal, shows the view while at least one warning or error
            // remains.
            if (MessageCollectionContainsWarningsOrErrors)
                ShowHeizlastMessagesView();
        }

        /// <summary>
        /// Is true when any message has level Warning or higher, and false for an empty collection.
        /// </summary>
        private bool MessageCollectionContainsWarningsOrErrors => _heizlastToolViewModel.MessageCollection.Messages.Any(m => m.Level >= MessageLevel.Warning);

        private void ShowHeizlastMessagesView()
        {
            // Passes this view's own ControlId, so the manager shows the control registered under
            // it.
            _toolViewManager.ShowControl(ControlId);
        }
    }
}
