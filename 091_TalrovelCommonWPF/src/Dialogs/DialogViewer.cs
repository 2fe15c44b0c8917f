using System;
using System.Windows;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WPF.Dialogs
{
  /// <summary>
  /// Shows a dialog window of type TView for a view model of type TViewModel: the view model becomes
  /// the window's DataContext, its CloseAction closes the window, and its DialogResult is the result.
  /// </summary>
  public class DialogViewer<TViewModel, TView> : IDialogViewer<TViewModel>
    where TViewModel : TalrovelDialogViewModel
    where TView : Window
  {
    private readonly Func<TView> _viewFactory;
    private readonly Func<TViewModel> _viewModelFactory;

    public DialogViewer(Func<TView> viewFactory, Func<TViewModel> viewModelFactory)
    {
      _viewFactory = viewFactory;
      _viewModelFactory = viewModelFactory;
    }

    /// <summary>
    /// For callers that always hand the view model in through ShowDialog(TViewModel).
    /// </summary>
    public DialogViewer(Func<TView> viewFactory) : this(viewFactory, null)
    {
    }

    private TViewModel _viewModel;

    /// <summary>
    /// The view model the callers fill before ShowDialog(): made once by the factory and kept, or the last one handed in.
    /// </summary>
    public TViewModel ViewModel
    {
      get => _viewModel ?? (_viewModel = _viewModelFactory?.Invoke());
      private set => _viewModel = value;
    }

    public bool ShowDialog() => ShowDialog(ViewModel);

    public bool ShowDialog(TViewModel viewModel)
    {
      ViewModel = viewModel;
      TView view = _viewFactory();
      view.DataContext = viewModel;
      viewModel.CloseAction = view.Close;
      // A Talrovel dialog may run its own steps around the modal show (its ShowDialog is virtual, Window's is not).
      if (view is TalrovelDialog dialog) dialog.ShowDialog(); else view.ShowDialog();
      return viewModel.DialogResult == true;
    }
  }
}
