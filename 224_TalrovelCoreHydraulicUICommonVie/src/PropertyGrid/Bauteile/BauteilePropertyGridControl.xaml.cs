/*
 * WPF property grid for pipe-network components. Setting Bauteile or BauteileDependencies rebuilds
 * the editor view models through a BauteilPropertyGridController and shows them as Item. An edit
 * reported by the controller first rebuilds the grid and then raises BauteilPropertyChanged. Edits
 * reported through BauteilEigenschaftenDependencies raise the same event without a rebuild.
 */
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    public class BauteilePropertyGridControl : PropertyGridControl
    {
        #region Dependency Properties

        public static readonly DependencyProperty BauteileProperty = DependencyProperty.Register(
            "Bauteile", typeof(IEnumerable<IRohrnetzBauteil>), typeof(BauteilePropertyGridControl),
            new PropertyMetadata(null, OnBauteileChanged));

        public static readonly DependencyProperty BauteileDependenciesProperty = DependencyProperty.Register(
            "BauteileDependencies", typeof(IEditorViewModelDependencies), typeof(BauteilePropertyGridControl),
            new PropertyMetadata(OnBauteileDependenciesChanged));

        private readonly BauteilPropertyGridController _bauteilPropertyGridController;

        private static void OnBauteileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BauteilePropertyGridControl)d).OnBauteileChanged();
        }

        public event BauteilePropertyGridEditedEventHandler BauteilPropertyChanged;

        public IEnumerable<IRohrnetzBauteil> Bauteile
        {
            get => (IEnumerable<IRohrnetzBauteil>)GetValue(BauteileProperty);
            set => SetValue(BauteileProperty, value);
        }

        private static void OnBauteileDependenciesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BauteilePropertyGridControl)d).OnBauteileDependenciesChanged();
        }

        private void OnBauteileDependenciesChanged()
        {
            if (BauteileDependencies is BauteilEigenschaftenDependencies bauteilDependencies)
            {
                // Plain assignment replaces any handler set earlier on the same dependencies
                // object, so events go to the control that received it last.
                bauteilDependencies.BauteilePropertyGridEditedEventHandler = InvokeBauteilPropertyChangedEvent;
            }

            // Rebuilds because the existing view models were created with the previous
            // dependencies.
            OnBauteileChanged();
        }

        public IEditorViewModelDependencies BauteileDependencies
        {
            get => (IEditorViewModelDependencies)GetValue(BauteileDependenciesProperty);
            set => SetValue(BauteileDependenciesProperty, value);
        }

        #endregion Dependency Properties

        public BauteilePropertyGridControl()
        {
            InitializeComponent();
            // The controller calls back into OnBauteilPropertyChanged for edits from the current
            // view models.
            _bauteilPropertyGridController = new BauteilPropertyGridController(OnBauteilPropertyChanged);
        }

        private void OnBauteilPropertyChanged(object sender, BauteilePropertyGridEditedEventArgs args)
        {
            // Rebuilding before raising the event lets listeners see a grid that already reflects
            // the edit.
            Refresh();
            InvokeBauteilPropertyChangedEvent(this, args);
        }

        private void InvokeBauteilPropertyChangedEvent(object sender, BauteilePropertyGridEditedEventArgs args)
        {
            // Passes the control as sender, not the object that reported the edit.
            BauteilPropertyChanged?.Invoke(this, args);
        }

        public void Refresh()
        {
            // Item is null when no components or dependencies were set, so there is nothing to
            // rebuild.
            if (Item != null)
            {
                OnBauteileChanged();
            }
        }

        private void OnBauteileChanged()
        {
            // ToArray takes a snapshot, so later changes to the bound sequence show up only on the
            // next rebuild.
            Item = _bauteilPropertyGridController.CreateViewModels(Bauteile?.ToArray(), BauteileDependencies);
        }
    }
}
