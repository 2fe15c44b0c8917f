/*
 * A property grid that turns its Teilstrecken into editor view models through a
 * TeilstreckenPropertyGridController and shows them by assigning them to Item. The view models are
 * rebuilt when Teilstrecken changes and when the dependencies change while Teilstrecken is set.
 * They are also rebuilt after the controller reports an edit, before the edit is raised as
 * TeilstreckenPropertyChanged. Dependencies of type TeilstreckenEigenschaftenDependencies have
 * their edit handler pointed at this control, so edits they report come out through the same
 * event.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    public class TeilstreckenPropertyGridControl : PropertyGridControl
    {
        public static readonly DependencyProperty TeilstreckenProperty = DependencyProperty.Register(
            "Teilstrecken", typeof (IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>),
            typeof (TeilstreckenPropertyGridControl), new PropertyMetadata(null, OnTeilstreckenChanged));

        /// <summary>
        /// Created in the constructor with OnTeilstreckenPropertyChanged as the callback for edits
        /// reported by the controller.
        /// </summary>
        private readonly TeilstreckenPropertyGridController _teilstreckenPropertyGridController;

        private static void OnTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TeilstreckenPropertyGridControl) d).OnTeilstreckenChanged();
        }

        public IEnumerable<Hydraulic.Teilstrecken.Teilstrecke> Teilstrecken
        {
            get { return (IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>) GetValue(TeilstreckenProperty); }
            set { SetValue(TeilstreckenProperty, value); }
        }

        public static readonly DependencyProperty TeilstreckenDependenciesProperty = DependencyProperty.Register(
            "TeilstreckenDependencies", typeof (IEditorViewModelDependencies),
            typeof (TeilstreckenPropertyGridControl), new PropertyMetadata(OnTeilstreckenDependenciesChanged));

        private static void OnTeilstreckenDependenciesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TeilstreckenPropertyGridControl)d).OnTeilstreckenDependenciesChanged();
        }

        private void OnTeilstreckenDependenciesChanged()
        {
            // Only TeilstreckenEigenschaftenDependencies gets the handler hooked up; other
            // implementations still serve view model creation.
            var dependencies = TeilstreckenDependencies as TeilstreckenEigenschaftenDependencies;
            if (dependencies != null)
            {
                dependencies.TeilstreckenPropertyGridEditedEventHandler =
                    InvokeTeilstreckenPropertyChangedEvent;
            }
            // Rebuilds existing view models so that they use the new dependencies; nothing is
            // built while Teilstrecken is null.
            if (Teilstrecken != null)
                OnTeilstreckenChanged();
        }

        public IEditorViewModelDependencies TeilstreckenDependencies
        {
            get { return (IEditorViewModelDependencies) GetValue(TeilstreckenDependenciesProperty); }
            set { SetValue(TeilstreckenDependenciesProperty, value); }
        }

        public TeilstreckenPropertyGridControl()
        {
            InitializeComponent();
            _teilstreckenPropertyGridController = new TeilstreckenPropertyGridController(OnTeilstreckenPropertyChanged);
        }

        private void OnTeilstreckenPropertyChanged(object sender, TeilstreckenPropertyGridEditedEventArgs args)
        {
            // Rebuilding happens before the event is raised, so listeners already see the fresh
            // Item.
            Refresh();
            InvokeTeilstreckenPropertyChangedEvent(this, args);
        }

        private void InvokeTeilstreckenPropertyChangedEvent(object sender, TeilstreckenPropertyGridEditedEventArgs args)
        {
            // The incoming sender is dropped; listeners always receive this control as sender.
            TeilstreckenPropertyChanged?.Invoke(this, args);
        }

        public event TeilstreckenPropertyGridEditedEventHandler TeilstreckenPropertyChanged;

        public void Refresh()
        {
            // Does nothing until view models have been built once.
            if (Item != null)
                OnTeilstreckenChanged();
        }

        private void OnTeilstreckenChanged()
        {
            // Every call replaces Item with a new set of view models from the current Teilstrecken
            // and dependencies.
            Item = _teilstreckenPropertyGridController.CreateViewModels(Teilstrecken,
                TeilstreckenDependencies);
        }
    }
}
